/*
 * Console entry point that prints the version resource and, when the joined arguments equal "set",
 * performs post-install registration. That step updates the machine uninstall entry, adds a
 * machine-wide Run value for the tray executable, refreshes the .ebot/.ofb associations and
 * deletes cached *.venvInfo files from the user's AppData. Each helper except ExtensionLink and
 * DeleteVenvInfo logs and swallows its own exceptions; anything that escapes is swallowed silently
 * in Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace PamVer
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("{0}", PamVer.Properties.Resources.VERSION);


            try
            {
                if (args != null && args.Length > 0 && !string.IsNullOrWhiteSpace(args[0]))
                {
                    string input = "";
                    foreach(var a in args)
                    {
                        // Arguments are joined with no separator, so "set" and "se t" both match
                        // while "set x" does not.
                        input += a;
                    }

                    if (input == "set")
                    {
                        // A failure inside the first two helpers is logged there and does not stop
                        // later steps, but an exception from CheckExtensionLink skips
                        // DeleteVenvInfo.
                        updateProgramInfo();
                        RegistStartProgram();
                        ExtensionLink.CheckExtensionLink();

                        DeleteVenvInfo();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Rewrites DisplayName only when it differs and always overwrites DisplayVersion. If the
        /// uninstall key is missing nothing happens; if it lacks DisplayName, Equals is called on
        /// null, the exception is logged and DisplayVersion is not written.
        /// </summary>
        private static void updateProgramInfo()
        {
            string ver = "MIRELOR PAM";

            try
            {
                RegistryKey myKey = Registry.LocalMachine;
                myKey = myKey?.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\MirelorRPAUxRobot", true);
                if (myKey != null)
                {
                    if (!((string)myKey.GetValue("DisplayName")).Equals(ver))
                    {
                        myKey.SetValue("DisplayName", ver);
                    }

                    myKey.SetValue("DisplayVersion", PamVer.Properties.Resources.VERSION);

                }
            }
            catch(Exception e)
            {
                Console.WriteLine("updateProgramInfo Exception : {0}", e.ToString());
            }
        }

        /// <summary>
        /// Adds the tray executable under the HKLM Run key only when no value with this name
        /// exists; an existing value is kept even if it points elsewhere. The key is reopened for
        /// writing only when a write is needed.
        /// </summary>
        private static void RegistStartProgram()
        {
            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                string exeName = "MirelorRPAUxRobotTray.exe";


                string runPath = basePath + exeName;

                RegistryKey rwKey;
                string SubKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

                rwKey = Registry.LocalMachine.OpenSubKey(SubKey, false);
                string KeyName = "MIRELOR_RPA_PAM_Service";

                // If the Run key cannot be opened, rwKey is null and this throws into the catch.
                if (rwKey.GetValue(KeyName) == null)
                {
                    rwKey.Close();
                    rwKey = Registry.LocalMachine.OpenSubKey(SubKey, true);
                    rwKey.SetValue(KeyName, runPath);
                    Console.WriteLine("RegistStartProgram Success : {0}", runPath);
                }

                rwKey.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("RegistStartProgram Exception : {0}", e.ToString());
            }
        }
        
        /// <summary>
        /// Changes a service's display name through sc config, whose syntax expects the space after
        /// "DisplayName=".
        /// </summary>
        static void SetServiceDisplayName(string serviceName, string changeDisplayName)
        {
            string arg = string.Format("config \"{0}\" DisplayName= \"{1}\"", serviceName, changeDisplayName);
            var pi = new ProcessStartInfo("sc", arg)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };

            try
            {
                using (var p = Process.Start(pi))
                {
                    // stderr is read asynchronously while stdout is read to the end, so neither
                    // pipe can fill and block the child before WaitForExit.
                    var errTask = p.StandardError.ReadToEndAsync();
                    string stdoutput = p.StandardOutput.ReadToEnd();
                    string error = errTask.Result;
                    p.WaitForExit();

                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        Console.WriteLine("SetServiceDisplayName : Error : {0}", error);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("SetServiceDisplayName Exception!! : {0} // {1} // {2} ", serviceName, arg, e.ToString());
            }
        }

        private static void DeleteVenvInfo()
        {
            string specialPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string basePath = "MIRELOR Pam\\MirelorRPAUxRobotAgent.V3\\";
            string scenarioInfo = "ScenarioInfo\\";
            string extension = "*.venvInfo";
            // If the ScenarioInfo folder is missing, GetFiles throws to Main, which swallows it.
            string[] files = Directory.GetFiles($"{specialPath}\\{basePath}" + scenarioInfo, extension);

            if (files != null && files.Length > 0)
            {
                foreach (var file in files)
                {
                    // A file that cannot be deleted is skipped silently so the remaining files are
                    // still tried.
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }
    }
}
