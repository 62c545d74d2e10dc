/*
 * Keeps per-user file associations for the .ebot and .ofb extensions under HKCU\Software\Classes.
 * They point at an executable derived from the running one and at an icon in the application base
 * directory. CheckExtensionLink runs the same sequence for each extension: it ensures the
 * extension key exists and reads the open command and DefaultIcon values. It rewrites the whole
 * association through RegisterFileExtension when the command key is missing or either value
 * differs from what it expects. CheckRegistryKeyExists closes the key it is given, so callers pass
 * a freshly opened key inline.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
    public class ExtensionLink
    {
        /// <summary>
        /// Icon file name, joined to AppDomain.CurrentDomain.BaseDirectory; the expected
        /// DefaultIcon value is that plain path with no icon index.
        /// </summary>
        public const string iconFIleName = "PAM-icon.ico";
        public static void CheckExtensionLink()
        {
            
            string keyValue = string.Empty;
            // Every occurrence of "Tray" in the running executable's path is replaced, so
            // C:\App\Tray.exe becomes C:\App\Agent.V3.exe, and the associations launch that file.
            string appPath = Application.ExecutablePath.Replace("Tray", "Agent.V3");

            // .ebot 확장자
            CheckEbotRegist();

            // The command key is opened read-only and closed by CheckRegistryKeyExists; keyValue
            // receives its default value for the comparison in the else branch.
            if (!CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                @"Software\Classes\ArgosPAM.ebot\shell\open\command", false), null, out keyValue))
            {
                //키가 없다면
                RegisterFileExtension(".ebot", "ArgosPAM.ebot", "ebot File(.ebot)", appPath,
                    AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
            }
            else
            {
                string iconKeyValue = string.Empty;
                // A missing DefaultIcon key leaves iconKeyValue empty, which never equals the
                // expected path, so the association is rewritten.
                CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"Software\Classes\ArgosPAM.ebot\DefaultIcon", false), null, out iconKeyValue);

                //키가 있지만 값이 잘못되어 있다면 바꿔줌
                if (keyValue != string.Format("\"{0}\" \"%1\" %*", appPath)
                    || iconKeyValue != AppDomain.CurrentDomain.BaseDirectory + iconFIleName)
                {
                    RegisterFileExtension(".ebot", "ArgosPAM.ebot", "ebot File(.ebot)", appPath,
                        AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
                }
            }

            // .ofb 확장자
            CheckOfbRegist();

            // Same check and repair as for .ebot, for the .ofb type key; keyValue is reused and
            // overwritten here.
            if (!CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                @"Software\Classes\ArgosPAM.ofb\shell\open\command", false), null, out keyValue))
            {
                //키가 없다면
                RegisterFileExtension(".ofb", "ArgosPAM.ofb", "ofb File(.ofb)", appPath,
                    AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
            }
            else
            {
                string iconKeyValue = string.Empty;
                CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"Software\Classes\ArgosPAM.ofb\DefaultIcon", false), null, out iconKeyValue);

                //키가 있지만 값이 잘못되어 있다면 바꿔줌
                if (keyValue != string.Format("\"{0}\" \"%1\" %*", appPath)
                    || iconKeyValue != AppDomain.CurrentDomain.BaseDirectory + iconFIleName)
                {
                    RegisterFileExtension(".ofb", "ArgosPAM.ofb", "ofb File(.ofb)", appPath,
                        AppDomain.CurrentDomain.BaseDirectory + iconFIleName);
                }
            }
        }
        /// <summary>
        /// Returns false only when classesKey is null, meaning the key did not open, and then sets
        /// value to empty. Otherwise it reads the value named subKeyName, where null selects the
        /// key's default value. It returns true even when that value is unset, leaving value null.
        /// The key is closed in the finally block in every case.
        /// </summary>
        private static bool CheckRegistryKeyExists(RegistryKey classesKey, String subKeyName, out string value)
        {
            try
            {
                if (classesKey == null)
                {
                    value = string.Empty;
                    return false;
                }
                value = (string)classesKey.GetValue(subKeyName);
                return true;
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
        /// Writes the extension's default value (the type name), the type description, the shell
        /// open command and, when iconFilePath is non-empty, DefaultIcon. CreateSubKey opens keys
        /// that already exist, so a rerun overwrites values in place.
        /// </summary>
        private static void RegisterFileExtension(string fileExtension, string fileType, string fileDescription, string executableFilePath, string iconFilePath)
        {
            using (RegistryKey classesKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
            {
                using (RegistryKey extensionKey = classesKey.CreateSubKey(fileExtension))
                {
                    extensionKey.SetValue(null, fileType);
                }

                using (RegistryKey typeKey = classesKey.CreateSubKey(fileType))
                {
                    typeKey.SetValue(null, fileDescription);

                    using (RegistryKey shellKey = typeKey.CreateSubKey("shell"))
                    {
                        using (RegistryKey openKey = shellKey.CreateSubKey("open"))
                        {
                            using (RegistryKey commandKey = openKey.CreateSubKey("command"))
                            {
                                // Quoted executable, then the opened file as "%1", then %* for any
                                // further shell arguments, e.g. "C:\App\Agent.V3.exe" "%1" %*.
                                string commandValue = string.Format("\"{0}\" \"%1\" %*", executableFilePath);
                                commandKey.SetValue(null, commandValue);

                                Logger.Info("========================================================= RegisterFileExtension");
                            }
                        }
                    }

                    if (!String.IsNullOrEmpty(iconFilePath))
                    {
                        using (RegistryKey iconKey = typeKey.CreateSubKey("DefaultIcon"))
                        {
                            string iconValue = string.Format("{0}", iconFilePath);
                            iconKey.SetValue(null, iconValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only creates the .ebot extension key when it is missing; an existing key that points at
        /// another type is left as it is.
        /// </summary>
        private static void CheckEbotRegist()
        {
            string keyValue = string.Empty;

            if (!CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\.ebot", false), null, out keyValue))
            {
                string fileExtension = ".ebot";
                string fileType = "ArgosPAM.ebot";

                using (RegistryKey classesKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
                {
                    using (RegistryKey extensionKey = classesKey.CreateSubKey(fileExtension))
                    {
                        extensionKey.SetValue(null, fileType);
                    }
                }
            }
        }

        /// <summary>
        /// Same as CheckEbotRegist, for the .ofb extension.
        /// </summary>
        private static void CheckOfbRegist()
        {
            string keyValue = string.Empty;

            if (!CheckRegistryKeyExists(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\.ofb", false), null, out keyValue))
            {
                string fileExtension = ".ofb";
                string fileType = "ArgosPAM.ofb";

                using (RegistryKey classesKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
                {
                    using (RegistryKey extensionKey = classesKey.CreateSubKey(fileExtension))
                    {
                        extensionKey.SetValue(null, fileType);
                    }
                }
            }
        }
    }
}
