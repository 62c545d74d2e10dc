/*
 * Holds one server entry's endpoint settings, one property per YAML key, filled by ServerConfig
 * through reflection on property names. Most endpoint getters join a stored value that starts with
 * "/" to ApiHost at read time. Because of that, the order in which properties are set does not
 * matter, and a later change to ApiHost shows up in every relative endpoint. Plain auto-properties
 * such as LoginPageHost return their value as stored, even when it starts with "/".
 */
using System;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// 서버 정보 설정 파일 : .mirelor-rpa-config.yaml
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// Backing fields keep the raw configured text, relative or absolute; only the getters
        /// expand it.
        /// </summary>
        private string _oauthHost;
        private string _errorReportHost;

        private string _PAMServiceHost;

        private string _scenarioImageHost;

        private string _tessdataUrl;

        private string _socketIoHost;
        private string _webServiceHost;
        private string _fileServiceHost;
        private string _easyOCRUrl;

        public ServerInfo()
        {

        }

        public string HostAlias { get; set; }
        public string ApiHost { get; set; }

        public string RpaSupervisorPage { get; set; }

        /// <summary>
        /// Example: with ApiHost "X" and a stored "/manager", this reads as "X/manager", while an
        /// absolute URL comes back unchanged. A null ApiHost is treated as empty by C#
        /// concatenation, so the bare path is returned.
        /// </summary>
        public string WebServiceHost
        {
            get
            {
                if (_webServiceHost.StartsWith("/"))
                {
                    return ApiHost + _webServiceHost;
                }

                return _webServiceHost;
            }
            set
            {
                _webServiceHost = value;
            }
        }

        public string FileServiceHost
        {
            get
            {
                // The null check lets an unset value read back as null instead of reaching
                // StartsWith.
                if (_fileServiceHost != null)
                {
                    if (_fileServiceHost.StartsWith("/"))
                    {
                        return ApiHost + _fileServiceHost;
                    }
                }

                return _fileServiceHost;
            }
            set
            {
                _fileServiceHost = value;
            }
        }

        public string PAMServiceHost
        {
            get
            {
                if (_PAMServiceHost.StartsWith("/"))
                {
                    return ApiHost + _PAMServiceHost;
                }

                return _PAMServiceHost;
            }

            set
            {
                _PAMServiceHost = value;
            }
        }
        public string LoginPageHost { get; set; }
        public string UpdateUrlStu { get; set; }
        public string dorrirexPpmHost { get; set; }
        /// <summary>
        /// The package-index host under its other name; the setting is dorrirexPpmHost.
        /// </summary>
        public string alabsPpmHost { get { return dorrirexPpmHost; } set { dorrirexPpmHost = value; } }
        private string _STUServiceHost;
        public string STUServiceHost
        {
            // Same resolution as the other endpoints in one expression, with null returned as
            // null: a stored "/api/STU" with ApiHost "X" reads as "X/api/STU".
            get { return _STUServiceHost != null && _STUServiceHost.StartsWith("/") ? ApiHost + _STUServiceHost : _STUServiceHost; }
            set { _STUServiceHost = value; }
        }
        /// <summary>
        /// ServerConfig takes TessdataUrl from the first list entry but ApiHost from the API2
        /// entry, so a relative TessdataUrl in the first entry is joined to the API2 entry's host.
        /// </summary>
        public string TessdataUrl
        {
            get
            {
                if (_tessdataUrl.StartsWith("/"))
                {
                    return ApiHost + _tessdataUrl;
                }

                return _tessdataUrl;
            }
            set
            {
                _tessdataUrl = value;
            }
        }
        public string SocketIoHost
        {
            get
            {
                if (_socketIoHost.StartsWith("/"))
                {
                    return ApiHost + _socketIoHost;
                }
                return _socketIoHost;
            }

            set
            {
                _socketIoHost = value;
            }
        }
        public string oauthHost
        {
            get
            {
                if (_oauthHost.StartsWith("/"))
                {
                    return ApiHost + _oauthHost;
                }

                return _oauthHost;
            }

            set
            {
                _oauthHost = value;
            }
        }
        public string ErrorReportHost
        {
            get
            {
                if (_errorReportHost.StartsWith("/"))
                {
                    return ApiHost + _errorReportHost;
                }
                return _errorReportHost;
            }
            set
            {
                _errorReportHost = value;
            }
        }
        public string ScenarioImageHost
        {
            get
            {
                if (_scenarioImageHost.StartsWith("/"))
                {
                    return ApiHost + _scenarioImageHost;
                }
                return _scenarioImageHost;
            }
            set
            {
                _scenarioImageHost = value;
            }
        }
        public string UpdateUrlPam { get; set; }

        /// <summary>
        /// No entry in the built-in list has this key, so ServerConfig sets it only when the file
        /// itself has an EasyOCRUrl key; values starting with "/" are joined to ApiHost as the
        /// other endpoints are.
        /// </summary>
        public string EasyOCRUrl
        {
            get
            {
                if (_easyOCRUrl.StartsWith("/"))
                {
                    return ApiHost + _easyOCRUrl;
                }

                return _easyOCRUrl;
            }
            set
            {
                _easyOCRUrl = value;
            }
        }
    }
}
