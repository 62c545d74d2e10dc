/*
 * Runs an update file given as the first argument, asking Windows to elevate it, and waits for it
 * to exit. It then launches a fixed executable from the same folder as the update file, optionally
 * passing on the second argument. Every step and error is appended to a per-day log file under the
 * user's application data folder. The process ends with exit code 0 whatever happens. A separate
 * helper runs a checker with "-c" and reads its exit code as whether an update exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace UpdateManager
{
    class Program
    {
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        static void Main(string[] args) {
            writeLog("디버그용! 업데이트 시작!");

            string fullUpdateFilePath = string.Empty;
            try
            {
                // Without a non-empty first argument that names an existing file, nothing is run
                // and the program just exits.
                if( args!=null && args.Length > 0 )
                {
                    if( args[0].Length > 0 && File.Exists(args[0]) )
                    {
                        fullUpdateFilePath = args[0];
                        writeLog(string.Format("stu path => {0}", fullUpdateFilePath));
                        FileInfo updateFileInfo = new FileInfo(fullUpdateFilePath);

                        Process p = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo(updateFileInfo.FullName);
                        startInfo.WorkingDirectory = Environment.CurrentDirectory;
                        // The runas verb requests elevation; if Start throws, for example because
                        // elevation is refused, the outer catch logs it and the relaunch below is
                        // skipped.
                        startInfo.Verb = "runas";
                        p.StartInfo = startInfo;

                        p.Start();
                        // Blocking here makes the relaunch below happen only after the update
                        // process has ended.
                        p.WaitForExit();

                        string executeFilePath = string.Empty;
                        if (args != null)
                            if (args.Length == 2)
                            {
                                executeFilePath = args[1];
                                if (!File.Exists(executeFilePath))
                                    executeFilePath = string.Empty;
                            }

                        //실행
                        FileInfo ssFileInfo = new FileInfo(Path.GetDirectoryName(fullUpdateFilePath) + @"\BeldeTix.exe");
                        Process pProcess = new Process();
                        ProcessStartInfo pStartInfo = new ProcessStartInfo(ssFileInfo.FullName);
                        if (!string.IsNullOrEmpty(executeFilePath))
                            pStartInfo.Arguments = "\"" + executeFilePath + "\"";
                        
                        pProcess.StartInfo = pStartInfo;

                        // A failure to launch is logged here and does not reach the outer handler.
                        try
                        {
                            pProcess.Start();

                        }
                        catch (Exception e)
                        {
                            writeLog("===============occurred error when execute the ScenarioStudio===============");
                            writeLog(e.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                writeLog("===============occurred error when execute the SS Update Manager===============");
                writeLog(e.ToString());
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// Opens, appends one line to and closes the day's log file on every call, creating the
        /// Logs folder on first use; a call at 14:05:09.123 writes "140509.123 | message", then
        /// echoes the message to the console.
        /// </summary>
        static void writeLog(string s) {
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + @"\Logs\"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + @"\Logs\");

            string fileName = System.DateTime.Now.ToString("yyyy.MM.dd") + ".log";
            StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + @"\Logs\" + fileName, true, Encoding.UTF8);

            sw.WriteLine(DateTime.Now.ToString("HHmmss.fff") + " | " + s);
            sw.Close();

            Console.WriteLine(s);
        }

        /// <summary>
        /// Returns true only when the checker exits with code 1; every other exit code yields
        /// false, and a failure to start throws to the caller.
        /// </summary>
        public static bool UxRobotUpdateCheck(string updateCheckFileName)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo();
            process.StartInfo.FileName = updateCheckFileName;
            process.StartInfo.Arguments = "-c";
            process.Start();
            process.WaitForExit();
            bool returnValue = process.ExitCode == 1 ? true : false;

            writeLog("**** UpdateCheck for UxRobot *** Is Update Exist? : " + returnValue);

            return returnValue;
        }
    }
}
