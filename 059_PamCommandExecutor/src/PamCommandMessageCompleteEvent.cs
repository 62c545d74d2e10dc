/*
 * Receives the tray's answer to a command: Start creates a hidden form on its own background
 * thread with a message loop, and WindowHandle exposes that window so the sender can put it into
 * the WM_COPYDATA payload. When a copy-data message with a known command code in wParam arrives,
 * the result text is printed, the window is closed and the whole process ends with exit code 0.
 * Start must run before WindowHandle is read; until then the handle is zero. Because the thread is
 * a background thread, the window keeps the process alive only while the main thread is still
 * running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using static PamCommandExecutor.Win32Apis;

namespace PamCommandExecutor
{
    /// <summary>
    /// PAM 등록 결과를 PamTray로부터 받기 위한 Message thread.
    /// </summary>
    public static class PamCommandMessageCompleteEvent
    {
        private delegate void PamCommandCompletedEvent(WmCopyDataInTray.K_PamCommandType cmdType, string message);
        /// <summary>
        /// Command codes read from wParam; their values equal the first two in
        /// Win32Apis.K_PamCommandType, which is what lets the cast in ReceiveWmCopyData match.
        /// </summary>
        public class WmCopyDataInTray
        {
            public const int BELTERO_EVENT = 0x82F0;
            public const int PAM_CMD_EVENT = 0x182F0;

            public enum K_PamCommandType
            {
                RegistPAM = 0x182F0, /// < Register PAM            
                UnregistPAM = 0x182F1,
            };
        }

        private class MessageWindow : Form
        {
            public event PamCommandCompletedEvent CommandCompletedEvent;
            private const int K_WM_COPYDATA = 0x4A;

            // ctor window message thread.
            public MessageWindow(PamCommandCompletedEvent completedEvent)
            {
                this.CommandCompletedEvent = completedEvent;
            }

            /// <summary>
            /// Copy-data messages are consumed here without reaching the base handler; every other
            /// message gets the default form handling.
            /// </summary>
            protected override void WndProc(ref Message msg)
            {                
                int message = msg.Msg;

                switch (message)
                {
                    case K_WM_COPYDATA:

                        this.ReceiveWmCopyData(msg);                                                
                        break;

                    default:
                        base.WndProc(ref msg);
                        break;
                }
            }

            //  WM_COPYDATA message process
            //  PAM Tray 메세지 핸들러
            private void ReceiveWmCopyData(Message msg)
            {                
                // lpData points to memory the sender provides only for the duration of this
                // message, so the payload is read here, inside the handler.
                Win32Apis.COPYDATASTRUCT cds = (COPYDATASTRUCT)msg.GetLParam(typeof(COPYDATASTRUCT));
                WmCopyDataInTray.K_PamCommandType cmdType = (WmCopyDataInTray.K_PamCommandType)(int)msg.WParam;

                switch (cmdType)
                {
                    case WmCopyDataInTray.K_PamCommandType.RegistPAM:

                        // The payload is read only if its size equals the marshaled size of
                        // S_CommandParameter; a block of any other size is ignored and no result
                        // is reported.
                        if (cds.cbData == System.Runtime.InteropServices.Marshal.SizeOf(typeof(Win32Apis.S_CommandParameter)))
                        {
                            Win32Apis.S_CommandParameter param = (Win32Apis.S_CommandParameter)System.Runtime.InteropServices.Marshal.PtrToStructure(cds.lpData, typeof(Win32Apis.S_CommandParameter));
                                                        
                            this.CommandCompletedEvent?.Invoke(WmCopyDataInTray.K_PamCommandType.RegistPAM, param.cmdParameter);
                        }

                        break;

                    case WmCopyDataInTray.K_PamCommandType.UnregistPAM:

                        Console.WriteLine("WmCopyDataInTray.K_PamCommandType.UnregistPAM");

                        // The unregistration answer ends the process through the same handler,
                        // with an empty message.
                        this.CommandCompletedEvent?.Invoke(WmCopyDataInTray.K_PamCommandType.RegistPAM, "");

                        return;

                    default:
                        Console.WriteLine("WndProc() :: Receive cmd line, Undefined command {0}", cmdType);

                        break;
                }
            }

        }

        /// <summary>
        /// Set on the window thread during Initialize; _lock guards both creation and closing.
        /// </summary>
        private static MessageWindow _window;
        private static IntPtr _windowHandle;
        private static object _lock = new Object();
        private static SynchronizationContext _context;

        public static void Start()
        {
            Initialize();
        }

        /// <summary>
        /// GetPamRegistCompleteEventMessageHandle
        /// </summary>        
        public static IntPtr WindowHandle
        {
            get { return _windowHandle; }
        }

        private static void Initialize()
        {
            lock (_lock)
            {
                // A second Start finds the window already created and does nothing, so the handle
                // stays the same.
                if (_window == null)
                {
                    _context = AsyncOperationManager.SynchronizationContext;

                    // create window and start running on new thread
                    using (ManualResetEvent mre = new ManualResetEvent(false))
                    {
                        // The form is created on the thread that runs its message loop; reading
                        // Handle forces the native window to exist before the waiting caller
                        // resumes.
                        Thread thread = new Thread(delegate ()
                        {
                            _window = new MessageWindow(_window_CommandCompletedEvent);

                            _windowHandle = _window.Handle;

                            mre.Set();
                            Application.Run(); // Create local Loop of window Message
                        });

                        thread.Name = "PamCommandMessageCompleteEvent";
                        thread.IsBackground = true;
                        thread.Start();

                        // Blocks until the new thread has set _windowHandle, so Start returns with
                        // a usable handle.
                        mre.WaitOne();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the window thread; Environment.Exit ends the process, including the main thread
        /// wherever it is at that moment.
        /// </summary>
        private static void _window_CommandCompletedEvent(WmCopyDataInTray.K_PamCommandType cmdType, string message)
        {
            Console.WriteLine("Command Result : {0}", message);

            Close();

            Environment.Exit(0);
        }
        /// <summary>
        /// Stop local Message window.
        /// </summary>
        public static void Close()
        {
            lock (_lock)
            {
                if (_window != null)
                {
                    // From the handler on the window thread no marshaling is needed; from another
                    // thread, Invoke runs the close on the window's own thread and waits for it.
                    if (_window.InvokeRequired)
                    {
                        Action dlg = delegate ()
                        {
                            _window.Close();
                        };

                        _window.Invoke(dlg);
                    }
                    else
                    {
                        _window.Close();
                    }
                }
            }
        }
    }
}
