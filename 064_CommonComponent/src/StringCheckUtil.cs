/*
 * Decides whether text holds emoji the application does not support and removes them. Supported
 * emoji are single UTF-16 characters in the blocks IsBmpEmojiAllowed lists, plus zero-width
 * joiners and variation selectors attached to them, while every surrogate pair is unsupported.
 * IsContainsEmoji is the quick test, RemoveEmojis rebuilds the string, and NotSupportEmojiMessage
 * supplies the localized notice shown after removal.
 */
using System.Globalization;
using System.Linq;
using System.Text;

namespace CommonComponent
{
    public static class StringCheckUtil
    {
        /// <summary>
        /// 文字列内に絵文字が含まれているか検査
        /// </summary>
        /// <param name="input">検査対象の文字列</param>
        /// <returns>絵文字が含まれていればtrue</returns>
        public static bool IsContainsEmoji(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            for (int i = 0; i < input.Length; i++)
            {
                var c = input[i];

                // Any surrogate code unit, high or low, paired or lone, returns true, so any
                // character outside the BMP is reported, emoji or not.
                if (char.IsSurrogate(c)) // 4バイト絵文字
                {
                    return true;
                }
                else if (IsEmojiConnector(c)) // ZWJ, バリエーションセレクタかどうか判定
                {
                    if (i == 0 || (!IsBmpEmojiAllowed(input[i - 1]) && IsVariationSelector(input[i - 1])))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列から3バイト文字で表現出来ない絵文字を削除して返す。
        /// 接続文字(ZWJ: 0200D, バリエーションセレクタ: FE00～FE0F)を含む場合も削除する。
        /// </summary>
        /// <param name="input">検査対象の文字列。</param>
        /// <returns>絵文字を削除した文字列。</returns>
        public static string RemoveEmojis(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            StringBuilder sb = new StringBuilder(input.Length);
            int i = 0;
            while (i < input.Length)
            {
                char inputChar = input[i];

                // サロゲートペア絵文字を除外
                if (char.IsHighSurrogate(inputChar) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                {
                    int codePoint = char.ConvertToUtf32(inputChar, input[i + 1]);

                    // ZWJ削除
                    if (sb.Length > 0)
                    {
                        // ZWJ(\u200d)とバリエーションセレクタ(\uFE00-\uFE0F)を削除
                        int j = sb.Length - 1;
                        while (j >= 0 && IsVariationSelector(sb[j])) j--;
                        // j skips trailing selectors to find a ZWJ, and baseIdx is the character
                        // that sequence hangs on.
                        bool hasZWJ = (j >= 0 && sb[j] == '\u200d');
                        int baseIdx = hasZWJ ? j - 1 : j;

                        // 基底がまだバリエーションセレクタ（既削除済み）ならさらに遡る
                        while (baseIdx >= 0 && IsVariationSelector(sb[baseIdx])) baseIdx--;

                        if (baseIdx >= 0 && IsBmpEmojiAllowed(sb[baseIdx]))
                        {
                            // ハートと結合する絵文字（炎・包帯）の場合は基底のハートごと削除
                            if ((sb[baseIdx] == '\u2764' || sb[baseIdx] == '\u2665') && (codePoint == 0x1F525 || codePoint == 0x1FA79))
                            {
                                sb.Length = baseIdx;// 基底のハートから削除
                            }
                            else if (hasZWJ)
                            {
                                sb.Length = j;// ZWJだけ削除
                            }
                        }
                        else if (hasZWJ)
                        {
                            sb.Length = j;
                        }
                    }

                    i += 2;

                    // 後続バリエーションセレクタを削除
                    while (i < input.Length && IsEmojiConnector(input[i]))
                    {
                        bool isZWJ = (input[i] == '\u200d');
                        i++;
                        // ZWJの直後の文字（サロゲートかBMP）もスキップ
                        if (isZWJ && i < input.Length)
                        {
                            if (char.IsHighSurrogate(input[i]) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                                i += 2;
                            else
                                i++;
                        }
                    }
                    continue;
                }

                // 3バイト(0000~FFFF)で表現されるBMP絵文字はそのまま残す
                if (IsBmpEmojiAllowed(inputChar))
                {
                    sb.Append(inputChar);
                    i++;
                    continue;
                }

                // 接続文字の場合、直前がBMP絵文字のときのみ残す
                if (IsEmojiConnector(inputChar))
                {
                    // A connector at the very start is dropped; a selector after another selector
                    // is dropped because IsBmpEmojiAllowed is false for selectors.
                    if (sb.Length > 0)
                    {
                        char prev = sb[sb.Length - 1];
                        if (IsVariationSelector(inputChar))
                        {
                            // VSは直前が絵文字基底(非VS)のときのみ残す
                            if (IsBmpEmojiAllowed(prev))
                                sb.Append(inputChar);
                        }
                        else if (inputChar == '\u200d')
                        {
                            // ZWJは直前が基底またはVSのときのみ残す
                            if (IsBmpEmojiAllowed(prev) || IsVariationSelector(prev))
                                sb.Append(inputChar);
                        }
                    }
                    i++;
                    continue;
                }

                // Ordinary characters outside the listed blocks, such as letters and kana, are
                // copied unchanged.
                sb.Append(inputChar);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// BMP（0000～FFFF）絵文字のうち、1文字で3バイトで表現出来るかどうかを検査
        /// </summary>
        /// <param name="c">検査対象の絵文字</param>
        /// <returns>1文字で3バイトで表現出来ればtrue</returns>
        private static bool IsBmpEmojiAllowed(char c)
        {
            // 除外リスト方式で実装し、新しい絵文字が追加されてもそのまま使えるようにする。
            if (c == 0x2764 || c == 0x2665) // ハートマーク
            {
                return true;
            }
            // Anything outside these ranges returns false, which is why plain text reaches the
            // final append in RemoveEmojis rather than the BMP-emoji branch.
            if (c >= 0x2100 && c <= 0x214F) { return true; }      // 文字様記号
            if (c >= 0x2190 && c <= 0x21FF) { return true; }      // 矢印
            if (c >= 0x2300 && c <= 0x23FF) { return true; }      // その他の技術的記号
            if (c >= 0x2460 && c <= 0x24FF) { return true; }      // 囲み英数
            if (c >= 0x25A0 && c <= 0x25FF) { return true; }      // 幾何学図形
            if (c >= 0x2600 && c <= 0x26FF) { return true; }      // その他の記号

            if (c >= 0x2700 && c <= 0x27BF) { return true; }      // 装飾記号

            if (c >= 0x3000 && c <= 0x303F) { return true; }      // CJKの記号及び句読法
            if (c >= 0x2B00 && c <= 0x2BFF) { return true; }      // その他の記号及び矢印
            if (c >= 0x3200 && c <= 0x32FF) { return true; }      // 囲みCJK文字

            return false;
        }

        /// <summary>
        /// 文字が絵文字接続文字かどうか判定
        /// ZWJ(U+200D)と、バリエーションセレクタ(FE00-FE0F)
        /// </summary>
        /// <param name="c">判定対象文字</param>
        /// <returns>接続文字であればtrue</returns>
        private static bool IsEmojiConnector(char c)
        {
            return c == '\u200d' || IsVariationSelector(c);
        }

        /// <summary>
        /// Unicode バリエーションセレクタ(FE00～FE0F)判定
        /// </summary>
        /// <param name="c">判定対象文字</param>
        /// <returns>バリエーションセレクタであればtrue</returns>
        private static bool IsVariationSelector(char c)
        {
            // Covers the 16 selectors from FE00 to FE0F only.
            return c >= '\uFE00' && c <= '\uFE0F';
        }

        public static string NotSupportEmojiMessage {
            get {
                var culture = CultureInfo.CurrentUICulture;
                string msg = "Special emoji detected and removed.\nOnly basic 3-byte emojis are supported.";
                // Matches the exact culture name, so neutral cultures such as "ja" or other
                // regions fall back to the English text.
                switch (culture.Name) {
                    case "ko-KR":
                        msg = "특수 이모지가 포함되어 있어 제거됩니다.\n현재 기본 3바이트 이모지만 지원됩니다.";
                        break;
                    case "ja-JP":
                        msg = "特殊絵文字が含まれており削除されます。\n現在は基本3バイト絵文字のみ対応しています。";
                        break;
                }
                return msg;
            }
        }
    }
}
