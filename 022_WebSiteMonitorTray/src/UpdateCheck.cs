/*
 * Checks for updates and starts them by running external programs. UxRobotUpdateCheck runs a
 * launcher, using MirelorLauncherNew.exe with the update URL when that file exists, and blocks
 * until it exits; exit code 1 means an update is available. UpdateStart first writes the embedded
 * update manager and the update URL into the user's Templates folder, then starts that manager
 * with the application folder as its argument and returns without waiting.
 */
using net.beltero.bsl.utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WebSiteMonitorTray
{
    public class UpdateCheck
    {
        /// <summary>
        /// Both files are rewritten by every UpdateStart call, so each run gets the current
        /// embedded build and the current URL.
        /// </summary>
        string updateFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PAM_UpdateManager.exe";
        string serverInfoFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PAM_UpdateUrl.config";

        public bool UxRobotUpdateCheck()
        {
            string fileName = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\MirelorLauncher.exe";
            string args = "-c";
            string newFile = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\MirelorLauncherNew.exe";
            // Quotes are stripped from the URL before it is wrapped in quotes, so a quote inside
            // it cannot end the argument early.
            string argsNew = "\"" + this.GetUpdateUrl().Replace("\"", "") + "\" --title \"Updating PAM.\" -c";
            if (File.Exists(newFile))
            {
                fileName = newFile;
                args = argsNew;
            }
            Process launcher = new Process();
            launcher.StartInfo = new ProcessStartInfo();
            launcher.StartInfo.FileName = fileName;
            launcher.StartInfo.Arguments = args;
            launcher.Start();
            // WaitForExit blocks the calling thread until the launcher finishes. Any exit code
            // other than 1, a crash included, is reported as no update.
            launcher.WaitForExit();
            bool result = (launcher.ExitCode == 1) ? true : false;
            Logger.Info("**** UpdateCheck for UxRobot *** Is Update Exist? : {0}", result);
            return result;
        }

        private string GetUpdateUrl()
        {
            string url = UserEnvironment.GetServerInfo.UpdateUrlPam;
            if (!string.IsNullOrWhiteSpace(url))
            {
                // A server URL ending in SS.yaml is redirected to rpa_uxrobot.yaml in the same
                // place. A blank URL falls back to the built-in one.
                if (url.Contains("SS.yaml"))
                {
                    url = url.Replace("SS.yaml", "rpa_uxrobot.yaml");
                }

                return url;
            }
            else
            {
                return "https://patch.example/patch/pam/rpa_uxrobot.yaml";
            }
        }
        public void UpdateStart()
        {
            Logger.Info("Save UPdateManager : {0}", updateFilePath);
            SaveUpdateManagerFile();

            string baseFolder = AppDomain.CurrentDomain.BaseDirectory;
            Logger.Info("baseFolder : {0}", baseFolder);

            // A trailing backslash is dropped before quoting because, under Windows argument
            // parsing, a backslash just before the closing quote escapes it. For example, C:\App\
            // becomes "C:\App".
            if (baseFolder.EndsWith("\\"))
            {
                baseFolder = baseFolder.Substring(0, baseFolder.Length - 1);
            }
            baseFolder = string.Format("\"{0}\"", baseFolder);
            Logger.Info("baseFolder : {0}", baseFolder);

            Process UpdateManager = new Process();
            UpdateManager.StartInfo = new ProcessStartInfo();
            UpdateManager.StartInfo.FileName = updateFilePath.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            UpdateManager.StartInfo.Arguments = baseFolder;
            UpdateManager.StartInfo.CreateNoWindow = true;
            UpdateManager.StartInfo.UseShellExecute = false;
            // Not redirected: the pipe is closed at once by Dispose below, and on Mono the update manager's first console
            // write then fails and ends it (.NET Framework drops writes to a closed pipe).
            UpdateManager.StartInfo.RedirectStandardOutput = false;
            UpdateManager.Start();
            // Dispose only releases this Process object; the started update manager keeps running.
            UpdateManager.Dispose();
        }

        private void SaveUpdateManagerFile()
        {
            //Open a new FileStream to create our EXE on the target directory
            byte[] UpdateManagerBytes = Properties.Resources.PAM_UpdateManager;
            try
            {
                // FileMode.Create overwrites any earlier copy. A failure is only logged, so
                // UpdateStart still launches whatever file is already on disk.
                using (FileStream fs = new FileStream(updateFilePath, FileMode.Create, FileAccess.Write))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        // Write the bytes from our resources DLL to our FileStream
                        bw.Write(UpdateManagerBytes);

                        // Close the BinaryWriter and FileStreams
                        bw.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Info("SaveUpdateManagerFile Exception : {0}", ex.ToString());
            }
            try
            {
                // Save Update Server info
                File.WriteAllText(serverInfoFilePath, GetUpdateUrl());
            }
            catch (Exception ex2)
            {
                Logger.Info("SaveUpdateUrlFile Exception : {0}", ex2.ToString());
            }
        }
    }
}
