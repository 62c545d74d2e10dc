/*
 * Collects static string helpers: shortening with an ellipsis, re-encoding to UTF-8, filtering
 * characters, number, hex and URL checks, and breaking camel-case labels across lines. The two
 * GetUTF8String overloads chain, the string one resolving an encoding name and falling back to the
 * unchanged text. insertNewLineBeforeUpperChar strips a Resource.TextLib.PrivateTag prefix before
 * its work and puts it back afterwards.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Text.RegularExpressions;
using Resource;

namespace net.beltero.bsl.utils
{
	/// <summary>
	/// StringUtils contains some convenience functions for working with String objects.
	/// </summary>
	public class StringUtils
	{
        private const string FIXEDSTRINGSPLITER = "...";

		public static string DEFAULT_ENCODING = "utf-8";
		static Regex urlPattern = new Regex(@"^(([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?(#[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?$");
		static Regex hexPattern = new Regex(@"^[a-fA-F0-9.]+$");

		public static string GetFixedSizeString(string str, int prvSize, int maxSize)
		{
			if (str == null)
				return str;
			// Keeps the first prvSize characters, the ellipsis, and enough of the tail to total
			// maxSize; 20 characters with prvSize 5 and maxSize 12 become 5 + 3 + 4 = 12.
			if (str.Length > maxSize)
				str = str.Substring(0, prvSize) + FIXEDSTRINGSPLITER + str.Substring(str.Length - (maxSize - prvSize - FIXEDSTRINGSPLITER.Length));

			return str;
		}

		public static string GetUTF8String(System.Text.Encoding encoding, string srcStr)
		{
			// A null encoding or UTF-8 itself needs no conversion.
			if (encoding == null || encoding == Encoding.UTF8)
				return srcStr;

			byte[] encodingByte = Encoding.Convert(encoding, Encoding.UTF8, encoding.GetBytes(srcStr));

			return Encoding.UTF8.GetString(encodingByte);
		}

		public static string GetUTF8String(string encodingStr, string srcStr)
		{
			Encoding resEncoding = null;

			try
			{
				resEncoding = Encoding.GetEncoding(encodingStr);
			}
			catch (Exception e)
			{
				// Leaves resEncoding null, so the text comes back unchanged.
				Logger.Warning(e.ToString());
			}

			return GetUTF8String(resEncoding, srcStr);
		}

		public static string GetSafetyString(string str)
		{
            try
            {
                // Keeps only the characters matched by this class, concatenated in order; any
                // exception, including one from a null input, is logged and the input is returned
                // as given.
                Regex rgx = new Regex(@"[_\w-:.;\?/#&@!()=+]+", RegexOptions.IgnoreCase);

                MatchCollection matches = rgx.Matches(str);

                string resultStr = "";

                foreach (Match match in matches)
                {
                    resultStr += match.Value;
                }

                return resultStr;
            }
            catch(Exception e)
            {
                Logger.Warning(e.ToString());

                return str;
            }
		}
		
		public static bool isNumber(string value)
		{
			double num = 0;
			return Double.TryParse(value, out num);
		}
	
		public static bool isHexNumber(string value)
		{
			return hexPattern.IsMatch(value);
		}

		public static bool isHostString(string value)
		{
			// Every group in the pattern is optional, so an empty string also matches.
			return urlPattern.IsMatch(value);
		}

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
			
			bool isAllLower = true;

			for (int i=0; i<valueChars.Length; i++)
			{
				if(Char.IsLower(valueChars[i]))
				{
					isAllLower = false;
					break;
				}
			}

			// Text with no lowercase letters only gets its first space turned into a line break.
			if (isAllLower)
			{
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
					// Skips uppercase letters that start an acronym or are followed by a digit,
					// and spaces before lowercase, so "HelloWorld" breaks before "World".
					if (Char.IsUpper(valueChars[i]) && i+ 1 < valueChars.Length && (Char.IsUpper(valueChars[i+1]) || valueChars[i+1] == ' ' || Char.IsDigit(valueChars[i+1])))
						continue;

					if (valueChars[i] == ' ' && i + 1 < valueChars.Length && Char.IsLower(valueChars[i + 1]))
						continue;

					value = value.Insert(i, Environment.NewLine);

					// After a two-character newline the space sits at i + 2, so "Hello World"
					// becomes "Hello", a newline, then "World".
					if (valueChars[i] == ' ')
					{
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

		public static string ByteToString(byte[] strByte)
		{
			return Encoding.UTF8.GetString(strByte);
		}

		public static byte[] StringToByte(string str)
		{
			return Encoding.UTF8.GetBytes(str);
		}
	}
}
