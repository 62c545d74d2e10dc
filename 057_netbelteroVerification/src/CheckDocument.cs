/*
 * Waits for a web page to finish loading. Run picks a completion check from the browser kind, then
 * a background worker polls it every 100 ms. Polling stops when the check reports complete, a
 * navigation error or a failed transaction occurs, or the timeout ends the join.
 */
using System;
using System.Threading;

namespace net.beltero.Verification
{
    public class CheckDocument
    {
        public delegate bool checkDocumentEvent();
        public Thread runThread = null;

        /// <summary>
        /// Completion check used for ie, chrome_extension and embedie, read from
        /// CollectBrowserEvent.IsDocumentComplete.
        /// </summary>
        bool checkDone()
        {
            return (net.beltero.CollectorManager.CollectBrowserEvent.IsDocumentComplete);
        }
        public bool Run(int timeout, CheckDocument.checkDocumentEvent checkComplete, string browserKind)
        {
            // Only the registry value is lowercased; a browserKind passed in must already be
            // lowercase, so "IE" falls to the warning branch and returns false.
            string type = browserKind;
            if (String.IsNullOrWhiteSpace(type))
            {
                type = ((String)bsl.utils.MirelorRegistry.ReadMirelorReg("BrowserType", "chrome", @"Software\MIRELOR LABS\UxRobotForRPA")).ToLower();
            }

            // ie, chrome_extension and embedie replace the caller's delegate with checkDone.
            // chrome, edge and iemode keep checkComplete as passed, so it must be non-null:
            // invoking null inside the worker throws, which is only logged and leaves result
            // false.
            if (type.Equals("ie"))
            {
                checkComplete = checkDone;
            }
            else if (type.Equals("chrome_extension"))
            {
                checkComplete = checkDone;
            }
            else if (type.Equals("embedie"))
            {
                checkComplete = checkDone;
            }
            else if (type.Equals("chrome") || type.Equals("edge") || type.Equals("iemode"))
            {
            }
            else
            {
                // Any other kind returns false at once, without starting a worker.
                net.beltero.bsl.utils.Logger.Warning("verify Failed!!!!!   ,  This Verify Item is Only Use Web Scenario(IE, Chrome), ");
                return false;
            }



            bool result = false;
            ThreadUtil threadUtil = new ThreadUtil();

            runThread = new Thread(() =>
            {
                try
                {
                    do
                    {
                        if (selenium.TransactionCommand.TranCommandManager.IsFailed)
                        {
                            break;
                        }
                        // Completion is tested before the navigation-error flag, so a page
                        // reporting both counts as success.
                        if (checkComplete())
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            if (net.beltero.CollectorManager.CollectBrowserEvent.IsNavigateError)
                            {
                                result = false;
                                break;
                            }
                        }
                    } while (!threadUtil.IsKillAndThreadSleep(100));
                }
                catch (ThreadInterruptedException)
                {
                    net.beltero.bsl.utils.Logger.Info("ThreadInterruptedException CheckDocument: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (ThreadAbortException)
                {
                    net.beltero.bsl.utils.Logger.Info("ThreadAbortException CheckDocument: {0}", Thread.CurrentThread.ManagedThreadId);
                }
                catch (Exception e)
                {
                    net.beltero.bsl.utils.Logger.Info("Exception CheckDocument: {0} // {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
                }
                return;
            });
            runThread.IsBackground = true;
            runThread.Start();
            // Blocks for up to timeout; result is read only after the join, and a timeout forces
            // it to false.
            threadUtil.SafetyJoinAndKill(runThread, timeout, 100);
            if (threadUtil.IsTimeout())
            {
                result = false;
                net.beltero.bsl.utils.Logger.Info("Checkdocument is Timeout.");
            }

            return result;
        }

        private void IsAliveToKill(Thread thr)
        {
            if (thr.IsAlive)
                thr.Abort();
        }
    }
}
