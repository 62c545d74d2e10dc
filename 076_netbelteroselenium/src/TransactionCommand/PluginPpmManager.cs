using System;
using System.Diagnostics;
using System.IO;
using net.beltero.bsl.utils;

namespace net.beltero.selenium.TransactionCommand
{
    /// <summary>Runs an installed plug-in (a Python module of the PAM's venv) and keeps its output.</summary>
    public class PluginPpmManager
    {
        /// <summary>What the last run ended with, for the report of a failed plug-in.</summary>
        public string PluginResultString { get; private set; } = "";

        /// <summary>Runs the plug-in with args in workDir (maskedArgs is what the log shows); returns its exit code.</summary>
        public int RunPlugin(string pluginName, string args, string maskedArgs, ref string stdout, ref string stderr, string workDir)
        {
            string python = new PythonManager().pythonExePath.Replace('\\', Path.DirectorySeparatorChar);
            Logger.Info("RunPlugin : {0} -m {1} {2}", python, pluginName, maskedArgs);
            ProcessStartInfo start = new ProcessStartInfo(python, "-m " + pluginName + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                WorkingDirectory = string.IsNullOrEmpty(workDir) || !Directory.Exists(workDir) ? Environment.CurrentDirectory : workDir
            };
            try
            {
                using (Process process = Process.Start(start))
                {
                    var errTask = process.StandardError.ReadToEndAsync();
                    stdout = process.StandardOutput.ReadToEnd();
                    stderr = errTask.Result;
                    process.WaitForExit();
                    PluginResultString = string.Format("{0} exit code {1}", pluginName, process.ExitCode);
                    return process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                stderr = ex.Message;
                PluginResultString = string.Format("{0} not started : {1}", pluginName, ex.Message);
                return -1;
            }
        }
    }
}
