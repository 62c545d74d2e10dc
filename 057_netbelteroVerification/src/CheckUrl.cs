/*
 * Polls whether the browser has reached a given URL, calling CollectBrowserEvent.CheckUrl every
 * 100 ms on a background thread until it stops returning the fail code, the scenario is marked
 * failed, or the timeout expires. An empty URL returns Result_Value_is_not_set without starting a
 * thread. Otherwise Run returns the last code the check produced, or Result_Fail on timeout.
 */
using System;
using System.Threading;
using net.beltero.bsl.utils;
using net.beltero.selenium.TransactionCommand;
using net.beltero.CollectorManager;

namespace net.beltero.Verification
{
    public class CheckUrl
    {
        public Thread runThread;
        
        /// <summary>
        /// Run compares only against Result_Fail; any other value from CollectBrowserEvent.CheckUrl
        /// ends polling and is returned as it stands.
        /// </summary>
        const int Result_Success = 1;
        const int Result_Fail	= 0;
        const int Result_Error   = -1;        
		const int Result_Value_is_not_set  = -2;


        public Int32 Run(string checkurl, Int32 timeout)
        {
            string url = checkurl;
            // Null or empty is mapped to "notset", so a literal "notset" URL is rejected as well.
            if (string.IsNullOrEmpty(url))
            {
                url = "notset";
            }        
            

            if ( url.Equals("notset") )
            {
                Logger.Warning("CheckURL value is NULL");
                return Result_Value_is_not_set;
            }

            int resultCode = Result_Fail ;
            bool bStop = false;

            ThreadUtil threadUtil = new ThreadUtil();

            runThread = new Thread(
                delegate()
                {
                    try
                    {
                        
                        // The check runs before the sleep, so a URL that already matches is
                        // reported without waiting.
                        while (resultCode == Result_Fail)
                        {
                            if (bStop)
                            {                                
                                return;
                            }

                            if (TranCommandManager.IsFailed)
                            {                                
                                // Leaves resultCode at Result_Fail, so a stopped scenario makes
                                // Run return 0.
                                break;
                            }

                            resultCode = CollectBrowserEvent.CheckUrl(url);

                            if (threadUtil.IsKillAndThreadSleep(100))
                                return;
                        }

                        
                    }
                    catch (ThreadInterruptedException)
                    {
                        Logger.Info("ThreadInterruptedException CheckDocument: {0}", Thread.CurrentThread.ManagedThreadId);
                    }
                    catch (ThreadAbortException)
                    {
                        Logger.Info("ThreadAbortException CheckDocument: {0}", Thread.CurrentThread.ManagedThreadId);
                    }
                    catch (Exception exp1)
                    {
                        Logger.Info("Exception CheckDocument: {0} // {1}", Thread.CurrentThread.ManagedThreadId, exp1.Message);
                    }

                });


            runThread.IsBackground = true;
            runThread.Start();
            // A wait-kill value of 10 is not above the threshold in SafetyJoinAndKill, so a worker
            // still alive after the join is aborted at once, without a grace period.
            threadUtil.SafetyJoinAndKill(runThread, timeout, 10);

            if (threadUtil.IsTimeout())
            {
                // A timeout overrides any code the worker may have set while it was being stopped.
                resultCode = Result_Fail;
                Logger.Info("CheckDocument is Timeout.");
            }
            
            return resultCode;
        }

        private void IsAliveToKill(Thread thr)
        {
            if (thr.IsAlive)
            {
                thr.Abort();
            }
        }

    }
}
