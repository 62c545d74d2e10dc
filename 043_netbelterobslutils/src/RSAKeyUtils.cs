using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace net.beltero.bsl.utils
{
    public class RSAKeyUtils
    {
        /// <summary>
        /// Decrypts Base64 RSA (PKCS#1 v1.5) text, block by block, with the private key in .NET XML form;
        /// the result is UTF-8 text.
        /// </summary>
        public static string DecryptByPrivateKey(string encryptedBase64, string privateKeyXml)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKeyXml);
                byte[] data = Convert.FromBase64String(encryptedBase64);
                int block = rsa.KeySize / 8;
                using (var plain = new MemoryStream())
                {
                    for (int offset = 0; offset < data.Length; offset += block)
                    {
                        byte[] part = new byte[Math.Min(block, data.Length - offset)];
                        Array.Copy(data, offset, part, 0, part.Length);
                        byte[] decrypted = rsa.Decrypt(part, false);
                        plain.Write(decrypted, 0, decrypted.Length);
                    }
                    return Encoding.UTF8.GetString(plain.ToArray());
                }
            }
        }
    }
}
