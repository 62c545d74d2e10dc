// Stand-in for System.Web.Http.SelfHost (Microsoft.AspNet.WebApi.SelfHost, not served by any registry): the members
// 052 ScenarioRecorder calls. The server listens with HttpListener on every host name of the configured port (so that
// a WCF ServiceHost on the same port can share it, as with http.sys) and answers each request through Web API's own
// HttpServer pipeline, i.e. the configuration's MessageHandlers.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.SelfHost
{
    public class HttpSelfHostConfiguration : HttpConfiguration
    {
        public HttpSelfHostConfiguration(string baseAddress) : base(new HttpRouteCollection(new Uri(baseAddress).AbsolutePath))
        {
            BaseAddress = new Uri(baseAddress);
        }

        public Uri BaseAddress { get; }
        public long MaxBufferSize { get; set; } = 65536;
        public long MaxReceivedMessageSize { get; set; } = 65536;
    }

    public class HttpSelfHostServer : HttpServer
    {
        private readonly HttpSelfHostConfiguration config;
        private HttpListener listener;

        public HttpSelfHostServer(HttpSelfHostConfiguration configuration) : base(configuration)
        {
            config = configuration;
        }

        public Task OpenAsync()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + config.BaseAddress.Port + config.BaseAddress.AbsolutePath.TrimEnd('/') + "/");
            listener.Start();
            Task.Run(() => Listen(listener));
            return Task.FromResult(0);
        }

        public Task CloseAsync()
        {
            listener?.Close();
            return Task.FromResult(0);
        }

        private async Task Listen(HttpListener running)
        {
            var invoker = new HttpMessageInvoker(this, false);
            while (running.IsListening)
            {
                HttpListenerContext context;
                try { context = await running.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Answer(invoker, context));
            }
        }

        private async Task Answer(HttpMessageInvoker invoker, HttpListenerContext context)
        {
            var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url);
            if (context.Request.HasEntityBody)
            {
                var body = new System.IO.MemoryStream();
                context.Request.InputStream.CopyTo(body);
                if (body.Length > config.MaxReceivedMessageSize) { context.Response.StatusCode = 413; context.Response.Close(); return; }
                request.Content = new ByteArrayContent(body.ToArray());
                if (context.Request.ContentType != null) request.Content.Headers.TryAddWithoutValidation("Content-Type", context.Request.ContentType);
            }
            foreach (string name in context.Request.Headers.AllKeys)
                request.Headers.TryAddWithoutValidation(name, context.Request.Headers.GetValues(name));
            try
            {
                HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None);
                context.Response.StatusCode = (int)response.StatusCode;
                if (response.Content != null)
                {
                    byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                    if (response.Content.Headers.ContentType != null) context.Response.ContentType = response.Content.Headers.ContentType.ToString();
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }
}
