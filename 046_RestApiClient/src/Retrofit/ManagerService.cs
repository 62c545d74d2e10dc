namespace RestApiClient.Retrofit
{
    /// <summary>
    /// 매니저 Rest API 목록 : resources of the center's manager API, relative to ServerInfo.PAMServiceHost
    /// (OAUTH_TOKEN relative to ServerInfo.oauthHost).
    /// </summary>
    public static class ManagerService
    {
        public const string OAUTH_TOKEN = "token";
        public const string SERVER_TIME = "time";
        public const string REAL_IP = "ip";
        public const string REGIST_PAM = "pam/regist";
        public const string QUERY_REG_STATUS = "pam/regStatus";
        public const string AUTHKEY_VALIDATE = "pam/authkey/validate";
        public const string TASK_LIST = "task/list";
        public const string TASK = "task";
        public const string REPORT = "report";
        public const string FILE_UPLOAD = "file/upload";
    }
}
