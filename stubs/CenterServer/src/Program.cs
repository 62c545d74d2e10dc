// Stand-in for the center server the PAM talks to (the vendor's server is not available here).
// CenterServer.exe <port> <dataFolder> listens on http://127.0.0.1:<port>/ and serves the manager REST API under
// /api/PAM/ and its OAuth token under /oauth2/ (ServerInfo.ApiHost http://127.0.0.1:<port>, PAMServiceHost /api/PAM,
// oauthHost /oauth2). It keeps what it is sent in the data folder and answers from it:
//   accounts.json               {"user":"password", ...}             (given)
//   bots/<botId>.json           TaskResponse.BotInfo                   (given)
//   schedules/<pamId>.json      TaskListResponse.TaskListData          (given; botInfoList is filled from bots/)
//   pams/<pamId>.json           registration: users, auth key, key pair
//   pams/<pamId>.state.json     last TaskListRequest (PAM state, bot versions)
//   reports/<taskReportId>.json ReportRequest
//   files/<taskReportId>/<fileName>  uploaded files
// Other services (SOAP on SOAPAction "urn:<method>", reports, plug-ins, files) are added to Routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using RestApiClient.security;
using static RestApiClient.ManagerRequestData;
using static RestApiClient.ManagerResponseData;

namespace CenterServer
{
    class ApiError : Exception
    {
        public readonly int Status;
        public readonly string Error;
        public readonly object Data;
        public ApiError(int status, string error, string message, object data = null) : base(message) { Status = status; Error = error; Data = data; }
    }

    class PamRecord
    {
        public string pamId, nickname, authKey, encPublicKeyBase64, privateKeyBase64;
        public List<string> users = new List<string>();
    }

    class Token { public string user, pamId; public DateTime expires; }

    class Request
    {
        public HttpListenerContext Context;
        public byte[] Body;
        public string Text => Encoding.UTF8.GetString(Body);
        public string RemoteIp => Context.Request.RemoteEndPoint.Address.ToString();
        public string Param(string name) => Context.Request.QueryString[name] ?? Form(name);
        public T Json<T>() => JsonConvert.DeserializeObject<T>(Text);

        private string Form(string name)
        {
            if (Context.Request.ContentType == null || !Context.Request.ContentType.StartsWith("application/x-www-form-urlencoded")) return null;
            foreach (var pair in Text.Split('&').Select(p => p.Split(new[] { '=' }, 2)))
                if (Uri.UnescapeDataString(pair[0]) == name) return Uri.UnescapeDataString(pair[1].Replace('+', ' '));
            return null;
        }

        /// <summary>Parts of a multipart/form-data body by name.</summary>
        public Dictionary<string, byte[]> Parts()
        {
            var boundary = Encoding.ASCII.GetBytes("--" + Regex.Match(Context.Request.ContentType, "boundary=\"?([^\";]+)").Groups[1].Value);
            var parts = new Dictionary<string, byte[]>();
            for (int pos = IndexOf(Body, boundary, 0), next; pos >= 0; pos = next)
            {
                next = IndexOf(Body, boundary, pos + boundary.Length);
                int headerEnd = IndexOf(Body, Encoding.ASCII.GetBytes("\r\n\r\n"), pos);
                if (next < 0 || headerEnd < 0 || headerEnd > next) break;
                string headers = Encoding.UTF8.GetString(Body, pos, headerEnd - pos);
                var part = new byte[next - 2 - headerEnd - 4];
                Array.Copy(Body, headerEnd + 4, part, 0, part.Length);
                parts[Regex.Match(headers, "name=\"?([^\";\r\n]+)").Groups[1].Value] = part;
            }
            return parts;
        }

        private static int IndexOf(byte[] data, byte[] find, int start)
        {
            for (int i = start; i <= data.Length - find.Length; i++)
            {
                int j = 0;
                while (j < find.Length && data[i + j] == find[j]) j++;
                if (j == find.Length) return i;
            }
            return -1;
        }
    }

    static partial class Program
    {
        static string DataDir;
        static readonly Dictionary<string, Token> AccessTokens = new Dictionary<string, Token>();
        static readonly Dictionary<string, Token> RefreshTokens = new Dictionary<string, Token>();
        static readonly HashSet<string> Logins = new HashSet<string>();
        static readonly Dictionary<string, int> FailedLogins = new Dictionary<string, int>();

        static readonly Dictionary<string, Func<Request, object>> Routes = new Dictionary<string, Func<Request, object>>
        {
            ["POST /oauth2/token"] = OauthToken,
            ["GET /api/PAM/time"] = r => new CommonResponse { status = 200, data = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds },
            ["GET /api/PAM/ip"] = r => new CommonResponse { status = 200, data = r.RemoteIp },
            ["POST /api/PAM/pam/regist"] = RegistPam,
            ["GET /api/PAM/pam/regStatus"] = RegStatus,
            ["POST /api/PAM/pam/authkey/validate"] = ValidateAuthKey,
            ["POST /api/PAM/task/list"] = TaskList,
            ["POST /api/PAM/task"] = Task,
            ["POST /api/PAM/report"] = Report,
            ["POST /api/PAM/file/upload"] = FileUpload,
        };

        static void Main(string[] args)
        {
            DataDir = Path.GetFullPath(args.Length > 1 ? args[1] : "center-data");
            AddEasyOcrRoutes();
            AddAppScenarioEditorService();
            AddReports();
            AddQmsServices();
            AddPlugins();
            AddScenarios();
            AddPluginPurchases();
            AddLoginPage();
            AddEditorServices();
            AddSiteVariables();
            Directory.CreateDirectory(DataDir);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("CenterServer listening on http://127.0.0.1:{0}/ data {1}", args[0], DataDir);
            while (true)
                Serve(listener.GetContext());
        }

        static void Serve(HttpListenerContext context)
        {
            var request = new Request { Context = context };
            using (var ms = new MemoryStream()) { context.Request.InputStream.CopyTo(ms); request.Body = ms.ToArray(); }
            int status = 200;
            object answer;
            try
            {
                if (!Routes.TryGetValue(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath.TrimEnd('/'), out var route))
                    throw new ApiError(404, "not_found", context.Request.Url.AbsolutePath);
                answer = route(request);
            }
            catch (ApiError e)
            {
                status = e.Status;
                answer = new { status, error = e.Error, message = e.Message, data = e.Data };
            }
            catch (Exception e)
            {
                status = 500;
                answer = new { status, error = "server_error", message = e.Message };
            }
            if (answer is RawAnswer raw) { raw.Write(context); return; }
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, status);
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static string PathOf(params string[] parts) => Path.Combine(new[] { DataDir }.Concat(parts).ToArray());

        static T Load<T>(params string[] parts) where T : class
        {
            string path = PathOf(parts);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;
        }

        static void Save(object value, params string[] parts)
        {
            string path = PathOf(parts);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }

        // ---- OAuth: password (sign-in), pam (an account signed in from or registered to the PAM), refresh_token ----
        static object OauthToken(Request r)
        {
            string user = r.Param("username"), pamId = r.Param("pam_id");
            var accounts = Load<Dictionary<string, string>>("accounts.json") ?? new Dictionary<string, string>();
            switch (r.Param("grant_type"))
            {
                case "password":
                    if (user == null || !accounts.TryGetValue(user, out var password) || password != r.Param("password"))
                    {
                        FailedLogins[user ?? ""] = FailedLogins.TryGetValue(user ?? "", out int n) ? n + 1 : 1;
                        throw new ApiError(400, "bad_credentials", "Bad credentials",
                            new OauthTokenErrorResponse.LoginFailInfo { login_attempts = FailedLogins[user ?? ""], IP_login_attempts = FailedLogins[user ?? ""] });
                    }
                    FailedLogins.Remove(user);
                    Logins.Add(user + "\n" + pamId);
                    break;
                case "pam": // the account signed in from this PC (whose new key is being chosen) or registered to the PAM
                    var pam = Load<PamRecord>("pams", pamId + ".json");
                    if (user == null || !accounts.ContainsKey(user) || !(Logins.Any(l => l.StartsWith(user + "\n")) || (pam != null && pam.users.Contains(user))))
                        throw new ApiError(400, "invalid_grant", "The account is neither signed in from nor registered to this PAM");
                    break;
                case "refresh_token":
                    if (!RefreshTokens.TryGetValue(r.Param("refresh_token") ?? "", out var old))
                        throw new ApiError(400, "invalid_grant", "Unknown refresh token");
                    RefreshTokens.Remove(r.Param("refresh_token"));
                    user = old.user;
                    pamId = old.pamId;
                    break;
                default:
                    throw new ApiError(400, "invalid_request", "Unsupported grant_type");
            }
            var token = new Token { user = user, pamId = pamId, expires = DateTime.UtcNow.AddHours(1) };
            var answer = new OauthTokenRespones { access_token = Guid.NewGuid().ToString("N"), refresh_token = Guid.NewGuid().ToString("N"), token_type = "bearer", expires_in = 3600, scope = "pam" };
            AccessTokens[answer.access_token] = token;
            RefreshTokens[answer.refresh_token] = token;
            return answer;
        }

        static Token Authorize(Request r)
        {
            string header = r.Context.Request.Headers["Authorization"] ?? "";
            if (!header.StartsWith("Bearer ") || !AccessTokens.TryGetValue(header.Substring(7), out var token) || token.expires < DateTime.UtcNow)
                throw new ApiError(401, "invalid_token", "Invalid access token");
            return token;
        }

        /// <summary>The token's PAM must be registered and the secret sealed with its key for this token and address.</summary>
        static PamRecord CheckSecurity(Request r, Token token, PamSecurity se)
        {
            var pam = Load<PamRecord>("pams", token.pamId + ".json");
            string accessToken = r.Context.Request.Headers["Authorization"].Substring(7);
            string info = null;
            try
            {
                if (pam != null && se != null && se.version == PamSecurity.VERSION_V1)
                    info = PamSecurityUtil.DecryptSecret(pam.privateKeyBase64, token.pamId, accessToken, se.seed, r.RemoteIp, se.secret);
            }
            catch (Exception) { }
            if (info == null)
                throw new ApiError(403, "invalid_secret", "PAM secret does not match the registered PAM");
            return pam;
        }

        // ---- PAM registration ----
        static object RegistPam(Request r)
        {
            var token = Authorize(r);
            string pamId = r.Param("pamId");
            var pam = Load<PamRecord>("pams", pamId + ".json");
            if (bool.TryParse(r.Param("regist"), out bool regist) && regist)
            {
                if (pam == null)
                {
                    pam = new PamRecord { pamId = pamId, authKey = Guid.NewGuid().ToString("N") };
                    NewKeyPair(pam);
                }
                pam.nickname = r.Param("nickname");
                if (!pam.users.Contains(token.user)) pam.users.Add(token.user);
                Save(pam, "pams", pamId + ".json");
            }
            var data = new RegistPamResponse.RegistPamData();
            if (pam != null && pam.users.Contains(token.user))
            {
                data.pamAuthKey = pam.authKey;
                data.encPublicKeyBase64 = pam.encPublicKeyBase64;
                data.registeredUserList = pam.users.Select(u => new RegistPamResponse.UserInfo { userId = u }).ToList();
            }
            return new RegistPamResponse { status = 200, message = "success", data = data };
        }

        /// <summary>1024-bit RSA pair: public key as DER SubjectPublicKeyInfo sealed with the PAM id, private key as PKCS#1 DER.</summary>
        static void NewKeyPair(PamRecord pam)
        {
            RSAParameters p;
            do { p = new RSACryptoServiceProvider(1024).ExportParameters(true); }
            while (new[] { p.D, p.P, p.Q, p.DP, p.DQ, p.InverseQ }.Any(b => b[0] == 0));
            var publicKey = Der(0x30, Der(0x30, Hex("06092a864886f70d010101"), Hex("0500")),
                Der(0x03, new byte[] { 0 }, Der(0x30, Int(p.Modulus), Int(p.Exponent))));
            var privateKey = Der(0x30, Int(new byte[] { 0 }), Int(p.Modulus), Int(p.Exponent), Int(p.D), Int(p.P), Int(p.Q), Int(p.DP), Int(p.DQ), Int(p.InverseQ));
            pam.encPublicKeyBase64 = AES256Util.AESEncrypt256(Convert.ToBase64String(publicKey), pam.pamId);
            pam.privateKeyBase64 = Convert.ToBase64String(privateKey);
        }

        static byte[] Hex(string hex) => Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        static byte[] Int(byte[] value) => Der(0x02, value[0] >= 0x80 ? new byte[] { 0 } : new byte[0], value);

        static byte[] Der(byte tag, params byte[][] contents)
        {
            var body = contents.SelectMany(c => c).ToArray();
            var length = body.Length < 0x80 ? new[] { (byte)body.Length }
                : body.Length < 0x100 ? new byte[] { 0x81, (byte)body.Length } : new byte[] { 0x82, (byte)(body.Length >> 8), (byte)body.Length };
            return new[] { tag }.Concat(length).Concat(body).ToArray();
        }

        static object RegStatus(Request r)
        {
            var token = Authorize(r);
            var pam = Load<PamRecord>("pams", r.Param("pamId") + ".json");
            string state = pam == null || pam.users.Count == 0 ? "P_I_00000" : pam.users.Contains(token.user) ? "P_I_00001" : "P_W_00001";
            return new QueryRegStatusByPamResponse { status = 200, message = "success", data = state };
        }

        static object ValidateAuthKey(Request r)
        {
            var token = Authorize(r);
            var pam = Load<PamRecord>("pams", token.pamId + ".json");
            bool valid = pam != null && pam.users.Contains(token.user) && pam.authKey == r.Json<ValidateRequest>().authkey;
            return new ValidateResponse { status = 200, message = "success", data = valid ? "true" : "false" };
        }

        // ---- schedules and bots ----
        static object TaskList(Request r)
        {
            var token = Authorize(r);
            var request = r.Json<TaskListRequest>();
            CheckSecurity(r, token, request.se);
            string pamId = r.Param("pamId") ?? token.pamId;
            Save(request, "pams", pamId + ".state.json");
            var data = Load<TaskListResponse.TaskListData>("schedules", pamId + ".json") ?? new TaskListResponse.TaskListData { taskType = "schedule" };
            data.taskScheduleList = data.taskScheduleList ?? new List<TaskListResponse.TaskSchedule>();
            data.taskScheduleFilterList = data.taskScheduleFilterList ?? new List<TaskListResponse.TaskScheduleFilter>();
            data.botInfoList = data.taskScheduleList.Select(t => t.botId).Distinct()
                .Select(id => Load<TaskResponse.BotInfo>("bots", id + ".json")).Where(b => b != null).ToList();
            return new TaskListResponse { status = 200, message = "success", data = data };
        }

        static object Task(Request r)
        {
            var token = Authorize(r);
            var request = r.Json<TaskRequest>();
            CheckSecurity(r, token, request.se);
            var bot = Load<TaskResponse.BotInfo>("bots", request.botVersion.botId + ".json");
            return new TaskResponse { status = 200, message = "success", data = bot != null && bot.modifyTime != request.botVersion.timestampVersion ? bot : null };
        }

        // ---- results ----
        static object Report(Request r)
        {
            var token = Authorize(r);
            var request = r.Json<ReportRequest>();
            CheckSecurity(r, token, request.se);
            Directory.CreateDirectory(PathOf("reports"));
            string id = (Directory.GetFiles(PathOf("reports")).Length + 1).ToString();
            Save(request, "reports", id + ".json");
            return new ReportResponse { status = 200, message = "success", data = new ReportResponse.ReportData { taskReportId = id } };
        }

        static object FileUpload(Request r)
        {
            var token = Authorize(r);
            var parts = r.Parts();
            if (!parts.ContainsKey("request") || !parts.ContainsKey("file"))
                throw new ApiError(400, "invalid_request", "request and file parts are required");
            var request = JsonConvert.DeserializeObject<FileUploadRequest>(Encoding.UTF8.GetString(parts["request"]));
            CheckSecurity(r, token, request.se);
            string path = PathOf("files", request.taskReportId, request.fileName.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, parts["file"]);
            return new CommonResponse { status = 200, message = "success" };
        }
    }
}
