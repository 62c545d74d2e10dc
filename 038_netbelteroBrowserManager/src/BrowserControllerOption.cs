/*
 * Option bag for a browser run: an isCached flag, the site URL, the target server, and which
 * browser to target, IE (0) or Chrome (1).
 */
namespace net.beltero.BrowserManager
{
    public class BrowserControllerOption
    {
        public enum BrowserType
        {
            IE = 0,
            Chrome = 1
        }
        public bool isCached;
        public string siteUrl;
        public string targetServer;
        public BrowserType targetBrowser;
        public BrowserControllerOption()
        {
        }
    }
}
