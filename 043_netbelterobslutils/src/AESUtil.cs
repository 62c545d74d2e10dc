using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// AES-CBC/PKCS7 with Base64 text (the AES256Util scheme); the product's fixed keys, hashes and the
    /// mark of encrypted values.
    /// </summary>
    public class AESUtil
    {
        private const string KEY_PHRASE = "CHANGE_ME_AES256_KEY_32_CHARS___";
        private const string ACCOUNT_IV_PHRASE = "CHANGE_ME_ACC_IV";
        private const string PASSWORD_PHRASE = "CHANGE_ME_EBOT_PASSWORD";
        private const string PASSWORD_PHRASE2 = "CHANGE_ME_OFB_PASSWORD";
        private const string ENCRYPTED_MARK = "{{ENC}}";
        /// <summary>
        /// First bytes of a file written by fileEncrypt.
        /// </summary>
        private static readonly byte[] FILE_HEADER = Encoding.ASCII.GetBytes("MRENC1");

        public static byte[] getKey => Encoding.UTF8.GetBytes(KEY_PHRASE);
        public static byte[] getIV => Encoding.UTF8.GetBytes(KEY_PHRASE.Substring(0, 16));
        public static byte[] getIVFOrAccount => Encoding.UTF8.GetBytes(ACCOUNT_IV_PHRASE);
        public static string getPasswordKey => PASSWORD_PHRASE;
        public static string getPasswordKey2 => PASSWORD_PHRASE2;

        public static byte[] GetSHA256Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }

        /// <summary>
        /// Lower-case hex of the SHA-256 of the UTF-8 text (64 characters).
        /// </summary>
        public static string GetSHA256HashString(string text)
        {
            return BitConverter.ToString(GetSHA256Hash(text)).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] Transform(byte[] data, byte[] key, byte[] iv, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform t = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    return t.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        public static string plainTextToEncryptString(string plainText, byte[] key, byte[] iv)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(plainText), key, iv, true));
        }

        public static string DecryptStringFromEncryptString(string encryptText, byte[] key, byte[] iv)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(encryptText), key, iv, false));
        }

        /// <summary>
        /// Encrypts with the product's fixed key.
        /// </summary>
        public static string AESEncrypt256(string plainText)
        {
            return new AES256Util(KEY_PHRASE).AESEncrypt256(plainText);
        }

        public static string AESDecrypt256(string encryptText)
        {
            return new AES256Util(KEY_PHRASE).AESDecrypt256(encryptText);
        }

        public static string markTheEncryptedPhrase(string encryptText)
        {
            return ENCRYPTED_MARK + encryptText;
        }

        public static string unmarkTheEncryptedPhrase(string markedText)
        {
            return IsEncryptedPhrase(markedText) ? markedText.Substring(ENCRYPTED_MARK.Length) : markedText;
        }

        public static bool IsEncryptedPhrase(string text)
        {
            return text != null && text.StartsWith(ENCRYPTED_MARK);
        }

        public static bool IsEncryptedFile(string filePath)
        {
            byte[] head = new byte[FILE_HEADER.Length];
            using (FileStream fs = File.OpenRead(filePath))
            {
                if (fs.Read(head, 0, head.Length) != head.Length)
                    return false;
            }
            return Convert.ToBase64String(head) == Convert.ToBase64String(FILE_HEADER);
        }

        /// <summary>
        /// Decrypts a file written with the header mark: key = SHA-256 of the password, IV = the 16
        /// bytes after the header (or iv when given).
        /// </summary>
        public static void fileDecrypt(string inFile, string outFile, string password, byte[] iv)
        {
            byte[] data = File.ReadAllBytes(inFile);
            int start = FILE_HEADER.Length;
            if (iv == null)
            {
                iv = new byte[16];
                Array.Copy(data, start, iv, 0, 16);
                start += 16;
            }
            byte[] body = new byte[data.Length - start];
            Array.Copy(data, start, body, 0, body.Length);
            File.WriteAllBytes(outFile, Transform(body, GetSHA256Hash(password), iv, false));
        }
    }

    /// <summary>
    /// AES-CBC/PKCS7 with one key given at construction: key bytes = UTF-8 of the key, IV = the same 16
    /// bytes, Base64 text.
    /// </summary>
    public class AES256Util
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public AES256Util(string key)
        {
            this.key = Encoding.UTF8.GetBytes(key);
            iv = new byte[16];
            Array.Copy(this.key, iv, Math.Min(16, this.key.Length));
        }

        public string AESEncrypt256(string plainText)
        {
            return AESUtil.plainTextToEncryptString(plainText, key, iv);
        }

        public string AESDecrypt256(string encryptText)
        {
            return AESUtil.DecryptStringFromEncryptString(encryptText, key, iv);
        }
    }
}
