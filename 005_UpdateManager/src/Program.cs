using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace UpdateManager
{
    /// <summary>
    /// Runs a given installer elevated, waits for it, then starts BeldeTix.exe from
    /// the installer's folder.
    /// </summary>
    class Program
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        static void Main(string[] args)
        {
            writeLog("디버그용! 업데이트 시작!");
            string path = string.Empty;
            string url = string.Empty;

            try
            {
                // args[0] must name an existing file; otherwise nothing is launched and the
                // process just exits.
                if (args != null && args.Length > 0 && args[0].Length > 0
                    && File.Exists(args[0]))
                {
                    path = args[0];
                    // The update address is the third argument, so it is only read when at least
                    // three arguments are given.
                    if (args.Length > 2 && args[2].Length > 0)
                    {
                        url = args[2];
                    }

                    writeLog($"stu path => {path}");
                    writeLog($"update url => {url}");
                    FileInfo sourceFileInfo = new FileInfo(path);

                    //ply update.
                    Process process = new Process();

                    ProcessStartInfo startInfo = new ProcessStartInfo(sourceFileInfo.FullName);
                    startInfo.WorkingDirectory = Environment.CurrentDirectory;
                    // "runas" makes the shell ask for elevation; a refused prompt throws and is
                    // logged by the outer catch.
                    startInfo.Verb = "runas";
                    if (!String.IsNullOrWhiteSpace(url))
                    {
                        // 외부 url 연결.
                        // rollback or update.
                        startInfo.Arguments = $"\"{url}\" --title \"Updating ScenarioStudio.\"";
                    }

                    process.StartInfo = startInfo;
                    process.Start();

                    // Blocks until the installer exits so the editor is not started against files
                    // still being replaced.
                    process.WaitForExit(); // 종료까지 기다림.
                    string filename = String.Empty;
                    // 최초 설치.
                    // Scneario 파일 경로가 넘어온 경우.
                    if (args != null && args.Length >= 2)
                    {
                        // The scenario file is the second argument, with or without the update URL; a missing
                        // file is dropped rather than handed on.
                        filename = args[1];
                        if (!File.Exists(filename)) { filename = String.Empty; }

                    }

                    // 완료 후, ScenarioStudio 실행. filename 있으면.
                    FileInfo destFileInfo = new FileInfo(System.IO.Path.GetDirectoryName(path) + @"\BeldeTix.exe");
                    Process process1 = new Process();
                    ProcessStartInfo startInfo1 = new ProcessStartInfo(destFileInfo.FullName);

                    //Additional info.
                    if (!String.IsNullOrEmpty(filename))
                    {
                        startInfo1.Arguments = "\"" + filename + "\"";
                    }

                    process1.StartInfo = startInfo1;

                    // A failure to start the editor is logged separately so it is not mistaken for
                    // an installer failure.
                    try
                    {
                        process1.Start();
                    }
                    catch (Exception ex)
                    {
                        writeLog("===============occurred error when execute the ScenarioStudio===============");
                        writeLog($"{ex.ToString()}");
                    }

                }
            }
            catch (Exception ex)
            {
                writeLog("===============occurred error when execute the SS Update Manager===============");
                writeLog($"{ex.ToString()}");
            }
            // Always exits with code 0, even after a logged error.
            Environment.Exit(0);
        }

        private static void writeLog(string s)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.ProductName + @"\Logs\" + "";
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            // One file per day, e.g. 2024.03.05.log, appended to by every call.
            string filename = DateTime.Now.ToString("yyyy.MM.dd") + ".log";
            StreamWriter sw = new StreamWriter(folderPath + filename, true, Encoding.UTF8);
            sw.WriteLine(DateTime.Now.ToString("HHmmss.fff") + " | " + s);
            sw.Close();
            // Write, not WriteLine: Mono's WriteLine throws once the reader of a redirected output has gone (the launcher
            // closes it right after the start); Write ignores that, as .NET does for both.
            Console.Write(s + Environment.NewLine);
        }
        
        /// <summary>
        /// Treats exit code 1 from the "-c" run as "an update exists"; any other code means none.
        /// </summary>
        public static bool UxRobotUpdateCheck(string updateCheckFileName)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo();
            process.StartInfo.FileName = updateCheckFileName;
            process.StartInfo.Arguments = "-c";
            process.Start();
            process.WaitForExit();

            bool isUpdate = process.ExitCode == 1;

            writeLog("**** UpdateCheck for UxRobot *** Is Update Exist? : " + isUpdate);
            return isUpdate;
        }
    }
}
