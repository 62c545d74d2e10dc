/*
 * Pairs a polling worker thread with the thread that waits for it. The worker sleeps through
 * IsKillAndThreadSleep; the waiter bounds the worker with SafetyJoinAndKill, which sets a shared
 * event and the isTimeout flag. isTimeout is only ever set to true, so each worker/waiter pair
 * uses its own instance.
 */
using System;
using System.Linq;
using System.Threading;
using net.beltero.bsl.utils;

namespace net.beltero.Verification
{
    public class ThreadUtil
    {
        /// <summary>
        /// Auto-reset: one Set releases a single pending or later WaitOne and then resets itself.
        /// </summary>
        EventWaitHandle eventScreenShot = new EventWaitHandle(false, EventResetMode.AutoReset);
        private bool isTimeout = false;

        public bool IsTimeout()
        {
            return isTimeout;
        }
        /// <summary>
        /// 쓰레드를 sleep 시키고, 그동안 kill signal이 오면, return true
        /// 아니면 return false
        /// 
        /// SafetyJoinAndKill에 의해 EventWaitHandle 셋되면, sleepTime과 상관없이, 바로 Kill 됨.
        /// 
        /// </summary>
        public bool IsKillAndThreadSleep(int sleepTime)
        {
            // Once the join has timed out, every later call returns true at once, even after the
            // event has been consumed.
            if(isTimeout)
            {
                return true;
            }
            
            if (eventScreenShot.WaitOne(sleepTime))
            {
                Logger.Info("Kill me : !!! {0}", sleepTime);
                return true;
            }

            return false;
        }

        public bool SafetyJoinAndKill(Thread t, Int32 joinTime, Int32 waitKillTimeout)
        {
            bool bRet = false;

            if (t == null)
            {
                return false;
            }

            try
            {

                // Join returns false when the thread is still running after joinTime ms; isTimeout
                // is set before the event in the finally.
                if (!t.Join(joinTime))
                {
                    isTimeout = true;
                    bRet = false;
                }

                bRet = true;
            }
            finally
            {
                // Runs even if Join throws, so a live worker is always signalled or aborted.
                if (t.IsAlive)
                {
                    eventScreenShot.Set();
                    // Above 10 ms the worker gets this long to notice the event and exit by
                    // itself. Example: 100 waits up to 100 ms before Abort; 10 or less aborts
                    // immediately.
                    if (waitKillTimeout > 10)
                    {
                        if (!t.Join(waitKillTimeout))
                            t.Abort();
                    }
                    else
                        t.Abort();
                }            
            }

            return bRet;
        }
    }
}
