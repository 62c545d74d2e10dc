/*
 * Holds fixed endpoint strings and the built-in server list text as compile-time constants, so
 * each value is copied into any assembly that uses it when that assembly is built.
 */
namespace net.beltero.bsl.utils
{
    public class ServerConstString
    {
        public const string WebServiceHost = "https://api-rpa.rpa-vendor.example/manager";
        public const string FileServiceHost = "https://api-rpa.rpa-vendor.example/manager";
        /// <summary>
        /// Several of these equal what the API2 entry of ServerInfoString resolves to through
        /// ServerInfo, namely its ApiHost joined with a relative path such as its PAMServiceHost,
        /// oauthHost or ErrorReportHost value. SocketIoHost here uses the ApiHost root, whereas the
        /// API2 entry gives its own absolute SocketIoHost.
        /// </summary>
        public const string PAMServiceHost = "https://api2-rpa.rpa-vendor.example/api/PAM";
        public const string TessdataUrl = "https://api2-rpa.rpa-vendor.example/data/file/tessdata";
        public const string SocketIoHost = "https://api2-rpa.rpa-vendor.example/";
        public const string ScenarioImageHost = "https://api2-rpa.rpa-vendor.example/data/file";
        public const string ErrorReportHost = "https://api2-rpa.rpa-vendor.example/api";
        public const string ApiHost = "https://api2-rpa.rpa-vendor.example";
        public const string UpdateUrlPam = "https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml";
        public const string oauthHost = "https://api2-rpa.rpa-vendor.example/oauth2";
        /// <summary>
        /// Keys per entry match ServerInfo property names.
        /// </summary>
        public const string ServerInfoString = "- WebServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  FileServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  STUServiceHost: https://api-rpa.rpa-vendor.example/api/STU\r\n  PAMServiceHost: https://api-rpa.rpa-vendor.example/api/PAM\r\n  LoginPageHost: https://rpa.rpa-vendor.example/clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  HostAlias: RPA\r\n  dorrirexPpmHost: https://pypi-official.rpa-vendor.example/pypi\r\n  oauthHost: https://api-rpa.rpa-vendor.example/oauth2\r\n  TessdataUrl: https://api-rpa.rpa-vendor.example/data/Patch/tessdata\r\n  SocketIoHost: https://api-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: https://api-rpa.rpa-vendor.example/data/file\r\n  ErrorReportHost: https://api-rpa.rpa-vendor.example/api\r\n  ApiHost: https://api-rpa.rpa-vendor.example\r\n  RpaSupervisorPage: http://rpa.rpa-vendor.example\r\n- HostAlias: API2\r\n  ApiHost: https://api2-rpa.rpa-vendor.example\r\n  STUServiceHost: /api/STU\r\n  PAMServiceHost: /api/PAM\r\n  oauthHost: /oauth2\r\n  TessdataUrl: /data/file/tessdata\r\n  SocketIoHost: https://io-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: /data/file\r\n  ErrorReportHost: /api\r\n  RpaSupervisorPage: https://rpa.rpa-vendor.example\r\n  LoginPageHost: /clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  dorrirexPpmHost: https://pypi2-rpa.rpa-vendor.example/simple";
        public const string EasyOCRUrl = "https://easyocr.rpa-vendor.example";
    }
}
