/*
 * Declares one P/Invoke import, DnsFlushResolverCache from dnsapi.dll, reached through
 * InitBrowser.DnsFlushResolverCache.
 */
using System.Runtime.InteropServices;

namespace net.beltero.BrowserManager
{
    static internal class UnsafeNativeMethods
    {
        #region PINVOKE NEW WORK
        [DllImport("dnsapi.dll")]
        internal static extern uint DnsFlushResolverCache();
        #endregion PINVOKE NEW WORK
    }
}
