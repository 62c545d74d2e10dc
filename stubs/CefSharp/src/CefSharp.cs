// Stand-in for CefSharp (Chromium embedded; no registry serves it): the members the launcher (004) uses. There is no
// page engine: Load(url) fetches the page from its server; the user's sign-in on the page is the environment variable
// CEFSHARP_LOGIN ("id:password"), posted to the same url as the page's form would be, and the token JSON the server
// answers is handed to the registered object's setToken, as the page script calls stuLauncher.setToken(json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public enum LogSeverity { Default, Verbose, Info, Warning, Error, Disable = 99 }

    public class CefSettings
    {
        public string CachePath { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public string BrowserSubprocessPath { get; set; }
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public static class Cef
    {
        public static void EnableHighDPISupport() { }
        public static bool Initialize(CefSettings settings) { return true; }
        public static void Shutdown() { }
    }

    public static class CefSharpSettings
    {
        public static bool SubprocessExitIfParentProcessClosed { get; set; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public bool IsLoading { get; set; }
    }

    public class JavascriptBindingSettings
    {
        public bool LegacyBindingEnabled { get; set; }
    }

    public class JavascriptObjectRepository
    {
        internal readonly Dictionary<string, object> Objects = new Dictionary<string, object>();
        public JavascriptBindingSettings Settings { get; } = new JavascriptBindingSettings();

        public void Register(string name, object objectToBind, bool isAsync)
        {
            Objects[name] = objectToBind;
        }
    }

    public static class WebBrowserExtensions
    {
        public static Task<double> GetZoomLevelAsync(this WinForms.ChromiumWebBrowser browser) { return Task.FromResult(browser.ZoomLevel); }
        public static void SetZoomLevel(this WinForms.ChromiumWebBrowser browser, double zoomLevel) { browser.ZoomLevel = zoomLevel; }
        public static void ExecuteScriptAsync(this WinForms.ChromiumWebBrowser browser, string script) { }
        public static void ShowDevTools(this WinForms.ChromiumWebBrowser browser) { }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        internal double ZoomLevel;
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler IsBrowserInitializedChanged;

        public ChromiumWebBrowser(string address)
        {
            HandleCreated += (s, e) => IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Load(string url)
        {
            new Thread(() => Navigate(url)) { IsBackground = true }.Start();
        }

        private void Navigate(string url)
        {
            try
            {
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs { IsLoading = true });
                Fetch(url, null);
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs { IsLoading = false });
                string login = Environment.GetEnvironmentVariable("CEFSHARP_LOGIN");
                if (string.IsNullOrEmpty(login) || login.IndexOf(':') < 0)
                    return;
                string form = "userid=" + Uri.EscapeDataString(login.Substring(0, login.IndexOf(':'))) + "&password=" + Uri.EscapeDataString(login.Substring(login.IndexOf(':') + 1));
                string token = Fetch(url, form);
                foreach (object bound in JavascriptObjectRepository.Objects.Values)
                    bound.GetType().GetMethod("setToken")?.Invoke(bound, new object[] { token });
            }
            catch (WebException e)
            {
                Console.WriteLine("page load failed: {0} ({1})", url, e.Message);
            }
        }

        private static string Fetch(string url, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(form);
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
