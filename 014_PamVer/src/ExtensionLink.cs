/*
 * Keeps the per-user Windows file associations for .ebot and .ofb pointed at the agent executable
 * in the application's base directory. CheckExtensionLink reads each ProgID's open command and
 * icon under HKCU\Software\Classes through CheckRegistryKeyExists. It calls RegisterFileExtension
 * to rewrite the whole association when the command key is missing or either value differs from
 * the expected one. CheckRegistryKeyExists closes every key it is given, so each check opens a
 * fresh key.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace PamVer
{
    /// <summary>
    /// .ebot 확장자에 대해 프로그램 연결
    /// </summary>
    public class ExtensionLink
    {
        public const string iconFIleName = "PAM-icon.ico";

        /// <summary>
        /// Mirelor PAM 응용 프로그램 확장자 연결 확인 및 설정
        /// </summary>
        public static void CheckExtensionLink()
        {
            string value = string.Empty;
            // Plain concatenation relies on BaseDirectory ending with a separator, e.g. C:\App\
            // gives C:\App\MirelorRPAUxRobotAgent.V3.exe.
            string executableFilePath = AppDomain.CurrentDomain.BaseDirectory + "MirelorRPAUxRobotAgent.V3.exe";

            // .ebot File
            if (CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\MirelorPAM.ebot\\shell\\open\\command"), null, out value) == false)
            {
                // OpenSubKey returns null when the command key does not exist, so the helper
                // returns false and the association is created from scratch.
                RegisterFileExtension(".ebot", "MirelorPAM.ebot", "ebot File(.ebot)", executableFilePath, AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
            }
            else
            {
                string defaultIconValue = string.Empty;
                CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\MirelorPAM.ebot\\DefaultIcon"), null, out defaultIconValue);

                // The stored command must match exactly, quotes included. A missing value reads as
                // null and also differs, so a moved install, an edited command or a changed icon
                // path each trigger a full rewrite.
                if (value != string.Format("\"{0}\" \"%1\" %*", executableFilePath) || defaultIconValue != AppDomain.CurrentDomain.BaseDirectory + iconFIleName)
                {
                    RegisterFileExtension(".ebot", "MirelorPAM.ebot", "ebot File(.ebot)", executableFilePath, AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
                }
            }

            // .ofb File
            if (CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\MirelorPAM.ofb\\shell\\open\\command"), null, out value) == false)
            {
                RegisterFileExtension(".ofb", "MirelorPAM.ofb", "ofb File(.ofb)", executableFilePath, AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
            }
            else
            {
                string defaultIconValue = string.Empty;
                CheckRegistryKeyExists(Registry.CurrentUser.OpenSubKey("Software\\Classes\\MirelorPAM.ofb\\DefaultIcon"), null, out defaultIconValue);

                // Same check as for .ebot, reusing value, which the previous out call overwrote.
                if (value != string.Format("\"{0}\" \"%1\" %*", executableFilePath) || defaultIconValue != AppDomain.CurrentDomain.BaseDirectory + iconFIleName)
                {
                    RegisterFileExtension(".ofb", "MirelorPAM.ofb", "ofb File(.ofb)", executableFilePath, AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
                }
            }
        }
        /// <summary>
        /// subKeyName is used as a value name; null reads the key's default value. Returns true
        /// whenever the key is open, even if the value is absent (value is then null). The finally
        /// block closes the passed key on every path, so the caller must not use it afterwards.
        /// </summary>
        private static bool CheckRegistryKeyExists(RegistryKey classesKey, string subKeyName, out string value)
        {
            try
            {
                if (classesKey != null)
                {
                    value = (string)classesKey.GetValue(subKeyName);
                    return true;
                }

                value = string.Empty;
                return false;
            }
            finally
            {
                if (classesKey != null)
                {
                    classesKey.Close();
                }
            }
        }
        /// <summary>
        /// Writes the shell association chain: the extension's default value names the ProgID, the
        /// ProgID's default holds the description, shell\open\command holds the launch command and
        /// DefaultIcon holds the icon. CreateSubKey also opens existing keys, so repeated calls
        /// overwrite in place.
        /// </summary>
        private static void RegisterFileExtension(string fileExtension, string fileType, string fileDescription, string executableFilePath, string iconFilePath)
        {
            using (var classesKey = Registry.CurrentUser.OpenSubKey("Software\\Classes", true))
            {
                using (var fileExtensionKey = classesKey.CreateSubKey(fileExtension))
                {
                    fileExtensionKey.SetValue(null, fileType);
                }

                using (var fileTypeKey = classesKey.CreateSubKey(fileType))
                {
                    fileTypeKey.SetValue(null, fileDescription);

                    using (var shellKey = fileTypeKey.CreateSubKey("shell"))
                    {
                        using (var openKey = shellKey.CreateSubKey("open"))
                        {
                            using (var commandKey = openKey.CreateSubKey("command"))
                            {
                                // %1 becomes the opened file's path and %* any further arguments;
                                // quoting the executable keeps spaces in the base directory
                                // intact.
                                var open = string.Format("\"{0}\" \"%1\" %*", executableFilePath);
                                commandKey.SetValue(null, open);
                            }
                        }
                    }

                    // DefaultIcon is written only for a non-empty path; CheckExtensionLink always
                    // passes one.
                    if (!string.IsNullOrEmpty(iconFilePath))
                    {
                        using (var defaultIconKey = fileTypeKey.CreateSubKey("DefaultIcon"))
                        {
                            var open = string.Format("{0}", iconFilePath);
                            defaultIconKey.SetValue(null, open);
                        }
                    }
                }
            }
        }
    }
}
