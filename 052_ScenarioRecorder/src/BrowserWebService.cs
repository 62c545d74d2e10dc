/*
 * Runs two local HTTP endpoints for a scenario recorder. A self-hosted Web API server on localhost
 * routes every request through FileHandler, which logs GET paths, logs POST bodies and, for
 * /AddHtmlAction, parses the body into an ActionValue and passes it to an IPC client. Each request
 * that FileHandler handles gets a plain-text response. A WCF ServiceHost with a small echo
 * contract is opened at /AgentWeb. Start opens both hosts and Stop closes them; static properties
 * on BrowserWebService carry flags and a file path between the handler and other code.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Net.Http;
using System.Net.Http.Headers;

using System.Web.Http.SelfHost;
using System.Web.Http;
using System.Threading;

using System.IO;
using RemoteObject;

using net.beltero.bsl.utils;


namespace ScenarioRecorder
{
    /// <summary>
    /// The attributes map each operation to HTTP GET or POST and set JSON as the response format
    /// for the echo calls.
    /// </summary>
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        [WebGet]
        string HelloWorld();

        [OperationContract]
        [WebInvoke(Method = "GET",                   
                   BodyStyle = WebMessageBodyStyle.WrappedRequest,
                   ResponseFormat = WebMessageFormat.Json)]
        string EchoWithGet(string s);

        [OperationContract]
        [WebInvoke(Method = "POST",
                   RequestFormat = WebMessageFormat.Json,
                   ResponseFormat = WebMessageFormat.Json)]
        string EchoWithPost(string s);
    }
    /// <summary>
    /// Each echo adds a prefix to its input, so "abc" comes back as "You said abc".
    /// </summary>
    public class Service : IService
    {
        private static int ID = 0;

        public string HelloWorld()
        {            
            return "Hello World12312321";
        }

        public string EchoWithGet(string s)
        {
            return "You said " + s;
        }

        public string EchoWithPost(string s)
        {
            return "You said " + s;
        }
    }


    public class BrowserWebService
    {
        ServiceHost m_serviceHost;

        /// <summary>
        /// Port for the ServiceHost base address; FileHostPort is used for the self-host
        /// configuration.
        /// </summary>
        const int serviceHostPort = 20000;
        const int FileHostPort = 20000;

        HttpSelfHostServer httpServer;

        public static bool SendCommandResult
        { get; set; }

        /// <summary>
        /// FileHandler polls this flag while it waits for a command.
        /// </summary>
        public static bool IsDoneCommand
        { get; set; }

        public static string scriptResult
        { get; set; }
        /// <summary>
        /// SaveHtmlSource appends HTML to this file; a null or empty path turns writing off.
        /// </summary>
        public static string chromeHtmlSoucreFilePath
        { get; set; }

        public BrowserWebService()
        {

        }


        public  void Start()
        {
            var config = new HttpSelfHostConfiguration(string.Format("http://localhost:{0}", FileHostPort));

            // The handler sits in the message pipeline, so it sees each request before any
            // routing.
            config.MessageHandlers.Add(new FileHandler());
            // 20971520 is 20 × 1024 × 1024 bytes, the largest body the server accepts, for example
            // a big POSTed JSON action.
            config.MaxBufferSize = 20971520; // 20M
            config.MaxReceivedMessageSize = 20971520; // 20M

            httpServer = new HttpSelfHostServer(config);
            // Wait blocks until the listener is open, so an open failure is thrown here as an
            // AggregateException and the ServiceHost is not started.
            httpServer.OpenAsync().Wait();

            Logger.Info("HTTP Properties : \n{0} \n/{1} \n/ {2} \n/ {3} \n/ {4}", config.BaseAddress, config.VirtualPathRoot, config.Properties, config.Routes.Count,
                config.Services);


            Uri baseAddress = new Uri(string.Format("http://127.0.0.1:{0}/AgentWeb", serviceHostPort));

            m_serviceHost = new ServiceHost(typeof(Service), baseAddress);
            // The handler is attached before Open, so a fault during opening is also logged.
            m_serviceHost.Faulted += ServiceFaulted;
            m_serviceHost.Open();
            string strAdress = "";
            // Joins every base address into one space-separated string for the log.
            foreach (Uri item in m_serviceHost.BaseAddresses)
            {
                strAdress += " " + item.AbsoluteUri;
            }
            Logger.Info(string.Format("listening at {0}", strAdress));
        }

        void ServiceFaulted(object sender, EventArgs e)
        {
            Logger.Info(string.Format("/// has faulted, notify administrators of this problem"));
        }

        public void Stop()
        {
            // The null checks let Stop run before Start. CloseAsync is started but not awaited.
            if (httpServer != null)
            {
                httpServer.CloseAsync();
            }


            if (m_serviceHost != null)
            {
                m_serviceHost.Close();

                Logger.Info(string.Format("WebServer stopped"));
            }
            // Clearing the field makes a second Stop skip the ServiceHost.
            m_serviceHost = null;

        }

        public class FileHandler : DelegatingHandler
        {
            private enum K_CommandState
            {
                NONE,
                START,
                END
            }

            /// <summary>
            /// The handler is registered once, so all requests share this client and the fields
            /// below.
            /// </summary>
            ArgosIpcClient aic = new ArgosIpcClient();

            bool BChromeCommandStart = false;

            string beforeCommand = String.Empty;
            K_CommandState bCommandDone = K_CommandState.NONE;
            string globalStartTimeStamp;
            /// <summary>
            /// GET, POST and PUT are answered here and never reach the inner handler. Any other
            /// method is passed down the pipeline. The response body is sendData.
            /// </summary>
            protected override System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            { 
               // If we don't handle a request, just let it pass through To the inner handler
                string sendData = string.Empty;

                switch (request.Method.Method)
                {
                    case "GET":
                        Console.WriteLine("get => {0}", request.RequestUri.AbsolutePath);
                        break;
                    case "POST":
                        Console.WriteLine("post");
                        // .Result blocks this thread until the whole body has been read.
                        string message = request.Content.ReadAsStringAsync().Result;
                        Console.WriteLine("post => {0}", message);
                        // The match is exact and case-sensitive on the path alone, so a query
                        // string does not affect it.
                        if (request.RequestUri.AbsolutePath.Equals("/AddHtmlAction"))
                        {
                            RemoteObject.ActionValue action = RemoteObject.ActionValue.jsonToActionValue(message);
                            // If the JSON does not yield an ActionValue, the action is dropped and
                            // the request is still answered.
                            if (action != null)
                            {
                                aic.addHTMLActionData(action);
                            }
                        }
                        break;
                    case "PUT":
                        break;
                    default:
                        // 쓰지 않는 Message 경우
                        return base.SendAsync(request, cancellationToken);
                }
                if (sendData.Equals("NO_COMMAND"))
                {
                    // Sleep(0) gives up the time slice on each pass until another thread sets
                    // IsDoneCommand.
                    while (BrowserWebService.IsDoneCommand == false)
                    {
                        Thread.Sleep(0);
                    }
                }

                return System.Threading.Tasks.Task<HttpResponseMessage>.Factory.StartNew(() =>
                {
                    // No status is set, so the response goes out as 200 OK.
                    return new HttpResponseMessage()
                    {
                        Content = new StringContent(sendData),
                        RequestMessage = request
                    };

                });
            }
            /// <summary>
            /// The stream is rewound to 0 so that readers start at the first byte. The writer is
            /// left open, because disposing it would also close the stream.
            /// </summary>
            public Stream StringToStream(string s)
            {
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(s);
                writer.Flush();
                stream.Position = 0;
                return stream;
            }

            /// <summary>
            /// The text plus a newline is appended to the file. Any exception is logged instead of
            /// thrown, and finally closes the writer whether the write worked or not.
            /// </summary>
            private void SaveHtmlSource(ref string html)
            {
                if (string.IsNullOrEmpty(BrowserWebService.chromeHtmlSoucreFilePath) == false)
                {
                    StreamWriter sw = null;
                    try
                    {
                        sw = File.AppendText(BrowserWebService.chromeHtmlSoucreFilePath);
                        sw.WriteLine(html);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Chrome SaveHtmlSource Exception !! :{0}", ex.ToString());
                    }
                    finally
                    {
                        if (sw != null)
                            sw.Close();
                    }
                }
            }
        }
    }
}
