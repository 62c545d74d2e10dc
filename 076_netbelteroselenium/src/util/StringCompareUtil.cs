using System.Text.RegularExpressions;

namespace net.beltero.selenium.util
{
    public class StringCompareUtil
    {
        /// <summary>The whole text matches the pattern, where * stands for any run of characters and ? for one.</summary>
        public bool TextCompareWithWildcard(string text, string pattern)
        {
            if (text == null || pattern == null) return false;
            string regex = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.Singleline);
        }
    }
}
