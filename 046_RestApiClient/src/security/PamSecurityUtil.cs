using System;

namespace RestApiClient.security
{
    public class PamSecurityUtil
    {
        /// <summary>
        /// PAM secret 키 생성
        /// </summary>
        /// <param name="authToken"></param>
        /// <param name="seed"></param>
        /// <param name="addSeed"></param>
        /// <returns></returns>
        static private string GetAESKey(string authToken, string seed, string addSeed)
        {
            String clientTempKey = Sha256Hash.getSHA256Base64(authToken + seed + addSeed);
            String clientSaltKey = Sha256Hash.getSHA256Base64(Sha256Hash.getSHA256Base64(seed + addSeed + clientTempKey) + addSeed + seed);

            return Sha256Hash.getSHA256Base64(seed + addSeed + clientSaltKey);
        }

        /// <summary>
        /// PAM secret 서브값 생성
        /// </summary>
        /// <param name="pamId"></param>
        /// <param name="seed"></param>
        /// <param name="addSeed"></param>
        /// <returns></returns>
        static private string GetSubValue(string pamId, string seed, string addSeed)
        {
            String clientTempSub = Sha256Hash.getSHA256Base64(pamId + seed + addSeed);
            String clientSaltSub = Sha256Hash.getSHA256Base64(Sha256Hash.getSHA256Base64(seed + addSeed + clientTempSub) + addSeed + seed);

            return Sha256Hash.getSHA256Base64(addSeed + seed + clientSaltSub);
        }

        /// <summary>
        /// PAM secret 만들기
        /// </summary>
        public static string EncryptSecret(string publicKey, string pamId, string authToken, string seed, string addSeed, string additinalInfoJson)
        {
            // RSA publickey Pam ID 로 decode
            string decPublicKey = AES256Util.Decrypt256(publicKey, pamId);

            // AES Key 생성
            String clientAesKey = GetAESKey(authToken, seed, addSeed);

            return RSAUtil.RSAEncrypt(AES256Util.AESEncrypt256(GetSubValue(pamId, seed, addSeed) + ":::" + additinalInfoJson, clientAesKey), decPublicKey);
        }

        /// <summary>
        /// PAM secret 받은 string 을 client 측에서 Base64 로 decode 한 결과가 string 값
        /// </summary>
        /// <param name="pamPrivateKey"></param>
        /// <param name="pamId"></param>
        /// <param name="authToken"></param>
        /// <param name="seed"></param>
        /// <param name="clientPublicIp"></param>
        /// <param name="encryptText"></param>
        /// <returns></returns>
        public static string DecryptSecret(string pamPrivateKey, string pamId, string authToken, string seed, string clientPublicIp, string encryptText)
        {
            // AES Key 생성
            String clientAesKey = GetAESKey(authToken, seed, clientPublicIp);

            // aesKey 로 암호화한 내용들으 decrypt 하여 이용
            String rsaDecrypted = RSAUtil.RSADecrypt(encryptText, pamPrivateKey);
            String[] decSecret = AES256Util.Decrypt256(rsaDecrypted, clientAesKey).Split(new string[] { ":::" }, StringSplitOptions.None);

            // subvalue 를 검증하여 pam Id 와 request 보낸 client publicIP 를 검증한다.
            if (GetSubValue(pamId, seed, clientPublicIp).Equals(decSecret[0]) == true)
            {
                return decSecret[1];
            }

            return null;
        }
    }
}
