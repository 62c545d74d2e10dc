// Stand-in for the programs in the maker's Python venv zip (the vendor's Python39 build is not available here).
// One program, three names:
//   Python39\python.exe              runs this machine's python3 in a venv made beside it on first use (Python39/venv,
//                                    offline: its pip.conf sets no-index), with Python39\Lib\site-packages on PYTHONPATH
//                                    (that is where the zip carries the dorrirex.ppm stand-in module).
//   Python39\Scripts\dorrirex.ppm.exe  the same, as "python -m dorrirex.ppm <args>".
//   mirelor-pbtail.exe               the progress-bar helper: echoes the lines it is fed.
//   python.exe -m venv <dir>         makes a venv the Windows way: <dir>\Scripts\python.exe, this program again.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PythonVenv
{
    static class Program
    {
        static int Main(string[] args)
        {
            string self = Assembly.GetExecutingAssembly().Location;
            string name = Path.GetFileNameWithoutExtension(self);
            if (name == "mirelor-pbtail")
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) Console.WriteLine(line);
                return 0;
            }
            if (name == "python" && args.Length == 3 && args[0] == "-m" && args[1] == "venv")
            {
                Directory.CreateDirectory(Path.Combine(args[2], "Scripts"));
                File.Copy(self, Path.Combine(args[2], "Scripts", "python.exe"), true);
                return 0;
            }
            string home = Path.GetDirectoryName(self);
            if (name != "python") home = Path.GetDirectoryName(home);
            string venv = Path.Combine(home, "venv");
            string python = Path.Combine(venv, "bin", "python3");
            if (!File.Exists(python))
            {
                int rc = Run("python3", "-m venv " + Quote(venv));
                if (rc != 0) return rc;
                File.WriteAllText(Path.Combine(venv, "pip.conf"), "[global]\nno-index = true\n");
            }
            var start = new ProcessStartInfo(python, (name == "python" ? "" : "-m dorrirex.ppm ") + string.Join(" ", args.Select(Quote))) { UseShellExecute = false };
            start.EnvironmentVariables["PYTHONPATH"] = Path.Combine(home, "Lib", "site-packages");
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        static int Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        static string Quote(string arg)
        {
            return arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '"', '\t' }) < 0 ? arg : "\"" + arg.Replace("\"", "\\\"") + "\"";
        }
    }
}
