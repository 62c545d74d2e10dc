/*
 * Defines the data shapes and helpers a web collector client passes around. CommandItem carries
 * one command whose type is a set of bit flags, and it prints itself as JSON.
 * HttpResponseErrorCode folds HTTP statuses, its own negative codes and WebException statuses into
 * one integer space, then answers whether a code counts as an error. PageInfo and ResultRecord
 * hold per-page and per-request timing results, with some fields kept out of binary and XML
 * serialization. CheckReturnType and SiteOptionFlag are plain constants, and the flag values are
 * bits that can be OR-ed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace net.beltero.bsl.collector.webclient
{
    /// <summary>
    /// Marked serializable so binary formatters can copy it; its ToString output is JSON of the
    /// five public fields only, since the nested enum is a type and not a field.
    /// </summary>
    [Serializable]
    public class CommandItem
    {
        public int ProcessID;
        public int RunDelayMS;
        /// <summary>
        /// Holds COMMAND_TYPE bits; each enum value is a distinct power of two, so one item can
        /// carry several, e.g. 24 = SLEEP (8) + SET_ALIVE (16).
        /// </summary>
        public int CommandType;
        public int intValue;          // it is value by itself, or index to strValStr
        public string strValue;
        /// <summary>
        /// Bits of CommandType (128 and 512 are the collector manager's own kill-self and measure-complete commands).
        /// </summary>
        public enum COMMAND_TYPE
        {
            IE_ALIVE = 1,
            DELETE_TEMP = 2,
            RESERVED = 4,
            SLEEP = 8,
            SET_ALIVE = 16,
            KILLED_PROCESS_AND_START = 32,
            DELETE_OLD_LOG = 64,
            START_MEASURE_SITE = 256
        }
        public CommandItem() { }
        public override string ToString()
        {
            // The serializer writes public fields by name, so the output looks like
            // {"ProcessID":..,"RunDelayMS":..,"CommandType":..,"intValue":..,"strValue":..}.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// -400~-499 : C#의 WebExceptionStatus과 WinInet의 에러가 걸리는 부분을 캐치하는 에러코드
    /// </summary>
    public class HttpResponseErrorCode
    {
        /// <summary>
        /// Neither -300 nor -301 is added to either lookup list below, so isErrorStatus returns
        /// false for both.
        /// </summary>
        public const int ADD_STATUS_USED_CACHE = -300;
        public const int ADD_STATUS_INTERNAL_AGENT_ERROR = -301;
        public const int ADD_UNKNOWN_ERROR = -407;
        public const int ADD_STATUS_TIMEOUT_ERROR = -406; // Internal Timout Error
        public const int ADD_STATUS_DNS_ERROR = -400; //  RESULT_CODE_ADD_STATUS_DNS_ERROR
        public const int ADD_STATUS_SOCKET_ERROR = -401; //  RESULT_CODE_ADD_STATUS_SOCKET_ERROR
        public const int ADD_STATUS_REQUEST_ERROR = -402; //  RESULT_CODE_ADD_STATUS_REQUEST_ERROR
        public const int ADD_STATUS_RESPONSE_ERROR = -403; //  RESULT_CODE_ADD_STATUS_RESPONSE_ERROR
        public const int ADD_STATUS_RESPONSE_END_ERROR = -404;
        
    
        /// <summary>
        /// Sits outside the -400 block yet is registered as a server error in the static
        /// constructor.
        /// </summary>
        public const int ADD_STATUS_CLOSED_INET_HANDLE_ERROR = -205; //  RESULT_CODE_ADD_STATUS_CLOSED_INET_HANDLE_ERROR

        // WinInet Error Code
        public const int WSASYSCALLFAILURE = -20107;
        /// <summary>
        /// These WinInet-style codes form their own list, which isErrorHttpStatus checks alongside
        /// the HTTP range.
        /// </summary>
        public const int ERROR_INTERNET_CONNECTION_RESET = -22031;
        public const int ERROR_INTERNET_CANNOT_CONNECT = -22029;
        public const int ERROR_INTERNET_CONNECTION_ABORTED = -22030;
        public const int ERROR_HTTP_INVALID_SERVER_RESPONSE = -22152;
        public const int ERROR_INTERNET_OPERATION_CANCELLED = -22017;

        /// <summary>
        /// Inclusive bounds: 400, 404 and 505 count as errors, while 399 and 506 do not.
        /// </summary>
        public const int HTTP_RESPONSE_ERROR_START = 400;
        public const int HTTP_RESPONSE_ERROR_END = 505;
        /// <summary>
        /// Both lists start null and are filled once by the static constructor, which the runtime
        /// runs before the first static method call, so the checks always see filled lists.
        /// </summary>
        private static List<int> WinInetCodeList = null;
        private static List<int> ServerErrorCodeList = null;
        static HttpResponseErrorCode()
        {
            WinInetCodeList = new List<int>();
            ServerErrorCodeList = new List<int>();

            WinInetCodeList.Add(ERROR_INTERNET_CONNECTION_RESET);
            WinInetCodeList.Add(ERROR_INTERNET_CANNOT_CONNECT);
            WinInetCodeList.Add(ERROR_INTERNET_CONNECTION_ABORTED);
            WinInetCodeList.Add(ERROR_HTTP_INVALID_SERVER_RESPONSE);
            WinInetCodeList.Add(ERROR_INTERNET_OPERATION_CANCELLED);

            //서버오류 코드 리스트
         
            ServerErrorCodeList.Add(ADD_UNKNOWN_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_TIMEOUT_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_DNS_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_SOCKET_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_REQUEST_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_RESPONSE_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_RESPONSE_END_ERROR);
            ServerErrorCodeList.Add(ADD_STATUS_CLOSED_INET_HANDLE_ERROR);         
            // WSASYSCALLFAILURE goes into the server list, not the WinInet list, so
            // isErrorHttpStatus returns false for it while isServerError returns true.
            ServerErrorCodeList.Add(WSASYSCALLFAILURE);
            
        }
        /// <summary>
        /// Plain membership test over the nine registered codes, e.g. -406 gives true and -300
        /// gives false.
        /// </summary>
        public static bool isServerError(int statusCode)
        {           
            if (ServerErrorCodeList.Contains(statusCode))  return true; 
            else  return false;
        }
        public static bool isErrorHttpStatus(int statusCode)
        {
            // && binds tighter than ||, so this reads (400..505) OR (in WinInet list): 503 and
            // -22029 pass, 302 and -406 fail.
            if (HTTP_RESPONSE_ERROR_START <= statusCode && statusCode<= HTTP_RESPONSE_ERROR_END || WinInetCodeList.Contains(statusCode))
            {
                return true;
            }
            else
            {

                return false;
            }

        }
        public static bool isErrorStatus(int statusCode)
        {
            // An error is any code in the HTTP range, the WinInet list or the server list;
            // everything else, including 0 and 200, is not.
            if (isErrorHttpStatus(statusCode)) return true;
            return isServerError(statusCode);
        }
        public static bool isErrorStatus(string statusCode)
        {
            try
            {
                // int.Parse throws on null, non-numeric or out-of-range text, and the catch turns
                // that into false: "503" gives true, "abc" gives false.
                int n = int.Parse(statusCode);
                return isErrorStatus(n);
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static int webExceptionToHttpResponseErrorCode(Exception e)
        {
            // GetBaseException walks InnerException to the innermost exception, so only that one
            // is tested; a wrapped WebException is found only if it is innermost.
            if (e.GetBaseException() is WebException)
            {
                WebException wbe = (WebException)e.GetBaseException();

                switch (wbe.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        // A protocol error carries the server's real status, e.g. 404 or 500,
                        // which then falls inside the 400..505 error range.
                        HttpWebResponse httpWebResponse = (HttpWebResponse)wbe.Response;
                        return (int)httpWebResponse.StatusCode;

                    case WebExceptionStatus.ConnectFailure:
                        return ERROR_INTERNET_CANNOT_CONNECT;

                    case WebExceptionStatus.ConnectionClosed:
                        return ERROR_INTERNET_CONNECTION_ABORTED;

                    case WebExceptionStatus.KeepAliveFailure:
                        return ERROR_INTERNET_CONNECTION_RESET;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        return ADD_UNKNOWN_ERROR;
                    case WebExceptionStatus.NameResolutionFailure:
                        return ADD_STATUS_DNS_ERROR;
                    // Pending is mapped to the response-end code -404.
                    case WebExceptionStatus.Pending:
                        return ADD_STATUS_RESPONSE_END_ERROR;
                    case WebExceptionStatus.PipelineFailure:
                        return ADD_UNKNOWN_ERROR;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        return ADD_STATUS_DNS_ERROR;
                    case WebExceptionStatus.ReceiveFailure:
                        return ADD_STATUS_RESPONSE_ERROR;

                    // Cancellation, cache or proxy refusal, secure-channel and send failures all
                    // collapse to the single request error -402.
                    case WebExceptionStatus.RequestCanceled:
                        return ADD_STATUS_REQUEST_ERROR;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        return ADD_STATUS_REQUEST_ERROR;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        return ADD_STATUS_REQUEST_ERROR;
                    case WebExceptionStatus.SecureChannelFailure:
                        return ADD_STATUS_REQUEST_ERROR;
                    case WebExceptionStatus.SendFailure:
                        return ADD_STATUS_REQUEST_ERROR;

                    case WebExceptionStatus.ServerProtocolViolation:
                        return ERROR_HTTP_INVALID_SERVER_RESPONSE;
                    case WebExceptionStatus.Timeout:
                        return ADD_STATUS_TIMEOUT_ERROR;
                    case WebExceptionStatus.TrustFailure:
                        // -22017 is in the WinInet list, so a trust failure still reads as an
                        // error through isErrorHttpStatus.
                        return ERROR_INTERNET_OPERATION_CANCELLED;
                    case WebExceptionStatus.UnknownError:
                        return ADD_UNKNOWN_ERROR;

                }
            }

            // Reached for a non-WebException base or an unlisted status such as Success; 0 is not
            // an error by isErrorStatus.
            return 0;
        }
    }

    /// <summary>
    /// 한 페이지(html + jnf)에 한해서 수집하는 결과 자료구조
    /// 수집결과를 DB 저장을 위한 용도로 ResultRecord 리스트를 include
    /// </summary>
    [Serializable]
    public class PageInfo
    {
        /// <summary>
        /// NonSerialized and XmlIgnore together keep this field out of both binary and XML
        /// serialization, so a deserialized copy has it null.
        /// </summary>
        [NonSerialized]  // screenShotFileName created by c++ side
        [XmlIgnore]
        public string screenShotFileName;
        [NonSerialized]
        [XmlIgnore]
        public string bodyText;

        /// <summary>
        /// processTime, startTime, endTime and completedTime are plain ints with no unit enforced
        /// here; they only pass values through.
        /// </summary>
        public int processTime;      //url_collect_fail time count
        public int startTime;      // c++ collect_start time
        public int endTime;        // c++ collect_over time
        public int pageNum;        // c++ collect_over process idx
        public int completedTime;  // c++ collect_over total spell time

        public int height;
        public int width;

        /// <summary>
        /// A binary formatter does not run field initializers, so after binary deserialization this
        /// list is null rather than empty; XmlSerializer calls the constructor, but the field is
        /// ignored anyway.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public List<String> atomicUrlList = new List<string>();

        public string serverName = "";
        /// <summary>
        /// Starts as "F"; nothing in this class changes it.
        /// </summary>
        public string collectStatus = "F";   // set 'T' when c++ collect_complete is being processed

        public bool isStart = false;
        public string page_properties = "";

        public PageInfo()
        {
        }
        public PageInfo(int pageNum)
        {
            this.pageNum = pageNum;
        }

        /// <summary>
        /// A null file name leaves the name, height and width untouched, so they stay at null and 0
        /// unless set earlier.
        /// </summary>
        public void setScreenShot(string screenshotFileName, Size size)
        {
            if (screenshotFileName != null)
            {
                this.screenShotFileName = screenshotFileName;
                this.height = size.Height;
                this.width = size.Width;
            }
        }
        public override string ToString()
        {
            // Height is printed before width, so a 1024x768 shot prints as Size(768, 1024).
            string prn = string.Format("PageNum({0}) StartTime({1}) EndTime({2}) ProcessTime({3}) CompletedTime({4}) ServerName({5}) Size({6}, {7})"
                                    , pageNum, startTime, endTime, processTime, completedTime, serverName, height, width);
            return prn;
        }
    }


    /// <summary>
    /// It make up of  Contents send packet and recv packet time information.
    /// </summary>
    [Serializable]
    public class ResultRecord
    {
        public string company_code;
        public string equip_code;        /// equip code; C2V equip code;      /** 현재 장비의 code */
        public string site_code;         /// config.ini feature로 주어지거나 c++에서 setIniParam 통해서 주어진다
        public DateTime collect_time;

        public string collect_url;   // url host name
        public int page_no;      // config.ini feature로 주어지거나, c++에서 setIniParam 통해서 주어진다
        public int total_time;
        public int blocked_time; //  wait_time 타임이다
        public int process_time;
        public int dns_time;
        public int socket_connect_time;
        public int request_time;
        public int first_byte_time;
        public string redirect_yn;
        public int content_download_time;
        public int response_code;

        public string host_ip;
        public string request_object;    /// only path is request_object
        public string content_type;
        public string content_type2;
        public int in_bytes;
        public int out_bytes;
        public int content_bytes;
        public int collect_interval;
        public int content_idx;
        public int gap_time;
        public string sock_reuse_yn;
        public string dns_reuse_yn;
        public string https_yn;
        public string method_type;      /// @see MethodType defined by argos_defines.h
        public string protocol_type;    /// @see ProtocolType defined by argos_defines.h

        public uint socket;
        public uint ipaddress;
        public string server;
        public string etag;
        public string cache_control;
        public string age;
        public string via;
        public string expires;
        public string referer;
        /// <summary>
        /// A const is static, so it never appears in serialized output.
        /// </summary>
        public const string TEXT_CONTENT_TYPE_PRE = "text/";

        /// <summary>
        /// Packet counters are excluded from serialization, so after a binary round trip they read
        /// 0.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public int n_recv_packet = 0;
        [NonSerialized]
        [XmlIgnore]
        public int n_send_packet = 0;

        public short isGzip = 0;

        /// <summary>
        /// The body is excluded from serialization, so a deserialized record has body null.
        /// </summary>
        [NonSerialized]  // to save space
        [XmlIgnore]
        public string body = null;
        public bool isAtomic = false;

        public string JNFKey = null;   // merge html and jnf(header and body)    index for corresponding jnf ulr_key

        public ResultRecord() { }
        /// <summary>
        /// Only the exact string "Y" counts; null, "N" or "y" all give false.
        /// </summary>
        public bool IsRedirect_YN()
        {
            if (redirect_yn == null) return false;
            return redirect_yn == "Y" ? true : false;
        }
        public override string ToString()
        {
            // The parameterless form always uses the detailed layout.
            return ToString(true);
        }
        public static ResultRecord newInstanceFileDownloadRecord(String fileDownloadUrl, int page_idx, int content_idx)
        {
            // Uri throws for null, relative or malformed input, so callers must pass an absolute
            // URL.
            Uri uri = new Uri(fileDownloadUrl);

            ResultRecord rec = new ResultRecord();
            rec.collect_url = uri.Host;
            rec.page_no = page_idx;
            rec.content_idx = content_idx;
            rec.process_time = 0;
            rec.blocked_time = 0;  // wait_time 타임 
            rec.dns_time = 0;
            rec.socket_connect_time = 0;
            rec.request_time = 0;
            rec.first_byte_time = 0;
            rec.content_download_time = 0;
            rec.redirect_yn = "N";
            rec.response_code = 0;

            rec.host_ip = "";
            rec.request_object = uri.PathAndQuery;
            rec.content_type = "";
            rec.content_type2 = "";
            rec.in_bytes = 0;
            rec.out_bytes = 0;
            rec.content_bytes = 0;
            rec.dns_reuse_yn = "N";
            rec.sock_reuse_yn = "N";
            // https_yn is "N" even for an https URL; total_time, collect_time, server and the
            // header strings keep their defaults (0, DateTime.MinValue, null).
            rec.https_yn = "N";
            rec.method_type = "";
            rec.protocol_type = "";
            rec.gap_time = 0;
            rec.JNFKey = "";
            rec.collect_interval = 0;
            rec.n_recv_packet = 0;
            rec.n_send_packet = 0;

            return rec;
        }
        public string ToString(bool detail)
        {
            // {0,N} right-aligns in N columns, e.g. page_no 1 becomes " 1 "; with detail false the
            // line stops after collect_url, otherwise pipe-separated header fields follow.
            var prn =
                    String.Format("{0,2} ", page_no) + String.Format("{0,3} ", content_idx) +
                    String.Format("{0,4}  ", collect_interval) + String.Format("{0,5} ", process_time) + String.Format("{0,5} ", total_time) +
                    String.Format("{0,4}  ", blocked_time) + String.Format("{0,4} ", dns_time) + String.Format("{0,4} ", socket_connect_time) +
                    String.Format("{0,4} ", request_time) + String.Format("{0,4} ", first_byte_time) + String.Format("{0,4}  ", content_download_time) +
                    String.Format("{0,3}  ", response_code) + String.Format("{0,5}  ", https_yn == "Y" ? "https" : "http") + String.Format("{0,5}  ", method_type) +
                    String.Format("{0,5}  ", protocol_type) + String.Format("{0,25}  ", collect_url) +
                    (detail ? String.Format("{0,12} ", content_type) + String.Format("{0,18}  ", content_type2) + String.Format("{0,15}  ", host_ip) +
                   String.Format("{0,6} ", in_bytes) + String.Format("{0,4} ", out_bytes) + String.Format("{0,8} ", content_bytes) +
                   String.Format("{0,1} ", redirect_yn) + String.Format("{0,1} ", dns_reuse_yn) + String.Format("{0,1}  ", sock_reuse_yn) +
                    String.Format("{0}|", request_object) +
                    String.Format("{0}|", server) +
                    String.Format("{0}|", etag) + String.Format("{0}|", cache_control) + String.Format("{0}|", age) +
                    String.Format("{0}|", via) + String.Format("{0}|", expires) + String.Format("{0}|", isGzip) +
                    String.Format("{0}|", referer) + String.Format("{0}|", JNFKey) +
                    String.Format("{0}|", n_recv_packet) + String.Format("{0}|", n_send_packet) : "");
            return prn;

        }


        /// <summary>
        /// Always returns two strings; for "text/html; charset=utf-8" the last comma part is kept,
        /// cut at ';' to "text/html", then split to ["text","html"]; null or empty gives ["",""].
        /// </summary>
        public static String[] ParseContentType(String contentTypeString)
        {
            if (string.IsNullOrEmpty(contentTypeString))
            {
                return new String[] { "", "" };
            }
            else
            {
                string[] divider = { "," };
                // Only the last comma-separated part survives, and nothing is trimmed: "a/b, c/d"
                // leaves " c/d", which becomes [" c","d"].
                var types = contentTypeString.Split(divider, StringSplitOptions.None);

                string type = types[types.Length - 1];
                // A leading "[...]" prefix is dropped up to and including the first ']', e.g.
                // "[x]image/png" becomes "image/png".
                if (type.StartsWith("[") && type.Contains("]"))
                {
                    type = type.Substring(type.IndexOf(']') + 1);
                }

                // The one-element array is reused for each separator, so each Split uses only the
                // separator just stored.
                divider[0] = ";";
                var val = type.Split(divider, StringSplitOptions.None);

                var target = val[0];

                divider[0] = "/";

                var values = target.Split(divider, StringSplitOptions.None);
                var result = new String[2];
                // Missing parts become "" and parts past the second are dropped: "text" gives
                // ["text",""], "a/b/c" gives ["a","b"].
                for (int i = 0; i < result.Length; ++i)
                {
                    if (values.Length > i)
                    {
                        result[i] = values[i];
                    }
                    else
                    {
                        result[i] = "";
                    }
                }
                return result;
            }
        }
    }


    /// <summary>
    /// String constants; the field DOC_TITILE holds the value "DOC_TITLE", so comparisons against
    /// the value must use that spelling.
    /// </summary>
    public class CheckReturnType
    {
        public const String FULL_URL = "FULL_URL";
        public const String SUB_URL = "SUB_URL";
        public const String DOC_TITILE = "DOC_TITLE";
        public const String DOC_TEXT = "DOC_TEXT";
        public const String CONTENT_DOWN = "CONTENT_DOWN";//checksite의 goto font 이미지와 3d 이미지 다운로드로 페이지 전체 수집완료

        public const String AUTO = "AUTO";


        //팝업 처리 관련 체크리턴타입 .
        public const String WAIT_POPUP = "WAIT_POPUP"; //팝업창에 랑데뷰. 팝업에 대해서 체크 항목만 체크.
        public const String MOVE_POPUP = "MOVE_POPUP";//메인창이 아닌 다른 download 등록된 팝업창으로 체크 기점 이동. 팝업창에 대해서 체크.
        public const String CLOSE_POPUP = "CLOSE_POPUP";
    }
    /// <summary>
    /// The values are distinct bits that can be OR-ed, e.g. 5 means IS_DELETE_COOKIES plus
    /// IS_USING_VIRTUAL_RES.
    /// </summary>
    public class SiteOptionFlag
    {
        public const int IS_DELETE_COOKIES = 1;//쿠키를 초기화 할것인가?
        public const int IS_SHOW_POPUP = 2; //팝업을 화면에 표시할 것인가 ?
        public const int IS_USING_VIRTUAL_RES = 4; //가상 해상도를 사용할것인가?

    }
}
