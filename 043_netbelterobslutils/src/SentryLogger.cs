using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Sends error messages to the error-tracking service of a DSN (https://key@host/project) through
    /// its store API, from a queue on a background thread.
    /// </summary>
    public class SentryLogger
    {
        private readonly Uri storeUri;
        private readonly string publicKey;
        private readonly BlockingCollection<string> queue = new BlockingCollection<string>();

        public SentryLogger(string dsn)
        {
            Uri uri = new Uri(dsn);
            publicKey = uri.UserInfo.Split(':')[0];
            string project = uri.AbsolutePath.Trim('/');
            storeUri = new Uri(string.Format("{0}://{1}/api/{2}/store/", uri.Scheme, uri.Authority, project));
        }

        public void StartSentryLogger()
        {
            Thread thread = new Thread(() =>
            {
                foreach (string message in queue.GetConsumingEnumerable())
                    Send(message);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void EnMessage(string message)
        {
            queue.Add(message);
        }

        private void Send(string message)
        {
            try
            {
                string body = JsonConvert.SerializeObject(new
                {
                    event_id = Guid.NewGuid().ToString("N"),
                    timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss"),
                    level = "error",
                    platform = "csharp",
                    logger = AppDomain.CurrentDomain.FriendlyName,
                    message = message,
                });
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(storeUri);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers["X-Sentry-Auth"] = "Sentry sentry_version=7, sentry_client=mirelor/1.0, sentry_key=" + publicKey;
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream s = request.GetRequestStream())
                    s.Write(data, 0, data.Length);
                request.GetResponse().Close();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("SentryLogger : " + e.Message);
            }
        }
    }
}
