/*
 * String helpers that shorten text around a middle ellipsis, re-encode text through UTF-8, keep
 * only allowed characters, test hex and URL patterns, split parameter strings while keeping quoted
 * parts whole, and break display text before an uppercase word. Failures inside the helpers are
 * written to Logger as warnings, and the input is returned instead of throwing.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace net.beltero.bsl.utils
{
    public class StringUtils
    {
        public static string DEFAULT_ENCODING = "utf-8";

        private static Regex urlPattern = new Regex(@"^(([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?(#[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?$");
        private static Regex hexPattern = new Regex(@"^[a-fA-F0-9.]+$");

        private const string FIXEDSTRINGSPLITER = "...";

        /// <summary>
        /// Keeps the first prvSize characters, then "...", then enough tail characters to make the
        /// result exactly maxSize long. Example: a 20-character string with prvSize 5 and maxSize
        /// 12 gives 5 + 3 + 4 = 12 characters. This expects prvSize + 3 &lt;= maxSize.
        /// </summary>
        public static string GetFixedSizeString(string str, int prvSize, int maxSize)
        {
            if (str == null) return str;

            if (str.Length > maxSize)
            {
                str = str.Substring(0, prvSize) + FIXEDSTRINGSPLITER + 
                    str.Substring(str.Length - (maxSize - prvSize - FIXEDSTRINGSPLITER.Length));
            }

            return str;
        }

        /// <summary>
        /// Encodes srcStr with the given encoding, converts those bytes to UTF-8, and decodes them.
        /// A null or UTF-8 encoding returns srcStr unchanged.
        /// </summary>
        public static string GetUTF8String(Encoding encoding, string srcStr)
        {
            if (encoding == null || encoding == Encoding.UTF8) { return srcStr; }

            var eucKrBytes = encoding.GetBytes(srcStr);
            var utf8Bytes = Encoding.Convert(encoding, Encoding.UTF8, eucKrBytes);

            return Encoding.UTF8.GetString(utf8Bytes);
        }

        /// <summary>
        /// An unknown encoding name makes GetEncoding throw; the error is logged, encoding stays
        /// null, and the overload above returns srcStr unchanged.
        /// </summary>
        public static string GetUTF8String(string encodingStr, string srcStr)
        {

            Encoding encoding = null;
            try
            {
                encoding = Encoding.GetEncoding(encodingStr);
            }
            catch(Exception e)
            {
                Logger.Warning(e.ToString());
            }
            return GetUTF8String(encoding, srcStr);
        }

        /// <summary>
        /// Joins all runs of allowed characters and drops everything else, so "a b&lt;c&gt;"
        /// becomes "abc". If matching throws, for example on null input, the warning is logged and
        /// the input is returned as it was.
        /// </summary>
        public static string GetSafetyString(string str)
        {
            try
            {
                Regex remDec = new Regex(@"[_\w-:.;\?/#&@!()=+]+", RegexOptions.IgnoreCase);
                MatchCollection matches = remDec.Matches(str);
                string result = "";

                foreach (Match m in matches)
                {
                    result += m.Value;
                }
                return result;
            }
            catch(Exception e)
            {
                Logger.Warning(e.ToString());
                return str;
            }
        }

        /// <summary>
        /// hex 비교
        /// </summary>        
        public static bool isHexNumber(string value)
        {
            return hexPattern.IsMatch(value);
        }

        /// <summary>
        /// Every part of the pattern is optional and it is anchored at both ends, so an empty
        /// string matches.
        /// </summary>
        public static bool isHostString(string value)
        {
            return urlPattern.IsMatch(value);
        }

        /// <summary>
        /// Splits on spaces, but keeps each "..." segment whole, with its quotes, as one entry.
        /// Example: a b "c d" e gives a, b, "c d", e. Each pass handles the text before the next
        /// quote and the quoted part, then moves prvIndex past the closing quote. Null or blank
        /// input returns null.
        /// </summary>
        public static string[] GetParameters(string paramString)
        {
            if (String.IsNullOrWhiteSpace(paramString)) return null;

            List<string> list = new List<string>();
            int prvIndex = 0;
            int index = 0;
            do
            {                
                if (paramString.Contains("\""))
                {
                    index = paramString.IndexOf('"', prvIndex);
                    int index2 = paramString.IndexOf('"', index + 1);

                    // Splits the unquoted text between the previous closing quote and this opening
                    // quote.
                    if (index != -1 && index > prvIndex)
                    {
                        var ret = GetParamsByBlank(paramString.Substring(prvIndex, index - prvIndex).Trim());
                        if (ret != null) list.AddRange(ret);                        
                    }

                    if (index != -1 && index2 != -1)
                    {
                        var str = paramString.Substring(index, index2 - index + 1);
                        list.Add(str);                        
                        prvIndex = index2 + 1;
                    }
                    else
                    {
                        // When no complete quote pair is left, the rest is split on spaces, and a
                        // lone quote stays attached to its word.
                        var ret = GetParamsByBlank(paramString.Substring(prvIndex).Trim());
                        if (ret != null) list.AddRange(ret);
                        index = -1;
                    }
                }
                else
                {
                    index = -1;
                    var ret = GetParamsByBlank(paramString);
                    if (ret != null) list.AddRange(ret);                    
                }
            } while (index >= 0);


            return list.ToArray();
        }

        /// <summary>
        /// Splits only on the space character, so tabs stay inside pieces, and drops empty or
        /// whitespace pieces. Blank input returns null, which callers check before AddRange.
        /// </summary>
        private static string[] GetParamsByBlank(string str)
        {
            if (String.IsNullOrWhiteSpace(str)) return null;

            string[] arrStr = str.Split(new string[] { " " }, StringSplitOptions.None);

            List<string> list = new List<string>();
            foreach (string s in arrStr)
            {                
                if (!String.IsNullOrWhiteSpace(s))
                {
                    list.Add(s);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Inserts up to newlineCount line breaks before words that start with uppercase. A leading
        /// PrivateTag is removed first and put back before returning. Example: "HelloWorld" becomes
        /// "Hello", newline, "World".
        /// </summary>
        public static string insertNewLineBeforeUpperChar(string value, int newlineCount = 1)
        {
            bool isLocalStr = false;

            if (value.StartsWith(Resource.TextLib.PrivateTag))
            {
                isLocalStr = true;
                value = value.Substring(Resource.TextLib.PrivateTag.Length);
            }

            char[] valueChars = value.ToCharArray();
            int newlineAdded = 0;
            
            // This stays true when no lowercase letter is found, meaning the text is all uppercase
            // or has no letters.
            bool isAllLower = true;

            for (int i=0; i<valueChars.Length; i++)
            {
                if(Char.IsLower(valueChars[i]))
                {
                    isAllLower = false;
                    break;
                }
            }

            if (isAllLower)
            {
                // For text without lowercase, only the first space is replaced by a newline, so
                // "HELLO WORLD" is broken into two lines.
                if (value.Contains(" "))
                {
                    int c = value.IndexOf(" ");
                    value = value.Remove(c, 1);
                    value = value.Insert(c, Environment.NewLine);
                }

                if (isLocalStr)
                {
                    value = Resource.TextLib.PrivateTag + value;
                }

                return value;
            }

            for (int i=1; i<valueChars.Length; i++)
            {
                if (Char.IsUpper(valueChars[i]) || valueChars[i] == ' ')
                {
                    // An uppercase letter followed by uppercase, a space or a digit is skipped, so
                    // acronyms such as "TCP" are not split.
                    if (Char.IsUpper(valueChars[i]) && i+ 1 < valueChars.Length && (Char.IsUpper(valueChars[i+1]) || valueChars[i+1] == ' ' || Char.IsDigit(valueChars[i+1])))
                        continue;

                    // A space followed by lowercase stays a space, so a new line starts only where
                    // the next word begins with uppercase.
                    if (valueChars[i] == ' ' && i + 1 < valueChars.Length && Char.IsLower(valueChars[i + 1]))
                        continue;

                    value = value.Insert(i, Environment.NewLine);

                    if (valueChars[i] == ' ')
                    {
                        // The newline was inserted at i, so i + 2 skips a two-character
                        // Environment.NewLine and removes the space that followed it.
                        value = value.Remove(i + 2, 1);
                    }
                    else if (valueChars[i-1] == ' ')
                    {
                        value = value.Remove(i - 1, 1);
                    }

                    newlineAdded++;

                    if (newlineCount == newlineAdded)
                    {
                        break;
                    }
                }
            }

            if (isLocalStr)
            {
                value = Resource.TextLib.PrivateTag + value;
            }

            return value;
        }
    }
}
