using System;
using System.Security.Cryptography;
using System.Text;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// The PAM key (the machine's id at the center), kept encrypted in the product's registry key. The
    /// manager gets its copy handed over at start-up (PamKeyForManager).
    /// </summary>
    public class PamKeyManager
    {
        private const string PAM_KEY_NAME = "pamKey";
        /// <summary>
        /// Where earlier versions kept the key in plain text.
        /// </summary>
        private const string OLD_PAM_KEY_NAME = "PamKey";

        public static string PamKeyForManager { get; set; } = "";

        public static string GetPamKey
        {
            get { return (string)MirelorRegistryEncrypt.ReadMirelorReg(PAM_KEY_NAME, ""); }
        }

        public static string SetPamKey
        {
            set { MirelorRegistryEncrypt.WriteMirelorReg(PAM_KEY_NAME, value ?? ""); }
        }

        /// <summary>
        /// A key left in plain text by an earlier version is moved into the encrypted value.
        /// </summary>
        public static void CheckOldKeyUsed()
        {
            string oldKey = MirelorRegistry.ReadMirelorReg(OLD_PAM_KEY_NAME, "") as string;
            if (string.IsNullOrEmpty(oldKey))
                return;
            if (string.IsNullOrEmpty(GetPamKey))
                SetPamKey = oldKey;
            using (var key = MirelorRegistry.GetRegistryCurrentUser(MirelorRegistry.DefaultSubKey))
            {
                key.DeleteValue(OLD_PAM_KEY_NAME, false);
            }
            Logger.Info("CheckOldKeyUsed : the old PAM key was moved");
        }

        /// <summary>
        /// A random key of upper-case letters and digits.
        /// </summary>
        public static string GetNewKey(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            byte[] random = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            StringBuilder sb = new StringBuilder(length);
            foreach (byte b in random)
                sb.Append(chars[b % chars.Length]);
            return sb.ToString();
        }
    }
}
