// Enums the collector names but no file held: the verify-result handling kind (CollectorManager.SetVerifyResultProcess)
// and the names of the browser's navigate-error codes (CollectBrowserEvent.getHttpErrorContent: Enum.GetName by code).
namespace net.beltero.CollectorManager
{
    public enum K_VerifyResultProcess
    {
        Continue,
        Stop
    }

    public enum K_NavigateErrorCode
    {
        HTTP_STATUS_BAD_REQUEST = 400,
        HTTP_STATUS_DENIED = 401,
        HTTP_STATUS_PAYMENT_REQ = 402,
        HTTP_STATUS_FORBIDDEN = 403,
        HTTP_STATUS_NOT_FOUND = 404,
        HTTP_STATUS_BAD_METHOD = 405,
        HTTP_STATUS_NONE_ACCEPTABLE = 406,
        HTTP_STATUS_PROXY_AUTH_REQ = 407,
        HTTP_STATUS_REQUEST_TIMEOUT = 408,
        HTTP_STATUS_CONFLICT = 409,
        HTTP_STATUS_GONE = 410,
        HTTP_STATUS_LENGTH_REQUIRED = 411,
        HTTP_STATUS_PRECOND_FAILED = 412,
        HTTP_STATUS_REQUEST_TOO_LARGE = 413,
        HTTP_STATUS_URI_TOO_LONG = 414,
        HTTP_STATUS_UNSUPPORTED_MEDIA = 415,
        HTTP_STATUS_SERVER_ERROR = 500,
        HTTP_STATUS_NOT_SUPPORTED = 501,
        HTTP_STATUS_BAD_GATEWAY = 502,
        HTTP_STATUS_SERVICE_UNAVAIL = 503,
        HTTP_STATUS_GATEWAY_TIMEOUT = 504,
        HTTP_STATUS_VERSION_NOT_SUP = 505,
        INET_E_INVALID_URL = unchecked((int)0x800C0002),
        INET_E_NO_SESSION = unchecked((int)0x800C0003),
        INET_E_CANNOT_CONNECT = unchecked((int)0x800C0004),
        INET_E_RESOURCE_NOT_FOUND = unchecked((int)0x800C0005),
        INET_E_OBJECT_NOT_FOUND = unchecked((int)0x800C0006),
        INET_E_DATA_NOT_AVAILABLE = unchecked((int)0x800C0007),
        INET_E_DOWNLOAD_FAILURE = unchecked((int)0x800C0008),
        INET_E_AUTHENTICATION_REQUIRED = unchecked((int)0x800C0009),
        INET_E_NO_VALID_MEDIA = unchecked((int)0x800C000A),
        INET_E_CONNECTION_TIMEOUT = unchecked((int)0x800C000B),
        INET_E_INVALID_REQUEST = unchecked((int)0x800C000C),
        INET_E_UNKNOWN_PROTOCOL = unchecked((int)0x800C000D),
        INET_E_SECURITY_PROBLEM = unchecked((int)0x800C000E),
        INET_E_CANNOT_LOAD_DATA = unchecked((int)0x800C000F),
        INET_E_CANNOT_INSTANTIATE_OBJECT = unchecked((int)0x800C0010),
        INET_E_REDIRECT_FAILED = unchecked((int)0x800C0014),
        INET_E_REDIRECT_TO_DIR = unchecked((int)0x800C0015),
        INET_E_CANNOT_LOCK_REQUEST = unchecked((int)0x800C0016)
    }
}
