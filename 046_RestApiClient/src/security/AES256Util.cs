/*
 * Encrypts and decrypts UTF-8 text with AES-256 in CBC mode with PKCS7 padding, exchanging the
 * ciphertext as Base64. Both directions derive the key the same way: they hash the key string with
 * Sha256Hash and then stretch or cut the hash text to 32 bytes through paddingBytes. Both also use
 * the same fixed ivBytes, so text encrypted by one method decrypts with the other only when the
 * key strings match.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RestApiClient.security
{
    public class AES256Util
    {
        /// <summary>
        /// Fills size/8 bytes by repeating data from its start. For example, data {a,b,c} with size
        /// 64 gives a b c a b c a b, and a 44-byte Base64 hash string with size 256 keeps only its
        /// first 32 bytes. data must be non-empty, since its length is the modulo divisor.
        /// </summary>
        public static byte[] paddingBytes(byte[] data, int size)
        {
            byte[] paddedBytes = new byte[size / 8];
            int multiple = 0;
            for (int i = 0; i < paddedBytes.Length; i++)
            {
                paddedBytes[i] = data[i - multiple * data.Length];

                if ((i + 1) % data.Length == 0)
                    multiple++;
            }
            return paddedBytes;
        }

        private static byte[] ivBytes = { 0, 1, 0, 3, 0x4, 0x4, 0x9, 0x6, 0x2, 0x1, 0x4, 0x0, 0x0, 0x0, 0x0, 0x0 };

        public static string Decrypt256(string Input, string key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            var keyBytes = paddingBytes(Encoding.UTF8.GetBytes(Sha256Hash.getSHA256Base64(key)), 256);
            aes.Key = keyBytes;
            aes.IV = ivBytes;
            var decrypt = aes.CreateDecryptor();
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
                {
                    byte[] xXml = Convert.FromBase64String(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }
                // ToArray runs only after the CryptoStream's using block has ended, because
                // disposing the stream writes the final block. Reading any earlier would lose that
                // block.
                xBuff = ms.ToArray();
            }
            return Encoding.UTF8.GetString(xBuff);
        }

        public static string AESEncrypt256(string Input, string key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            var keyBytes = paddingBytes(Encoding.UTF8.GetBytes(Sha256Hash.getSHA256Base64(key)), 256);
            aes.Key = keyBytes;
            aes.IV = ivBytes;
            var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                {
                    byte[] xXml = Encoding.UTF8.GetBytes(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }

                xBuff = ms.ToArray();
            }

            string Output = System.Convert.ToBase64String(xBuff);
            return Output;
        }
    }
}
