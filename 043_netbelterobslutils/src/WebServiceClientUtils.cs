using System.Net;

namespace net.beltero.bsl.utils
{
    public class WebServiceClientUtils
    {
        /// <summary>
        /// HTTPS calls of this process accept server certificates that fail validation (self-signed
        /// on-premise centers).
        /// </summary>
        public static void SetEnabledSSLValidationFail()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }
    }
}
