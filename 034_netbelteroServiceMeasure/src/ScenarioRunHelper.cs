using System;
using System.Drawing.Imaging;
using System.Threading;
using ScenarioEditorInfo;
using net.beltero.bsl.plugin;
using System.Drawing.Drawing2D;
using net.beltero.selenium;
using System.Drawing.Text;
using RestApiClient;
using net.beltero.bsl.utils;

namespace net.beltero.ServiceMeasure
{
    /// <summary>
    /// Timeout 처리를 위한 Util 클래스
    /// </summary>
    public class TimeOutThread
    {
        /// <summary>
        /// Holds the worker started by the most recent Run call so that EndThread can abort it from
        /// outside. A later Run replaces it, so EndThread only reaches the latest worker.
        /// </summary>
        private Thread _thread;

        public delegate bool BoolAction();

        /// <summary>
        /// BoolAction 함수 실행 Thread 실행
        /// </summary>
        /// <param name="action">실행 함수</param>
        /// <param name="timeout">함수 실행 시간</param>
        /// <param name="bPlugin">Plugin에서 사용 여부</param>
        public bool Run(BoolAction action, int timeout, bool bRetry = false, bool bPlugin = false)
        {
            bool bResultThread = false;

            System.Diagnostics.Debug.WriteLine("Debug TimeOutThread Run");

            Exception exception = null;
            _thread = new System.Threading.Thread(() =>
            {
                try
                {
                    bResultThread = action();
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("TimeOutThread Exception : {0} , {1} , {2}", e.Message, e.Source, e.StackTrace);
                    exception = e;
                    bResultThread = false;
                }
            });

            System.Diagnostics.Debug.WriteLine("Debug TimeOutThread Run _thread start");

            _thread.IsBackground = true;
            // STA must be set before Start. Clipboard and other Windows Forms calls made by the
            // action need an STA thread.
            _thread.SetApartmentState(System.Threading.ApartmentState.STA);
            _thread.Start();

            System.Diagnostics.Debug.WriteLine("Debug TimeOutThread Run _thread start 2");

            ThreadUtil th = new ThreadUtil();
            // The worker is signalled first and then given up to 1100 ms to stop on its own before
            // it is aborted. That is a grace period, so the total wait can reach timeout + 1100
            // ms.
            th.SafetyJoinAndKill(_thread, timeout, 1100);


            if (th.IsTimeout())
            {
                System.Diagnostics.Debug.WriteLine("TimeOutThread Thread kill!!");
                // The result is forced to false because the worker may still have written a
                // partial value before it was aborted.
                bResultThread = false;

                //HANDLING PLUGIN
                if (bPlugin)
                {
                    net.beltero.bsl.utils.TaskKillManager.TaskKillAllProcess(); //Kill process run with Plugin

                    throw new TimeoutException();
                }

                throw new TimeoutException();
            }

            // This check comes after the timeout check, so a timeout wins over any exception the
            // worker recorded.
            if (exception != null)
                throw exception;

            System.Diagnostics.Debug.WriteLine("Debug TimeOutThread Run _thread end");

            return bResultThread;
        }

        /// <summary>
        /// Run 실행 End
        /// </summary>
        public void EndThread()
        {
            System.Diagnostics.Debug.WriteLine("Scenario Progress : EndThread ");

            if (_thread != null && _thread.IsAlive)
            {
                System.Diagnostics.Debug.WriteLine("Debug EndThread kill!!");
                _thread.Abort();
            }
        }

        /// <summary>
        /// Unlike Run, this waits with a plain Join and aborts at once with no grace period. bRetry
        /// is not read.
        /// </summary>
        public static void Execute(Action action, int timeout, bool bRetry = false)
        {
            //Allocate space for the exception, so we can to rethrow
            //the exception from the main thread.
            //Since this local variable is closured,
            //we do not have to worry about releasing it.
            System.Diagnostics.Debug.WriteLine("Debug execute scenario TimeOutThread start");
            Exception exception = null;
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    exception = e;
                    System.Diagnostics.Debug.WriteLine("Debug thread error" + e.ToString());
                }
            });

            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);


            try
            {
                thread.Start();
                System.Diagnostics.Debug.WriteLine("Debug thread start" + thread.ToString());

                // If timeout from thread is occurance, make new exception.
                if (!thread.Join(timeout))
                {
                    thread.Abort();
                    System.Diagnostics.Debug.WriteLine("Debug thread Timeout" + thread.ToString());
                    throw (new TimeoutException());
                }
            }
            finally
            {
                // This also runs when Join or Start throws, so the worker is never left alive
                // after the method leaves.
                if (thread.IsAlive)
                    thread.Abort();
            }

            System.Diagnostics.Debug.WriteLine("Debug thread end" + thread.ToString());

            //If the user-submitted code in the thread throws an exception,
            //we want to rethrow it so the main thread knows about it.
            if (exception != null)
                throw exception;
        }

        /// <summary>
        /// Passing 0 as the grace period makes SafetyJoinAndKill abort immediately once timeout ms
        /// pass without the worker finishing.
        /// </summary>
        public static void ExecuteStep(Action action, int timeout)
        {
            //Allocate space for the exception, so we can to rethrow
            //the exception from the main thread.
            //Since this local variable is closured,
            //we do not have to worry about releasing it.
            System.Diagnostics.Debug.WriteLine("Debug ExecuteStep Execute scenario TimeOutThread start");
            Exception exception = null;
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    exception = e;
                    System.Diagnostics.Debug.WriteLine("Debug thread error" + e.ToString());
                }
            });

            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);


            try
            {
                thread.Start();
                System.Diagnostics.Debug.WriteLine("Debug thread start !! " + thread.ToString());

                // If timeout from thread is occurance, make new exception.

                // Thread 에서 타임아웃이 발생하여, Exception을 새로 만들고 thread를 강제종료한다.
                ThreadUtil th = new ThreadUtil();
                th.SafetyJoinAndKill(thread, timeout, 0);

                if (th.IsTimeout())
                {
                    System.Diagnostics.Debug.WriteLine("Debug ExecuteStep Thread Timeout " + thread.ToString());

                    throw (new TimeoutException());
                }
            }
            finally
            {
                if (thread.IsAlive)
                    thread.Abort();
            }

            System.Diagnostics.Debug.WriteLine("Debug ExecuteStep Thread end" + thread.ToString());

            //If the user-submitted code in the thread throws an exception,
            //we want to rethrow it so the main thread knows about it.
            if (exception != null)
                throw exception;
        }
    }

    public class JoinThread
    {
        /// <summary>
        /// Waits with no time limit. The thread is a foreground thread, so while it runs it keeps
        /// the process alive.
        /// </summary>
        public static void Execute(Action action)
        {
            System.Diagnostics.Debug.WriteLine("Debug execute scenario joinThread start");
            Exception exception = null;
            var thread = new Thread(() =>
                                           {
                                               try
                                               {
                                                   action();

                                               }
                                               catch (Exception e)
                                               {
                                                   exception = e;
                                                   System.Diagnostics.Debug.WriteLine("Debug thread error" + e.ToString());
                                               }
                                           }) { IsBackground = false };
            thread.SetApartmentState(ApartmentState.STA);

            thread.Start();

            System.Diagnostics.Debug.WriteLine("Debug thread start" + thread.ToString());
            thread.Join();
            System.Diagnostics.Debug.WriteLine("Debug thread end" + thread.ToString());

            //If the user-submitted code in the thread throws an exception,
            //we want to rethrow it so the main thread knows about it.
            if (exception != null)
                throw exception;


        }
    }

    /// <summary>
    /// One instance serves one join. isTimeout is set and never cleared, so once a join times out
    /// every later IsTimeout on the same instance reports true.
    /// </summary>
    public class ThreadUtil
    {
        /// <summary>
        /// AutoReset: one Set releases exactly one waiter in IsKillAndThreadSleep and then the
        /// event resets itself.
        /// </summary>
        private EventWaitHandle eventScreenShot = new EventWaitHandle(false, EventResetMode.AutoReset);

        private bool isTimeout = false;

        public bool IsTimeout()
        {
            return isTimeout;
        }

        /// <summary>
        /// Meant to be polled by the worker in place of Thread.Sleep. It returns true when the
        /// worker should stop: a timeout was already recorded, or the event was set during the
        /// wait. In the second case the signal is consumed.
        /// </summary>
        public bool IsKillAndThreadSleep(int sleepTime)
        {
            if (isTimeout)
            {
                return true; // kill thread
            }

            if (eventScreenShot.WaitOne(sleepTime))
            {
                Logger.Info("Kill me : !!! {0}", sleepTime);
                return true; // kill thread
            }

            return false;
        }

        /// <summary>
        /// join timeout이 발생하면 실패하므로 최대한 Timeout을 길게 가져가도록합니다.
        /// </summary>
        public bool SafetyJoinAndKill(Thread t, int joinTime, int waitKillTimeout)
        {
            bool joinResult = false;

            if (t == null)
            {
                return false;
            }

            try
            {
                // joinTime 동안 종료되지 않으면 강제종료한다.
                if (!t.Join(joinTime))
                {
                    isTimeout = true;

                    joinResult = false;
                }
                else
                {
                    joinResult = true;
                }
            }
            finally
            {
                // This sits in finally so an interrupted Join still cannot leave the thread
                // running.
                if (t.IsAlive)
                {
                    eventScreenShot.Set();

                    if (waitKillTimeout > 10)
                    {
                        if (!t.Join(waitKillTimeout))
                            t.Abort();
                    }
                    else
                    {
                        t.Abort();
                    }
                }
            }

            return joinResult;
        }

    }

}
