/*
 * Waits for a popup or window to appear, either by handing the wait to a caller-supplied delegate
 * or by polling for a matching application window handle on a background thread bounded by a
 * timeout. The title/url overload only checks its input and forwards to waitPopup together with
 * runThread. The class-name overload assigns runThread to a worker that tests for the window every
 * 100 ms until it is found, the scenario is marked failed, or its ThreadUtil signals a kill. The
 * caller joins that worker through SafetyJoinAndKill and reports false on timeout. runThread is
 * public so VerifyManager.StopVerify can abort the worker.
 */
using System;
using System.Threading;
using net.beltero.selenium;
using net.beltero.selenium.TransactionCommand;
using net.beltero.bsl.utils;

namespace net.beltero.Verification
{
    public class CheckPopupWIndow
    {
        public Thread runThread;

        public delegate bool WaitPopupDelegate(
            string title,
            string url,
            int timeout,
            Thread waitPopupThread);

        public WaitPopupDelegate waitPopup;

        public bool Run(string title, string url, Int32 timeout)
        {
            // Rejects only when both are empty; a title alone or a URL alone is enough to proceed.
            if (string.IsNullOrEmpty(url) && string.IsNullOrEmpty(title))
            {
                Logger.Warning("CheckPopupWIndow value is NULL");
                return false;
            }

            // waitPopup must be assigned first or this call throws NullReferenceException.
            // runThread is assigned only by the other overload, so on a fresh instance the
            // delegate receives null.
            return waitPopup(title, url, timeout, runThread);
        }

        public bool Run(string className, string title, string procName, Int32 timeout)
        {
            // The call is rejected only when all three criteria are empty; any one of them is
            // enough to search with.
            if (string.IsNullOrEmpty(className) && string.IsNullOrEmpty(title) && string.IsNullOrEmpty(procName))
            {
                Logger.Warning("CheckPopupActiveXWIndow value is NULL");
                return false;
            }

            // Captured by the worker lambda and written there; it is read on this thread only
            // after SafetyJoinAndKill has returned.
            bool bFind = false;

            TranSelectWindow sw = new TranSelectWindow();
            SelectWindowFindInfo wndInfo = new SelectWindowFindInfo(className, title, procName);
            ThreadUtil threadUtil = new ThreadUtil();

            runThread = new Thread(delegate()
            {
                try
                {
                    // Checks first and sleeps afterwards, so a window that is already open is
                    // found without delay. IsKillAndThreadSleep returns true on a kill signal or
                    // timeout, which ends the loop.
                    do
                    {
                        if (TranCommandManager.IsFailed)
                        {                            
                            break;
                        }

                        // A zero handle means no window matched the class name, title and process
                        // name yet.
                        if (sw.FindApplicationHandle(wndInfo) != IntPtr.Zero)
                        {
                            bFind = true;
                            break;
                        }
                    } while (!threadUtil.IsKillAndThreadSleep(100));
                }
                catch (ThreadInterruptedException)
                {
                    Logger.Info("ThreadInterruptedException WaitingPopup: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    Logger.Info("ThreadAbortException WaitingPopup: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception exp1)
                {
                    Logger.Info("Exception WaitingPopup: {0} // {1}", Thread.CurrentThread.ManagedThreadId, exp1.Message);
                }
            });

            runThread.IsBackground = true;
            runThread.Start();

            // Waits up to timeout ms. If the worker is still alive, it is signalled and given up
            // to 100 ms more before being aborted.
            threadUtil.SafetyJoinAndKill(runThread, timeout, 100);

            // A timeout forces false even if the worker set bFind just as the join gave up.
            if(threadUtil.IsTimeout())
            {
                bFind = false;
                Logger.Info("WaitingPopup is Timeout.");
            }
            
            return bFind;
        }

        private void IsAliveToKill(Thread thr)
        {
            if (thr != null && thr.IsAlive)
            {
                thr.Abort();
            }
        }
    }
}
