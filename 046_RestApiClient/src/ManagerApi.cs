using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using RestSharp;
using RestApiClient.Retrofit;
using RestApiClient.security;
using net.beltero.bsl.utils;
using static RestApiClient.ManagerRequestData;
using static RestApiClient.ManagerResponseData;

namespace RestApiClient
{
    /// <summary>
    /// 매니저 Rest API 클라이언트 : OAuth token, PAM registration and auth, schedules, result report, file upload and
    /// server time. The hosts come from the server settings (ServerInfo.PAMServiceHost and oauthHost).
    /// Calls that carry a PamSecurity are signed with the PAM public key received at registration.
    /// </summary>
    public class ManagerApi
    {
        private static ManagerApi instance = null;

        public static ManagerApi GetInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ManagerApi(UserEnvironment.GetServerInfo);
                }
                return instance;
            }
        }

        private readonly RestClient pamClient;
        private readonly RestClient oauthClient;

        private string tokenUserId;
        private string tokenPamId;
        private string refreshToken;
        private DateTime tokenExpireTime;
        private string pamPublicKey;

        public string CurrentAccessToken { get; private set; }

        public ManagerApi(ServerInfo serverInfo)
        {
            pamClient = new RestClient(serverInfo.PAMServiceHost);
            oauthClient = new RestClient(serverInfo.oauthHost);
        }

        /// <summary>
        /// Token of the user on this PAM: the held one while valid, else a new one (bForceNew), or a renewal through
        /// the refresh token (bRefresh).
        /// </summary>
        public string GetOauthToken(string userId, string pamId, bool bForceNew, bool bRefresh)
        {
            bool sameOwner = userId == tokenUserId && pamId == tokenPamId;
            if (!bForceNew && !bRefresh && sameOwner && CurrentAccessToken != null && DateTime.Now < tokenExpireTime)
                return CurrentAccessToken;

            var request = new RestRequest(ManagerService.OAUTH_TOKEN, Method.POST);
            if (bRefresh && sameOwner && refreshToken != null)
            {
                request.AddParameter("grant_type", "refresh_token");
                request.AddParameter("refresh_token", refreshToken);
            }
            else
            {
                request.AddParameter("grant_type", "pam");
                request.AddParameter("username", userId);
                request.AddParameter("pam_id", pamId);
            }
            var token = Execute<OauthTokenRespones>(oauthClient, request, null);
            tokenUserId = userId;
            tokenPamId = pamId;
            refreshToken = token.refresh_token;
            tokenExpireTime = DateTime.Now.AddSeconds(token.expires_in);
            CurrentAccessToken = token.access_token;
            return CurrentAccessToken;
        }

        /// <summary>
        /// Signs the account in with its password from this PAM; a wrong password throws "bad_credentials:&lt;failed attempts&gt;".
        /// </summary>
        public string GetOauthTokenForCheck(string userId, string password, string pamId)
        {
            var request = new RestRequest(ManagerService.OAUTH_TOKEN, Method.POST);
            request.AddParameter("grant_type", "password");
            request.AddParameter("username", userId);
            request.AddParameter("password", password);
            request.AddParameter("pam_id", pamId);
            return Execute<OauthTokenRespones>(oauthClient, request, null).access_token;
        }

        /// <summary>
        /// bRegist true registers the PAM to the token's user; false only reads its registration.
        /// </summary>
        public RegistPamResponse.RegistPamData RegistPam(string pamId, string nickname, string accessToken, bool bRegist)
        {
            var request = new RestRequest(ManagerService.REGIST_PAM, Method.POST);
            request.AddParameter("pamId", pamId);
            request.AddParameter("nickname", nickname);
            request.AddParameter("regist", bRegist);
            var data = Execute<RegistPamResponse>(pamClient, request, accessToken).data;
            if (!string.IsNullOrWhiteSpace(data.encPublicKeyBase64) && !data.encPublicKeyBase64.Equals("null"))
                pamPublicKey = data.encPublicKeyBase64;
            return data;
        }

        /// <summary>
        /// Registration state of the PAM for the token's user (P_I_00000, P_I_00001, P_W_00001).
        /// </summary>
        public string QueryUserByPam(string pamId, string accessToken)
        {
            var request = new RestRequest(ManagerService.QUERY_REG_STATUS, Method.GET);
            request.AddQueryParameter("pamId", pamId);
            return Execute<QueryRegStatusByPamResponse>(pamClient, request, accessToken).data;
        }

        public string AuthkeyValidate(string authKey, string accessToken)
        {
            var request = new RestRequest(ManagerService.AUTHKEY_VALIDATE, Method.POST);
            AddJson(request, new ValidateRequest() { authkey = authKey });
            return Execute<ValidateResponse>(pamClient, request, accessToken).data;
        }

        public TaskListResponse.TaskListData GetScenarioList(TaskListRequest.PamState pamState, string accessToken, List<TaskRequest.BotVersion> botVersionList, string pamId)
        {
            var request = new RestRequest(ManagerService.TASK_LIST, Method.POST);
            request.AddQueryParameter("pamId", pamId);
            AddJson(request, new TaskListRequest() { se = MakePamSecurity(accessToken), pamState = pamState, botVersionList = botVersionList });
            return Execute<TaskListResponse>(pamClient, request, accessToken).data;
        }

        /// <summary>
        /// The bot, or null when the center holds none newer than timestampVersion.
        /// </summary>
        public TaskResponse.BotInfo GetScenario(int botId, string accessToken, long timestampVersion)
        {
            var request = new RestRequest(ManagerService.TASK, Method.POST);
            var botVersion = new TaskRequest.BotVersion() { botId = botId, timestampVersion = timestampVersion };
            AddJson(request, new TaskRequest() { se = MakePamSecurity(accessToken), botVersion = botVersion });
            return Execute<TaskResponse>(pamClient, request, accessToken).data;
        }

        public string ResultReport(string accessToken, ReportRequest report)
        {
            var request = new RestRequest(ManagerService.REPORT, Method.POST);
            report.se = MakePamSecurity(accessToken);
            AddJson(request, report);
            return Execute<ReportResponse>(pamClient, request, accessToken).data.taskReportId;
        }

        public string UploadFile(string accessToken, FileUploadRequest uploadRequest, string filePath)
        {
            var request = new RestRequest(ManagerService.FILE_UPLOAD, Method.POST);
            uploadRequest.se = MakePamSecurity(accessToken);
            request.AlwaysMultipartFormData = true;
            request.AddParameter("request", JsonConvert.SerializeObject(uploadRequest));
            request.AddFile("file", filePath);
            return Execute<CommonResponse>(pamClient, request, accessToken).message;
        }

        /// <summary>
        /// Center time (UTC).
        /// </summary>
        public DateTime GetServerTime()
        {
            var response = Execute<CommonResponse>(pamClient, new RestRequest(ManagerService.SERVER_TIME, Method.GET), null);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(Convert.ToInt64(response.data));
        }

        /// <summary>
        /// This PAM's address as the center sees it.
        /// </summary>
        public string GetRealIpAddress()
        {
            return (string)Execute<CommonResponse>(pamClient, new RestRequest(ManagerService.REAL_IP, Method.GET), null).data;
        }

        public DateTime GetDateTimeFromUnixTimestamp(long unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp).ToLocalTime();
        }

        public static long GetUnixTimeStamp(DateTime utcTime)
        {
            return (long)(utcTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// PAM secret : the PAM id check and the request time, sealed with the public key of the registered PAM.
        /// </summary>
        private PamSecurity MakePamSecurity(string accessToken)
        {
            if (pamPublicKey == null)
                pamPublicKey = (string)MirelorRegistry.ReadMirelorReg("pamPublicKey", "", "Software\\MIRELOR LABS\\UxRobotForRPA");

            var se = new PamSecurity() { version = PamSecurity.VERSION_V1, seed = Guid.NewGuid().ToString("N") };
            se.secret = PamSecurityUtil.EncryptSecret(pamPublicKey, tokenPamId, accessToken, se.seed, GetRealIpAddress(),
                "{\"ts\":" + GetUnixTimeStamp(DateTime.UtcNow) + "}");
            return se;
        }

        private static void AddJson(RestRequest request, object body)
        {
            request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
        }

        private static T Execute<T>(RestClient client, RestRequest request, string accessToken)
        {
            if (accessToken != null)
                request.AddHeader("Authorization", "Bearer " + accessToken);
            var response = client.Execute(request);
            // Not reached (connection, timeout): the WebException itself
            if (response.ErrorException != null)
                throw response.ErrorException;
            if (response.StatusCode != HttpStatusCode.OK)
                throw new Exception(ErrorMessage(response));
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// "bad_credentials:&lt;failed attempts&gt;" for a wrong password, "&lt;error&gt; : &lt;message&gt;" for other
        /// errors the center names (invalid_token, invalid_request ...), else the HTTP status.
        /// </summary>
        private static string ErrorMessage(IRestResponse response)
        {
            try
            {
                var error = JsonConvert.DeserializeObject<OauthTokenErrorResponse>(response.Content);
                if (error != null && error.error == "bad_credentials")
                    return "bad_credentials:" + (error.data != null ? error.data.login_attempts : 0);
                if (error != null && error.error != null)
                    return error.error + " : " + error.message;
            }
            catch (JsonException)
            {
            }
            return (int)response.StatusCode + " " + response.StatusDescription;
        }
    }
}
