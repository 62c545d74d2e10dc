/*
 * Builds a small launcher executable for a site code. getCSCode produces source for a program that
 * finds an agent executable through a machine-level environment variable and starts it with the
 * argument "shortcut <siteCode>". saveCSFile writes that source to the Templates folder. buildCS
 * compiles it to outPath with the .NET Framework 4 C# compiler, then deletes the source. Every
 * call uses one fixed source path, so calls must not overlap.
 */
using net.beltero.bsl.utils;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace net.beltero.pc.scenarioeditorUtils
{
    public class CreateShortcut
    {
        private string getCSCode(int siteCode)
        {
            StringBuilder csCodeString = new StringBuilder();
            csCodeString.AppendLine(" using System; ");
            csCodeString.AppendLine(" using System.Diagnostics; ");
            csCodeString.AppendLine(" using System.IO;");
            csCodeString.AppendLine(" using System.Text; ");
            csCodeString.AppendLine(" using System.Windows.Forms; ");
            csCodeString.AppendLine(" namespace CreateShortcut ");
            csCodeString.AppendLine(" { ");
            csCodeString.AppendLine("     static class Program ");
            csCodeString.AppendLine("     { ");
            csCodeString.AppendLine("         [STAThread] ");
            csCodeString.AppendLine("         public static void Main(String[] args) ");
            csCodeString.AppendLine("         { ");
            csCodeString.AppendLine("             string envPath = Environment.GetEnvironmentVariable(\"RPA_WEBSITEMONITOR_BASE_FOLDER\", EnvironmentVariableTarget.Machine); ");
            // The variable's value is joined to the relative path without a separator, so it must
            // end in a backslash.
            csCodeString.AppendLine("             string v3Path = envPath + @\"Win\\MirelorRPAUxRobotAgent.V3.exe\"; ");
            // If the executable is missing, the generated program shows a message box and exits.
            csCodeString.AppendLine("             if(!File.Exists(v3Path)) {MessageBox.Show(\"Please install the PAM\"); return;}");
            csCodeString.AppendLine("             FileInfo v3File = new FileInfo(v3Path); ");
            csCodeString.AppendLine("             Process v3Starter = new Process();");
            csCodeString.AppendLine("             ProcessStartInfo psinfo = new System.Diagnostics.ProcessStartInfo(v3File.FullName); ");
            // siteCode is an int, so only digits and a possible minus sign reach the generated
            // source.
            csCodeString.AppendLine("             psinfo.Arguments = \"shortcut " + siteCode + "\";");
            csCodeString.AppendLine("             psinfo.CreateNoWindow = true;");
            csCodeString.AppendLine("             psinfo.UseShellExecute = false; ");
            csCodeString.AppendLine("             v3Starter.StartInfo = psinfo;");
            csCodeString.AppendLine("             v3Starter.Start();");

            csCodeString.AppendLine("         }");
            csCodeString.AppendLine("     }");
            csCodeString.AppendLine(" }");
            return csCodeString.ToString();
        }

        private string saveCSFile(int siteCode)
        {
            string savePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\CreateShortcut.cs";
            System.IO.File.WriteAllText(savePath, getCSCode(siteCode));
            return savePath;
        }

        public void buildCS(int siteCode, string outPath)
        {
            string csFilePath = saveCSFile(siteCode);
            // The compiler path is fixed under the Windows folder; Process.Start throws if that
            // file is absent.
            FileInfo file = new FileInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows) + @"\Microsoft.NET\Framework\v4.0.30319\csc.exe");
            Process envSetter = new Process();
            ProcessStartInfo psinfo = new System.Diagnostics.ProcessStartInfo(file.FullName);
            // Both paths are quoted, so paths containing spaces stay single arguments.
            psinfo.Arguments = "-out:\"" + outPath + "\" \"" + csFilePath + "\"";
            psinfo.CreateNoWindow = true;
            psinfo.UseShellExecute = false;
            psinfo.RedirectStandardOutput = true;
            envSetter.StartInfo = psinfo;
            envSetter.Start();
            Logger.Info("======================== output start ======================== ");
            // Reading output to its end keeps the call waiting until the compiler closes its
            // output. Compile errors appear only as logged lines.
            while (!envSetter.StandardOutput.EndOfStream)
            {
                Logger.Info(envSetter.StandardOutput.ReadLine());
            }
            Logger.Info("======================== output end ======================== ");

            //파일 삭제
            if (System.IO.File.Exists(csFilePath))
            {
                // A failed delete is logged, not rethrown, so buildCS still returns normally.
                try
                {
                    System.IO.File.Delete(csFilePath);
                }
                catch (System.Exception e)
                {
                    Logger.Info("delete cs file error => {0}", e.ToString());
                }
            }

        }
    }
}
