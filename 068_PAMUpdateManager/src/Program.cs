/*
 * Given a folder as the first argument, runs an updater from that folder and waits for it to
 * finish, then starts a tray program from the same folder without waiting. The updater is the new
 * launcher with an update URL and title when that file exists, otherwise the old launcher with no
 * arguments. The URL comes from a config file beside this program when present, else from the
 * constant.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace PAM_UpdateManager
{
    class Program
    {
        public const string UpdateUrlForPam = @"http://patch.example/patch/pam/rpa_uxrobot.yaml";

        static void Main(string[] args)
        {
            string baseFolder = string.Empty;
            // A missing, blank or nonexistent folder argument makes the program exit without
            // running anything.
            if (args != null && args.Length > 0 && !string.IsNullOrWhiteSpace(args[0]) && Directory.Exists(args[0]))
            {
                baseFolder = args[0];
                Console.WriteLine("{0}", baseFolder);

                // The update call blocks, so the tray starts only after the updater has exited or
                // failed to start.
                RunUpdateApp(baseFolder);
                RunPamTray(baseFolder);
            }
        }

        static private string GetUpdateUrl()
        {
            string updateUrlForPam = UpdateUrlForPam;
            string filePathToCheckIfDeveloperFlag = AppDomain.CurrentDomain.BaseDirectory + @"\PAM_UpdateUrl.config";
            if (File.Exists(filePathToCheckIfDeveloperFlag))
            {
                try
                {
                    // Line breaks are stripped so a trailing newline doesn't end up in the URL; an
                    // empty file yields an empty URL, and a read error falls back to the constant.
                    updateUrlForPam = File.ReadAllText(filePathToCheckIfDeveloperFlag).Replace("\r", "").Replace("\n", "");
                }
                catch (Exception)
                {
                    updateUrlForPam = UpdateUrlForPam;
                }
            }

            return updateUrlForPam;
        }

        public static void RunUpdateApp(string baseFolder)
        {
            string oldLauncherPath = Path.Combine(baseFolder, "MirelorLauncher.exe");
            string newLauncherFileName = "MirelorLauncherNew.exe";
            string launcherPath = baseFolder + @"\" + newLauncherFileName;
            // Quotes are removed from the URL so it cannot close the quoted argument early.
            string updateArgs = "\"" + GetUpdateUrl().Replace("\"", "") + "\" --title \"Updating PAM.\"";

            ProcessStartInfo startInfo = new ProcessStartInfo(oldLauncherPath);
            startInfo.WorkingDirectory = baseFolder;
            // Requests elevation; a failed start, such as a declined prompt, surfaces as the
            // Win32Exception logged below.
            startInfo.Verb = "runas";
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Only the new launcher receives the update arguments; the old one starts without any.
            if (File.Exists(launcherPath))
            {
                startInfo.FileName = launcherPath;
                startInfo.Arguments = updateArgs;
            }

            Process launcherProcess = new Process();
            try
            {
                launcherProcess.StartInfo = startInfo;
                launcherProcess.Start();
                launcherProcess.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine("{0} // {1} {2}", ex.ErrorCode, ex.NativeErrorCode, ex.Message);
            }
        }

        private static void RunPamTray(string baseFolder)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(baseFolder, "MirelorRPAUxRobotTray.exe"));
            startInfo.WorkingDirectory = baseFolder;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            Process launcherProcess = new Process();
            try
            {
                launcherProcess.StartInfo = startInfo;
                // Not waited on, so Main returns while the tray keeps running.
                launcherProcess.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine("{0} // {1} {2}", ex.ErrorCode, ex.NativeErrorCode, ex.Message);
            }
        }
    }
}
