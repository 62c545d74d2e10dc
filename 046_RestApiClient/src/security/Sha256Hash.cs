using System;
using System.Text;
using System.Security.Cryptography;

namespace RestApiClient.security
{
    public class Sha256Hash
    {
        /// <summary>
        /// SHA-256 hash를 리턴한다
        /// </summary>
        /// <param name="data"> hash할 data</param>
        /// <returns>hash result</returns>
        public static string getSHA256Base64(string data)
        {
            return System.Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(data)));
        }
    }
}
