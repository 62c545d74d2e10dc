/*
 * Detects and strips characters that lie outside a small set of BMP ranges treated as allowed
 * emoji. IsBmpEmojiAllowed defines the kept ranges, while IsEmojiConnector and IsVariationSelector
 * classify the joiner 0x200D and the selectors 0xFE00–0xFE0F that glue sequences together.
 * IsContainsEmoji only reports, RemoveEmojis rebuilds the string, and NotSupportEmojiMessage
 * supplies warning text in the UI language.
 */
using System.Linq;
using System.Text;
using System.Globalization;

namespace net.jalbevio.common
{
    public static class StringCheckUtil
    {

        /// <summary>
        /// A char holds one 16-bit unit, so only single-unit code points reach this test; anything
        /// above 0xFFFF arrives as a surrogate pair and is handled by callers instead.
        /// </summary>
        static bool IsBmpEmojiAllowed(char c)
        {
            if (c == 0x2764 || c == 0x2665) return true;
            if (c >= 0x2100 && c <= 0x214F) return true;
            if (c >= 0x2190 && c <= 0x21FF) return true;
            if (c >= 0x2300 && c <= 0x23FF) return true;
            if (c >= 0x2460 && c <= 0x24FF) return true;
            if (c >= 0x25A0 && c <= 0x25FF) return true;
            if (c >= 0x2600 && c <= 0x26FF) return true;
            if (c >= 0x2700 && c <= 0x27BF) return true;
            if (c >= 0x3000 && c <= 0x303F) return true;
            if (c >= 0x2B00 && c <= 0x2BFF) return true;
            if (c >= 0x3200 && c <= 0x32FF) return true;
            return false;
        }



        static bool IsEmojiConnector(char c)
        {
            return c == 0x200D || IsVariationSelector(c);
        }
        static bool IsVariationSelector(char c)
        {
            return c >= 0xFE00 && c <= 0xFE0F;
        }



        public static bool IsContainsEmoji(string input)
        {
            if (string.IsNullOrEmpty(input)) return false;


            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];


                // Any surrogate unit counts, paired or lone, so every character above 0xFFFF is
                // reported.
                if (char.IsSurrogate(c))
                    return true;

                if (IsEmojiConnector(c))
                {

                    if (i == 0 ||
                        (!IsBmpEmojiAllowed(input[i - 1]) && IsVariationSelector(input[i - 1])))
                        return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Rebuilds the string in one forward pass: surrogate pairs and their glued connectors are
        /// dropped, allowed BMP chars and ordinary text are copied, and connectors survive only
        /// next to an allowed char. Null or empty input is returned unchanged.
        /// </summary>
        public static string RemoveEmojis(string input)
        {
            if (string.IsNullOrEmpty(input)) return input;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(input.Length);
            int i = 0;

            while (i < input.Length)
            {
                char c = input[i];


                if (char.IsHighSurrogate(c) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                {
                    int codePoint = char.ConvertToUtf32(c, input[i + 1]);



                    // Before dropping the pair, trailing connectors already written are trimmed so
                    // no dangling joiner or selector is left pointing at removed content.
                    if (sb.Length > 0)
                    {
                        int checkIndex = sb.Length - 1;
                        while (checkIndex >= 0 && IsVariationSelector(sb[checkIndex])) checkIndex--;

                        bool hadZWJ = (checkIndex >= 0 && sb[checkIndex] == 0x200D);
                        int baseTargetIndex = hadZWJ ? checkIndex - 1 : checkIndex;

                        while (baseTargetIndex >= 0 && IsVariationSelector(sb[baseTargetIndex]))
                            baseTargetIndex--;


                        if (baseTargetIndex >= 0 && IsBmpEmojiAllowed(sb[baseTargetIndex]))
                        {

                            if ((sb[baseTargetIndex] == 0x2764 || sb[baseTargetIndex] == 0x2665) && (codePoint == 0x1F525 || codePoint == 0x1FA79))
                            {
                                sb.Length = baseTargetIndex;
                            }

                            else if (hadZWJ)
                            {
                                sb.Length = checkIndex;
                            }
                        }
                        else if (hadZWJ)
                        {
                            sb.Length = checkIndex;
                        }
                    }


                    // Consumes the pair plus every following connector; after each joiner, the
                    // next element, whether a pair or a single char, is consumed as well.
                    i += 2;
                    while (i < input.Length)
                    {
                        if (!IsEmojiConnector(input[i])) break;
                        bool isZwj = (input[i] == 0x200D);
                        i++;
                        if (isZwj && i < input.Length)
                        {
                            if (char.IsHighSurrogate(input[i]) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                                i += 2;
                            else
                                i++;
                        }
                    }
                }


                else if (IsBmpEmojiAllowed(c))
                {
                    sb.Append(c);
                    i++;
                }


                else if (IsEmojiConnector(c))
                {

                    if (sb.Length > 0)
                    {
                        char lastChar = sb[sb.Length - 1];

                        // A selector is kept only directly after an allowed char, and a joiner
                        // only after an allowed char or a selector; otherwise the connector is
                        // dropped.
                        if (IsVariationSelector(c))
                        {
                            if (IsBmpEmojiAllowed(lastChar))
                                sb.Append(c);
                        }
                        else if (c == 0x200D)
                        {
                            if (IsBmpEmojiAllowed(lastChar) || IsVariationSelector(lastChar))
                                sb.Append(c);
                        }
                    }


                    i++;
                }


                else
                {
                    // Lone surrogates also land here, because they are neither allowed chars nor
                    // connectors, so they are copied.
                    sb.Append(c);
                    i++;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets an emoji warning message based on the current UI culture of Windows (message format is supported only in English, Japanese, and Korean).
        /// </summary>
        public static string NotSupportEmojiMessage
        {
            get
            {
                CultureInfo currentCulture = CultureInfo.CurrentUICulture;
                string message = "Special emoji detected and removed.\nOnly basic 3-byte emojis are supported.";

                // Only the exact names "ko-KR" and "ja-JP" match; a neutral or other regional
                // culture gets the English default.
                switch (currentCulture.Name)
                {
                    case "ko-KR":
                        message = "특수 이모지가 포함되어 있어 제거됩니다.\n현재 기본 3바이트 이모지만 지원됩니다.";
                        break;
                    case "ja-JP":
                        message = "特殊絵文字が含まれており削除されます。\n現在は基本3バイト絵文字のみ対応しています。";
                        break;
                }

                return message;
            }
        }
    }
}
