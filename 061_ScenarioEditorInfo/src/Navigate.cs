/*
 * Holds a URL, window size, user agent, extra arguments and browser lifecycle switches for opening
 * a page.
 */
namespace ScenarioEditorInfo
{
    public class Navigate
    {
        public string URL { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsChageSize { get; set; }
        public bool IsRemoveAutomationMessage { get; set; }
        public bool useUserAgent { get; set; }
        public string userAgent { get; set; }

        public bool IsCloseBrowserBeforeStarting { get; set; }
        public bool IsMaximize { get; set; }
        /// <summary>
        /// This is the only flag that defaults to true. Every other bool starts false, Width and
        /// Height start at 0, and the strings start null.
        /// </summary>
        public bool isCloseBrowserAutomatically { get; set; } = true;
        public bool IsAdditionalArguments { get; set; }
        public string AdditionalArguments { get; set; }

    }
}
