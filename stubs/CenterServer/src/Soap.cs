// Stand-in for the center's SOAP 1.1 services (document/literal, Axis2 style). A request is dispatched on its SOAPAction
// "urn:<method>" to the method of the same name on the service's implementation, and (de)serialised with the client
// proxy's own types through XmlSerializer member mappings, as SoapHttpClientProtocol does on the client side (ref parameters are answered as out ones).
// AppScenarioEditorService (the launcher's login and update check) answers from the data folder:
//   accounts.json                 {"user":"password", ...}   getLoginUserInfo checks the MD5 of the password against it
//   bundles/<bundle_name>.json    bundle_info                getLastestBundleInfo
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using AppScenarioInfoClientService.ScenarioEditorService;

namespace CenterServer
{
    /// <summary>An answer written as it is (not as JSON): SOAP envelopes and faults.</summary>
    class RawAnswer
    {
        public int Status = 200;
        public string ContentType = "text/xml; charset=utf-8";
        public byte[] Body;
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public void Write(HttpListenerContext context)
        {
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, Status);
            foreach (var header in Headers) context.Response.Headers[header.Key] = header.Value;
            context.Response.StatusCode = Status;
            context.Response.ContentType = ContentType;
            context.Response.OutputStream.Write(Body, 0, Body.Length);
            context.Response.Close();
        }
    }

    static partial class Program
    {
        const string SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Headers the running SOAP method adds to its answer.</summary>
        static Dictionary<string, string> SoapHeaders;

        /// <summary>Serves the proxy's methods at /services/&lt;endpoint&gt; from the same-named static methods of impl.</summary>
        static void AddSoapService(string endpoint, Type proxy, Type impl)
        {
            Routes["POST /services/" + endpoint] = r => SoapCall(r, proxy, impl);
        }

        static object SoapCall(Request r, Type proxy, Type impl)
        {
            string action = (r.Context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            SoapHeaders = new Dictionary<string, string>();
            var answer = new RawAnswer { Headers = SoapHeaders };
            try
            {
                var method = proxy.GetMethods().FirstOrDefault(m => m.GetCustomAttribute<SoapDocumentMethodAttribute>()?.Action == action);
                var target = method == null ? null : impl.GetMethod(method.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (target == null) throw new Exception("Operation not supported: " + action);
                var soap = method.GetCustomAttribute<SoapDocumentMethodAttribute>();
                var parameters = method.GetParameters();
                var importer = new XmlReflectionImporter();
                var inMap = importer.ImportMembersMapping(string.IsNullOrEmpty(soap.RequestElementName) ? method.Name : soap.RequestElementName, soap.RequestNamespace,
                    parameters.Where(p => !p.ParameterType.IsByRef).Select(Member).ToArray(), true);
                var outMembers = parameters.Where(p => p.ParameterType.IsByRef).Select(Member).ToList();
                if (method.ReturnType != typeof(void))
                    outMembers.Insert(0, new XmlReflectionMember { MemberName = "return", MemberType = method.ReturnType, XmlAttributes = new XmlAttributes(method.ReturnTypeCustomAttributes) });
                var outMap = importer.ImportMembersMapping(string.IsNullOrEmpty(soap.ResponseElementName) ? method.Name + "Response" : soap.ResponseElementName, soap.ResponseNamespace, outMembers.ToArray(), true);
                var serializers = XmlSerializer.FromMappings(new[] { inMap, outMap });

                var reader = XmlReader.Create(new MemoryStream(r.Body));
                reader.ReadToFollowing("Body", SoapEnv);
                reader.ReadStartElement();
                reader.MoveToContent();
                var inValues = (object[])serializers[0].Deserialize(reader);
                var args = new object[parameters.Length];
                for (int i = 0, k = 0; i < parameters.Length; i++)
                    if (!parameters[i].ParameterType.IsByRef) args[i] = inValues[k++];
                object result = target.Invoke(null, args);
                var outValues = (method.ReturnType != typeof(void) ? new[] { result } : new object[0])
                    .Concat(parameters.Select((p, i) => p.ParameterType.IsByRef ? args[i] : null).Where((v, i) => parameters[i].ParameterType.IsByRef)).ToArray();
                answer.Body = Envelope(w => serializers[1].Serialize(w, outValues));
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException) e = e.InnerException;
                answer.Status = 500;
                answer.Body = Envelope(w =>
                {
                    w.WriteStartElement("soapenv", "Fault", SoapEnv);
                    w.WriteElementString("faultcode", "soapenv:Server");
                    w.WriteElementString("faultstring", e.Message);
                    w.WriteEndElement();
                });
            }
            return answer;
        }

        static XmlReflectionMember Member(ParameterInfo p) =>
            new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType, XmlAttributes = new XmlAttributes(p) };

        static byte[] Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soapenv", "Envelope", SoapEnv);
                w.WriteStartElement("soapenv", "Body", SoapEnv);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        static void AddAppScenarioEditorService() =>
            AddSoapService("AppScenarioEditorService.AppScenarioEditorServiceHttpSoap11Endpoint", typeof(AppScenarioEditorService), typeof(AppScenarioEditorSoap));

        /// <summary>The AppScenarioEditorService methods the launcher calls.</summary>
        static class AppScenarioEditorSoap
        {
            /// <summary>The user when password is the MD5 (hex) of the account's password, else nil. The access token it
            /// carries is one the REST API accepts; its expiry goes in the x-argos-res-expired header (ms since 1970).</summary>
            static LoginUserInfo getLoginUserInfo(string userid, string password)
            {
                var accounts = Load<Dictionary<string, string>>("accounts.json") ?? new Dictionary<string, string>();
                if (userid == null || !accounts.TryGetValue(userid, out var stored) ||
                    !string.Equals(password, Md5Hex(stored), StringComparison.OrdinalIgnoreCase))
                    return null;
                var token = new Token { user = userid, expires = DateTime.UtcNow.AddHours(1) };
                string accessToken = Guid.NewGuid().ToString("N");
                AccessTokens[accessToken] = token;
                SoapHeaders["x-argos-res-expired"] = ((long)(token.expires - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
                return new LoginUserInfo { userId = userid, tokenKey = Guid.NewGuid().ToString("N"), accessToken = accessToken, ttlTime = 3600, ttlTimeSpecified = true };
            }

            static bundle_info getLastestBundleInfo(string bundle_name) => Load<bundle_info>("bundles", bundle_name + ".json");

            static string Md5Hex(string text) =>
                string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
        }
    }
}
