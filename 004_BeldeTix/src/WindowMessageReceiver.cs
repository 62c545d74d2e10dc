/*
 * A hidden window that receives window messages for the process and republishes selected ones
 * through the static MessageReceive event. Start runs the window on its own background STA thread
 * with a separate message loop; under Mono it only shows the window on the caller's loop.
 * SetVisibleCore keeps the window invisible and records the instance. Stop clears all subscribers,
 * then runs endForm on the window's thread, which ends the form and exits the process. Subscribers
 * are called on whichever thread owns the window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.bsl.win32.classes;

namespace BeldeTix {
    public partial class WindowMessageReceiver : Form {
        public delegate void MessageReceiveDelegate(Message msg);
        /// <summary>
        /// Static, so subscribers need no instance; Stop sets it to null.
        /// </summary>
        public static event MessageReceiveDelegate MessageReceive;
        private static WindowMessageReceiver mInstance;
        public WindowMessageReceiver() {
            
        }
        /// <summary>
        /// The thread t is a single static instance, so a second call to Start throws
        /// ThreadStateException, which is caught and logged.
        /// </summary>
        public static void Start() {
            try {
                // Mono's X11 driver reads one display connection for every message loop: a second loop takes the
                // events another thread waits for (a scrolled panel then hangs), so there the launcher's loop serves it.
                if(Type.GetType("Mono.Runtime") != null) { new WindowMessageReceiver().Show(); return; }
                // A thread that runs a WinForms message loop must be STA.
                t.SetApartmentState(ApartmentState.STA);
                // A background thread does not keep the process alive on its own.
                t.IsBackground = true;
                t.Start();
            } catch(Exception e) {
                Logger.Error("WindowMessageReceiver , Start => {0} ", new[] {
                    e.ToString()
                });
            }
        }

        public static void Stop() {
            try {
                // Calling Stop before the window exists throws here, and the error is logged.
                if(mInstance == null) throw new InvalidOperationException("Notifier not started");
                MessageReceive = null;
                // Subscribers are cleared first so no handler runs during shutdown; Invoke runs
                // endForm on the window's thread.
                mInstance.Invoke(new MethodInvoker(mInstance.endForm));
            } catch(Exception e) {
                Logger.Error("WindowMessageReceiver , Stop => {0} ", new[] {
                    e.ToString()
                });
            }


        }

        /// <summary>
        /// Runs the hidden receiver window's message loop on this thread; showing it sets mInstance.
        /// </summary>
        private static void runForm() {
            try {
                Application.Run(new WindowMessageReceiver());
                
            } catch(Exception e) {
                Logger.Error("WindowMessageReceiver , runForm => {0} ", new[] {
                    e.ToString()
                });
            }
        }

        private void endForm() {
            try {
                timer.Stop();
                timer.Dispose();
                if(t != null && t.IsAlive) {
                    t.Abort();
                }
                this.Close();
            } catch(Exception e) {
                Logger.Error("WindowMessageReceiver , endForm => {0} ", new[] {
                    e.ToString()
                });
            }
            // This ends the whole process with exit code 0, not just this window.
            Environment.Exit(0);
        }
        private static System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private static Thread t = new Thread(runForm);
        /// <summary>
        /// RegisterWindowMessage returns the same id for the same name in every process, so other
        /// programs can send these messages by name.
        /// </summary>
        private static readonly int WM_CALL_LAUNCHER = WinApis.RegisterWindowMessage(@"WM_CALL_LAUNCHER");
        private static readonly int WM_ACTIVATE_LAUNCHER = WinApis.RegisterWindowMessage(@"WM_ACTIVATE_LAUNCHER");
        private const int WM_COPYDATA = 0x4A;
        public static string url;


        /// <summary>
        /// The window is forced invisible, and the handle is created on the first call so the
        /// window can still receive messages without ever being shown.
        /// </summary>
        protected override void SetVisibleCore(bool value) {
            if(mInstance == null) CreateHandle();
            mInstance = this;
            value = false;
            base.SetVisibleCore(value);
        }

        protected override void WndProc(ref Message m) {
            try {

                if(m.Msg == 537) {
                    // A local copy of the subscriber list is used, so clearing the event between
                    // the check and the call cannot leave it null.
                    MessageReceiveDelegate listeners = MessageReceive;
                    if(listeners != null) {
                        listeners(m);
                    }
                }
                // The three named messages are passed to subscribers unchanged.
                if(m.Msg == WM_CALL_LAUNCHER) {
                    if(MessageReceive != null) {
                        MessageReceive(m);
                    }

                } else if(m.Msg == WM_COPYDATA) {
                    if(MessageReceive != null) {
                        MessageReceive(m);
                    }

                } else if(m.Msg == WM_ACTIVATE_LAUNCHER) {
                    if(MessageReceive != null) {
                        MessageReceive(m);
                    }
                }            
            } finally {
                // Default processing runs even if a subscriber throws, and the exception still
                // propagates.
                base.WndProc(ref m);
            }
        }
    }
}
