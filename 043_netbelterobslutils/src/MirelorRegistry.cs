using System;
using Microsoft.Win32;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// The product's settings in the current user's registry (default key Software\MIRELOR LABS\UxRobotForRPA).
    /// </summary>
    public class MirelorRegistry
    {
        public const string DefaultSubKey = "Software\\MIRELOR LABS\\UxRobotForRPA";

        // Reads and writes take turns: Mono's file-backed registry loses a value one thread reads while another closes the same key.
        private static readonly object registryLock = new object();

        /// <summary>
        /// The value, or defaultValue when the key or the value is missing.
        /// </summary>
        public static object ReadMirelorReg(string name, object defaultValue, string subKey = DefaultSubKey)
        {
            try
            {
                lock (registryLock)
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey))
                {
                    return key == null ? defaultValue : key.GetValue(name, defaultValue);
                }
            }
            catch (Exception e)
            {
                Logger.Info("ReadMirelorReg {0} Exception : {1}", name, e.Message);
                return defaultValue;
            }
        }

        public static void WriteMirelorReg(string name, object value, RegistryValueKind kind = RegistryValueKind.String, string subKey = DefaultSubKey)
        {
            if (kind == RegistryValueKind.DWord && value is bool)
                value = (bool)value ? 1 : 0;

            lock (registryLock)
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(name, value, kind);
            }
        }

        /// <summary>
        /// Opens (creating when missing) a key of the current user for writing.
        /// </summary>
        public static RegistryKey GetRegistryCurrentUser(string subKey)
        {
            return Registry.CurrentUser.CreateSubKey(subKey);
        }

        public static bool IsTestMode
        {
            get { return Convert.ToInt32(ReadMirelorReg("bTestMode", 0)) == 1; }
        }

        public static bool IsNotSaveImage
        {
            get { return Convert.ToInt32(ReadMirelorReg("bNotSaveImage", 0)) == 1; }
        }

        /// <summary>
        /// Page number of the scenario step being collected.
        /// </summary>
        public static int GetPageNum
        {
            get { return Convert.ToInt32(ReadMirelorReg("PageNum", 0)); }
        }

        public static void EnableMirelorProbeBHO(bool enable)
        {
            WriteMirelorReg("bProbeBHO", enable ? 1 : 0, RegistryValueKind.DWord);
        }

        public static void EnableMirelorEditorBHO(bool enable)
        {
            WriteMirelorReg("bEditorBHO", enable ? 1 : 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Drops the DLL list that the browser add-on injects (AppInit value).
        /// </summary>
        public static void DeleteInjectAppDLL()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DefaultSubKey, true))
            {
                if (key != null && key.GetValue("InjectAppDLL") != null)
                    key.DeleteValue("InjectAppDLL");
            }
        }
    }

    /// <summary>
    /// The same settings under their pre-rename name.
    /// </summary>
    public class ArgosRegistry : MirelorRegistry
    {
        public static object ReadArgosReg(string name, object defaultValue, string subKey = DefaultSubKey)
        {
            return ReadMirelorReg(name, defaultValue, subKey);
        }
    }

    /// <summary>
    /// Settings kept encrypted (AESUtil) in the product's registry key.
    /// </summary>
    public class MirelorRegistryEncrypt
    {
        public static object ReadMirelorReg(string name, object defaultValue, string subKey = MirelorRegistry.DefaultSubKey)
        {
            string value = MirelorRegistry.ReadMirelorReg(name, null, subKey) as string;
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            try
            {
                return AESUtil.AESDecrypt256(value);
            }
            catch (Exception e)
            {
                Logger.Info("MirelorRegistryEncrypt {0} Exception : {1}", name, e.Message);
                return defaultValue;
            }
        }

        public static void WriteMirelorReg(string name, object value, RegistryValueKind kind = RegistryValueKind.String, string subKey = MirelorRegistry.DefaultSubKey)
        {
            MirelorRegistry.WriteMirelorReg(name, AESUtil.AESEncrypt256(Convert.ToString(value)), RegistryValueKind.String, subKey);
        }
    }
}
