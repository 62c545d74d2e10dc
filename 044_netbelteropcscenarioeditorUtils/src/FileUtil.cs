/*
 * Resolves an executable name to a full path, trying the expanded name as given, then bare names
 * on the PATH.
 */
using System;
using System.IO;
using System.Security;

namespace net.beltero.pc.scenarioeditorUtils
{
    public static class FileUtil
    {
        public static string FindExePath(string exe)
        {
            exe = Environment.ExpandEnvironmentVariables(exe);
            if (!File.Exists(exe))
            {
                // Only names without a directory are searched; e.g. "tool.exe" is tried in each
                // process PATH entry, then each user PATH entry, and the first hit wins. Otherwise
                // FileNotFoundException carries the expanded name.
                if (Path.GetDirectoryName(exe) == String.Empty)
                {
                    foreach (string test in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(';'))
                    {
                        string path = test.Trim();
                        if (!String.IsNullOrEmpty(path) && File.Exists(path = Path.Combine(path, exe)))
                            return Path.GetFullPath(path);
                    }

                    foreach (string test in (Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.User) ?? "").Split(';'))
                    {
                        string path = test.Trim();
                        if (!String.IsNullOrEmpty(path) && File.Exists(path = Path.Combine(path, exe)))
                            return Path.GetFullPath(path);
                    }
                }
                throw new FileNotFoundException(new FileNotFoundException().Message, exe);
            }
            return Path.GetFullPath(exe);
        }




    }
}
