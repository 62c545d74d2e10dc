using System;
using System.IO;

namespace net.beltero.selenium
{
    /// <summary>The PAM's Python (the venv unpacked under the user's profile).</summary>
    public class PythonManager
    {
        public string pythonExePath;

        public PythonManager()
        {
            pythonExePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\.mirelor-rpa.venv\Python39\python.exe";
        }
    }
}
