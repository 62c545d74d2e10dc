/*
 * Consumes custom browser-event window messages from the thread's message loop and turns them into
 * log lines and navigation-state flags. PreFilterMessage claims any message id from
 * Navigate_Complete through DocumentFrame_Complete. ProcBrowserEvent then fetches the current
 * event list from the Argos IPC client and treats wParam as an index into it. The message is
 * dropped if the list is missing or the index is out of range. Only Before_Navigate,
 * Document_Complete and DocumentFrame_Complete change the static state in TranCommandManager and
 * CollectBrowserEvent; the other cases only log. The IPC objects are created in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using net.beltero.selenium.TransactionCommand;
using net.beltero.bsl.utils;
using net.beltero.SharedObject;
using net.beltero.CollectorManager;

namespace net.beltero.BrowserManager
{
    public class IEHookMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Members take the consecutive ids 37616 to 37628 (BROWSER_EVENT + 0x00 through + 0x0C).
        /// PreFilterMessage bounds its test by the first and last member, so a new member outside
        /// that span would not be claimed unless those bounds change.
        /// </summary>
        public enum K_BrowserEvent
        {
            Navigate_Complete = ConstValue.BROWSER_EVENT + 0x00,
            Before_Navigate = ConstValue.BROWSER_EVENT + 0x01,
            Document_Complete = ConstValue.BROWSER_EVENT + 0x02,
            OnQuit = ConstValue.BROWSER_EVENT + 0x03,
            NewWindow2 = ConstValue.BROWSER_EVENT + 0x04,   /* 37620 0x92F4 */
            NewWindow3 = ConstValue.BROWSER_EVENT + 0x05,   /* 37621 0x92F5 */
            Navigate_Error = ConstValue.BROWSER_EVENT + 0x06,   /* 37622 0x92F6 */
            NewProcess = ConstValue.BROWSER_EVENT + 0x07, /* 37623 0x92F7 */
            NewWindow = ConstValue.BROWSER_EVENT + 0x8, /* 37624 0x92F8 */
            Before_Navigate2 = ConstValue.BROWSER_EVENT + 0x9,
            Navigate_Complete2 = ConstValue.BROWSER_EVENT + 0x0A,
            NewWindow_temp = ConstValue.BROWSER_EVENT + 0x0B,  // 37627 0x92FB Temp 
            DocumentFrame_Complete = ConstValue.BROWSER_EVENT + 0x0C

        };

        public const int ARGOS_COMMAND = 0x480;  // 1152
#region MEMBER 
        private CollectPageTime writePageTIme = new CollectPageTime();
        public int beforeNavigateCount = 0;
        public string beforeNaviUrl;

        private SharedObject.ArgosIpcServer server;
        private SharedObject.ArgosIpcClient client;
        private int sharedMem_Pos = 0;

        /// <summary>
        /// Synchronized list of window handles, which the constructor seeds with the main handle.
        /// </summary>
        private ArrayList wndHandles = ArrayList.Synchronized(new ArrayList());
        private IntPtr mainHandle = IntPtr.Zero;
#endregion MEMBER 

#region INIT

        /// <summary>
        /// Records the main window handle and creates the IPC server and client. ProcBrowserEvent
        /// relies on client being set here.
        /// </summary>
        public IEHookMessageFilter(IntPtr handle)
        {
            mainHandle = handle;
            wndHandles.Add(mainHandle);
            InitArgosIpc();
        }

        ~IEHookMessageFilter()
        {
           
        }
        #endregion INIT 

        /// <summary>
        /// Browser events are handled here and taken out of dispatch; every other message continues.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            // For example, 37618 (Document_Complete) is handled and swallowed. 37629, or any
            // ordinary message, returns false and is dispatched normally.
            if (msg.Msg < (int)K_BrowserEvent.Navigate_Complete || msg.Msg > (int)K_BrowserEvent.DocumentFrame_Complete)
                return false;
            ProcBrowserEvent((K_BrowserEvent)msg.Msg, msg.WParam, msg.LParam);
            return true;
        }
        private void InitArgosIpc()
        {
            server = new SharedObject.ArgosIpcServer();
            client = new SharedObject.ArgosIpcClient();
        }

        private void ProcBrowserEvent(K_BrowserEvent eventName, IntPtr wParam, IntPtr lParam)
        {
            List<BrowserEventValue> events = null;
            try
            {
                // The list is fetched anew for every message. An exception or a null result drops
                // the event without logging.
                events = client.getEventList();
            }
            catch (Exception)
            {
            }
            if (events == null)
            {
                return;
            }
               
            int index;
            try
            {
                // wParam indexes the fetched list; for example, 2 with three events selects
                // events[2]. In a 64-bit process a value beyond int range throws
                // OverflowException, which becomes -1 and is rejected below.
                index = wParam.ToInt32();
            }
            catch (OverflowException)
            {
                index = -1;
            }

            if (index < 0 || index >= events.Count)
            {
                return;
            }

            bool bUnKnownLog = false;
            string log = "";
            switch (eventName)
            {
                // Frame completions only record the URL. Unlike Document_Complete, they leave the
                // navigation flags alone.
                case K_BrowserEvent.DocumentFrame_Complete:
                    log = string.Format("DocumentFrame_Complete --------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    CollectBrowserEvent.AddDocumentCompleteUrl(events[index].Url);
                    break;
                case K_BrowserEvent.Document_Complete:
                    log = string.Format("Document_Complete --------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    // Marks the page done: both completion flags become true and IsNaviStart
                    // becomes false, the reverse of what Before_Navigate sets.
                    TranCommandManager.IsDocComplete = true;
                    CollectBrowserEvent.IsDocumentComplete = true;
                        TranCommandManager.IsNaviStart = false;
                    CollectBrowserEvent.AddDocumentCompleteUrl(events[index].Url);

                    Logger.Info("Document_Complete!!!!!!!!!!!!!!!!!!!!!!!!");
                    break;
                case K_BrowserEvent.Before_Navigate:
                    // about:blank navigations return before logging and before the flags change,
                    // so a blank navigation does not clear IsDocComplete.
                    if (events[index].Url.Equals("about:blank"))
                    {
                        return;
                    }
                    log = string.Format("Before_Navigate ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);

                        TranCommandManager.IsNaviStart = true;
                        TranCommandManager.IsDocComplete = false;

                    break;
                case K_BrowserEvent.Navigate_Complete:
                    log = string.Format("Navigate_Complete ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.Before_Navigate2:
                    log = string.Format("Before_Navigate2 ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.Navigate_Error:
                    log = string.Format("Navigate_Error ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.NewProcess:
                    log = string.Format("NewProcess ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.NewWindow:
                    log = string.Format("NewWindow ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.NewWindow2:
                    log = string.Format("NewWindow2 ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.NewWindow3:
                    log = string.Format("NewWindow3 ---------------- {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.OnQuit:
                    log = string.Format("OnQuit ----------------");
                    break;
                case K_BrowserEvent.Navigate_Complete2:
                    // Blank pages are skipped here too, with no log line.
                    if (events[index].Url.Equals("about:blank"))
                    {
                        return;
                    }
                    log = string.Format("Navigate_Complete2 ------  {0},pid :{1} ", events[index].Url, events[index].PID);
                    break;
                case K_BrowserEvent.NewWindow_temp:
                    // Looks up an open browser window whose location matches the event URL. When
                    // none is found, log stays empty and an empty string is passed to Logger.Info.
                    SHDocVw.InternetExplorer ie = FindIE(events[index].Url);
                    if (ie != null)
                    {
                        log = string.Format("Navigate_Complete2 ---------------- {0} ", ie.LocationURL);
                    }
                    break;

                // Every id in the claimed range maps to a named member, so this branch is reached
                // only if the bounds or the enum change. Its text is built but not logged.
                default:
                    log = string.Format("UnKnown Event ---------------- {0} ", eventName.ToString());
                    bUnKnownLog = true;
                    break;
            }

            if (!bUnKnownLog)
                Logger.Info(log);
        }

        /// <summary>
        /// Searches open shell windows for one whose location equals the URL; returns null when
        /// none matches or the URL isn't absolute.
        /// </summary>
        private SHDocVw.InternetExplorer FindIE(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return null;
            }
            // Creates the COM class whose instance is cast to SHDocVw.ShellWindows, then walks its
            // windows.
            Type shellWindowType = Type.GetTypeFromCLSID(new Guid("9BA05972-F6A8-11CF-A442-00A0C90A8F39"));

            object shellWindows = Activator.CreateInstance(shellWindowType);

            foreach (SHDocVw.InternetExplorer ie in (SHDocVw.ShellWindows)shellWindows)
            {
                //Browser found!
                Uri ieUri;
                // Both sides are parsed as absolute URIs and compared as Uri objects rather than
                // as raw strings. The first match is returned.
                if (Uri.TryCreate(ie.LocationURL, UriKind.Absolute, out ieUri) && ieUri.Equals(uri))
                {
                    return ie;
                }
            }
            return null;
        }

        /// <summary>
        /// The worker loop has no exit, so Join always times out. The caller blocks for about 10
        /// seconds (10000 ms) before the thread is aborted.
        /// </summary>
        public static void BrowserEventNotify(int pageTestHandle = 0)
        {
            Logger.Info("------------------------BrowserEventNotify()");
            Thread runAPCTest = new Thread(() =>
            {
                while (true)
                {
                }
            });
            runAPCTest.Start();
            runAPCTest.Join(10000);
            if (runAPCTest.IsAlive)
            {
                runAPCTest.Abort();
            }
            Logger.Info("------------------------BrowserEventNotify() End");
        }
        /// <summary>
        /// Logs entry and exit, then returns the input times 100; for example, 3 gives 300. Int
        /// arithmetic is unchecked by default, so very large inputs wrap.
        /// </summary>
        public static int myCallback(int code)
        {
            Logger.Info("------------------------myCallback()");
            
            Logger.Info("------------------------myCallback end()");
            return code * 100;
        }
    }
}
