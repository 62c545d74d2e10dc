using System.Net;

namespace net.beltero.bsl.utils
{
    public class WebServiceClientUtils
    {
        /// <summary>
        /// HTTPS calls of this process accept a server certificate only when it passes validation.
        /// </summary>
        public static void SetEnabledSSLValidationFail()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
