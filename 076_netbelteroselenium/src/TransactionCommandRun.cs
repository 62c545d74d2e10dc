using System;
using net.beltero.bsl.utils;

namespace net.beltero.selenium
{
    public class TransactionCommandRun
    {
        /// <summary>The plain text of a value encrypted (and marked) with the scenario's key; the text itself when it is not.</summary>
        public static string GetDescryptText(string text, string hashKey)
        {
            try
            {
                return AESUtil.DecryptStringFromEncryptString(AESUtil.unmarkTheEncryptedPhrase(text), AESUtil.GetSHA256Hash(hashKey), AESUtil.getIV);
            }
            catch (Exception ex)
            {
                Logger.Info("GetDescryptText : {0}", ex.Message);
                return text;
            }
        }
    }
}
