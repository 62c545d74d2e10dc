using System;
using System.Net;

namespace PlugInModule
{
    /// <summary>
    /// WebClient whose requests give up after Timeout milliseconds.
    /// </summary>
    public class TimedWebClient : WebClient
    {
        public int Timeout { get; set; } = 100000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
