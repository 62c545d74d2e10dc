/*
 * Removes cached browser files and temporary IED*.tmp files, counting files deleted, files that
 * could not be deleted, and folders visited. It also exposes a DNS resolver-cache flush through
 * P/Invoke. ClearFolder deletes only files directly inside the given folder, with no recursion
 * into subfolders. It adds to instance counters that the two public cleanup methods reset and then
 * log.
 */
using net.beltero.bsl.utils;
using net.beltero.selenium.TransactionCommand;
using System;
using System.IO;

namespace net.beltero.BrowserManager
{
    public class InitBrowser
    {
        private int cnt = 0;
        private int useCnt = 0;
        private int folderCnt = 0;
        private System.IO.DirectoryInfo tempInfo;

        #region PINVOKE NEW WORK
        static public uint DnsFlushResolverCache()
        {
            return UnsafeNativeMethods.DnsFlushResolverCache();
        }
        /// <summary>
        /// Any browserType other than the exact string "chrome" uses the Windows InternetCache
        /// folder. "chrome" switches to the default profile's Cache folder under C:\Users\&lt;user
        /// name&gt; and also deletes the Cookies file.
        /// </summary>
        public void ClearBrowserCache(string browserType = "ie")
        {
            string internetTempFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache);

            if (browserType.Equals("chrome"))
            {
                internetTempFolderPath = string.Format(@"C:\Users\{0}\AppData\Local\Google\Chrome\User Data\Default\Cache", System.Environment.UserName);
                DeleteChromeCookie();
            }

            // GetFolderPath returns an empty string when the special folder is unavailable, and
            // that case ends the method here.
            if (string.IsNullOrWhiteSpace(internetTempFolderPath))
            {
                Logger.Info("ClearBrowserCache internetTempFolderPath is null!!!");
                return;
            }

            DirectoryInfo folder = null;
            try
            {
                folder = new DirectoryInfo(internetTempFolderPath);
            }
            catch (Exception e)
            {
                Logger.Error("ClearBrowserCache Error  : {0}", e.ToString());
            }

            if (folder != null)
            {
                tempInfo = folder;

                long s1 = DateTime.Now.Ticks;

                folderCnt = cnt = useCnt = 0;
                ClearFolder(folder);

                long s2 = DateTime.Now.Ticks;
                // Elapsed is converted from 100-ns ticks; for example, 25,000,000 ticks logs 2500
                // ms. folderCnt is 1 after a single ClearFolder call.
                Logger.Info("cache File Delete Status !! :Deleted:{0} , Used:{1}, Elapsed : {2}, folderCnt :{3}", (object)cnt, (object)useCnt, (object)TimeSpan.FromTicks(s2 - s1).TotalMilliseconds, folderCnt);
            }
        }

        /// <summary>
        /// A missing folder or an unreadable listing returns with no change except folderCnt. A
        /// single file that cannot be deleted, such as one held open, counts toward useCnt and the
        /// loop continues.
        /// </summary>
        private void ClearFolder(DirectoryInfo folder, string pattern="*")
        {
            folderCnt++;
            try
            {
                foreach (FileInfo file in folder.GetFiles(pattern))
                {
                    try
                    {
                        file.Delete();
                        cnt++;
                    }
                    catch (Exception)
                    {
                        useCnt++;
                    }
                }
            }
            catch (DirectoryNotFoundException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        public void DeleteChromeCookie()
        {
            string cookieFolder = string.Format(@"C:\Users\{0}\AppData\Local\Google\Chrome\User Data\Default\", System.Environment.UserName);
            try
            {
                // Errors are swallowed, so a missing or locked Cookies file ends the method
                // silently.
                FileInfo info = new FileInfo(cookieFolder + "Cookies");
                if (info.Exists)
                {
                    info.Delete();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Uses a fresh instance, so its counters are not shared with any other InitBrowser.
        /// </summary>
        public static void DeleteAccountTemp()
        {
            InitBrowser init = new InitBrowser();
            init.DeleteAccountTempFolder();
        }

        public void DeleteAccountTempFolder()
        {
            // Counters are reset on the caller's thread, but the scan and its log lines run on a
            // background thread. This method therefore returns without waiting for the deletion,
            // and that thread does not keep the process alive.
            folderCnt = cnt = useCnt = 0;
            new System.Threading.Thread(() =>
            {

                string temp = System.IO.Path.GetTempPath();
                DirectoryInfo folder = new DirectoryInfo(temp);
                long s1 = DateTime.Now.Ticks;
                ClearFolder(folder, "IED*.tmp");

                long s2 = DateTime.Now.Ticks;
                Logger.Info("AccountTemp File Delete Path : {0}", temp);
                Logger.Info("AccountTemp File Delete Status !! :Deleted:{0} , Used:{1}, Elapsed : {2} ms, folderCnt :{3}", (object)cnt, (object)useCnt, (object)TimeSpan.FromTicks(s2 - s1).TotalMilliseconds, folderCnt);
                return;
            })
            { IsBackground = true }.Start();
        }
        #endregion PINVOKE NEW WORK

    }
}
