/*
 * Numeric window-message ids for the browser-management code. The class has no access modifier, so
 * it is internal to this assembly. Most ids are offsets from BELTERO_EVENT, which is itself an
 * offset above WM_APP, so they stay in the Windows range for application-private messages. Each
 * offset here is distinct, and a new id must not reuse an existing value.
 */
namespace net.beltero.BrowserManager
{
    class ConstValue
    {
        private const int WM_APP = 0x8000;
        /// <summary>
        /// BELTERO_EVENT works out to 0x82F0 (33520). For example, UWM_WININET_REPORT_DONE_EVENT is
        /// 0x82F0 + 0x10 = 0x8300 (33536).
        /// </summary>
        private const int BELTERO_EVENT = (WM_APP + 0x2F0);

        public const int UWM_WININET_REPORT_DONE_EVENT = BELTERO_EVENT + 0x10;
        public const int UWM_WININET_REPORT_PAGE_DONE_EVENT = BELTERO_EVENT + 0x12;

        public const int UWM_WININET_REQUEST_EVENT = BELTERO_EVENT + 0x05;
        public const int UWM_WININET_REQUEST_EVENT_SHAREMAP = BELTERO_EVENT + 0x15;

        public const int UWM_WININET_RESPONSE_DONE_EVENT = BELTERO_EVENT + 0x06;

        public const int UWM_INTERNET_STATUS_RESOLVING_NAME = BELTERO_EVENT + 0x40;
        public const int UWM_INTERNET_STATUS_NAME_RESOLVED = BELTERO_EVENT + 0x41;
        public const int UWM_INTERNET_STATUS_CONNECTING_TO_SERVER = BELTERO_EVENT + 0x42;
        public const int UWM_INTERNET_STATUS_CONNECTED_TO_SERVER = BELTERO_EVENT + 0x43;
        public const int UWM_INTERNET_STATUS_SENDING_REQUEST = BELTERO_EVENT + 0x44;
        public const int UWM_INTERNET_STATUS_REQUEST_SENT = BELTERO_EVENT + 0x45;
        public const int UWM_INTERNET_STATUS_RECEIVING_RESPONSE = BELTERO_EVENT + 0x46;
        public const int UWM_INTERNET_STATUS_REDIRECT = BELTERO_EVENT + 0x47;
        public const int UWM_INTERNET_STATUS_RESPONSE_RECEIVED = BELTERO_EVENT + 0x48;

        public const int UWM_VERIFY_COMPLETE = BELTERO_EVENT + 0x100;         //UI에 검증이 완료 했다고 알려준다.
        public const int UWM_MY_HANDLE = BELTERO_EVENT + 0x101;         //자신의 핸들을 가지고 있는 윈도우에게 전송하며 가지고 있는 모듈내 핸들 값을 넘겨준다.
        public const int UWM_DOCUMENT_COMPLETE = BELTERO_EVENT + 0x102;
        public const int UWM_WININET_REQUEST_REDIRECT_EVENT = BELTERO_EVENT + 0x04;
        public const int UWM_NAVIGATE_START_EVENT = BELTERO_EVENT + 0x0F;

        


        /// <summary>
        /// Browser event base sits apart from BELTERO_EVENT; 0x92F0 is 37616 in decimal.
        /// </summary>
        public const int BROWSER_EVENT = 0x92F0;                              // 37616 
        /// <summary>
        /// The standard Win32 WM_COPYDATA id (0x4A), kept beside the private ids. It is not derived
        /// from either base.
        /// </summary>
        public const int WM_COPYDATA = 74;

        public const int UWM_WININET_REQUEST_REDIRECT_EVENT_SHARE_MEM = BELTERO_EVENT + 0x14;

        public const int UWM_WININET_RESPONSE_DONE_EVENT_SHARE_MEM = BELTERO_EVENT + 0x16;

        /// <summary>
        /// The largest offset in the set: 0x82F0 + 0x200 = 0x84F0 (34032), still below
        /// BROWSER_EVENT.
        /// </summary>
        public const int UWM_GET_WINET_ST = BELTERO_EVENT + 0x200;
    }
}
