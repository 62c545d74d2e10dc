/*
 * Keeps the Windows clock within 5 s of the server. Construction stops the Windows Time service
 * through sc.exe. callSyncTime asks the server for its time and writes it with the Win32
 * SetSystemTime call when the gap is larger.
 */
using System;
using System.Runtime.InteropServices;

using net.beltero.bsl.utils;
using net.beltero.bsl.collector;

using System.Diagnostics;

using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class SyncTime
    {
        /// <summary>
        /// Field order and ushort widths match the Win32 SYSTEMTIME structure, so it can be passed
        /// by reference to the kernel32 calls.
        /// </summary>
        public struct SystemTime
        {
            public ushort Year;
            public ushort Month;
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Millisecond;
        }

        [DllImport("kernel32.dll", EntryPoint = "GetSystemTime", SetLastError = true)]
        public static extern void Win32GetSystemTime(ref SystemTime sysTime);

        [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        public static extern bool Win32SetSystemTime(ref SystemTime sysTime);

        public SyncTime()
        {
            StopW32Time();
        }

        private void StopW32Time()
        {
            
            try
            {
                // sc.exe is only launched; the using block disposes the handle without waiting for
                // the service to stop.
                using (Process p = Process.Start("sc.exe", " stop w32Time"))
                {
                }
            }
            catch (Exception e)
            {
                Logger.Warning("W32Time Service Stop : " + e.ToString());
            }
        }

        public void callSyncTime(QMSService qmsClient)
        {
            try
            {
                getServerTimeResponse timeResp = ManagerAPIConverter.GetInstance.getServerTime(qmsClient);
                // Nothing changes when the response carries no time.
                if(timeResp.returnSpecified)
                {
                    DateTime serverTimeUTC = timeResp.@return.Value;
                    DateTime serverTimeLocal = serverTimeUTC.ToLocalTime();
                    DateTime localTime = DateTime.Now;
                    TimeSpan diffTime = localTime.Subtract(serverTimeLocal);
                    // Local 10:00:07 against server 10:00:00 gives +7 s and sets the clock; a gap
                    // of 4 s either way leaves it alone.
                    if(diffTime.TotalSeconds > 5 || diffTime.TotalSeconds < -5)
                    {
                        //update window time
                        SystemTime st = new SystemTime();
                        Logger.Info("Change Window Time : {0} --> {1} ", DateTime.Now, serverTimeLocal);
                        // SetSystemTime takes UTC, hence the conversion. DayOfWeek and Millisecond
                        // stay 0, so the clock is set to a whole second.
                        DateTime updateTimeUTC = serverTimeUTC.ToUniversalTime();

                        st.Year = (ushort)updateTimeUTC.Year;
                        st.Month = (ushort)updateTimeUTC.Month;
                        st.Day = (ushort)updateTimeUTC.Day;
                        st.Hour = (ushort)updateTimeUTC.Hour;
                        st.Minute = (ushort)updateTimeUTC.Minute;
                        st.Second = (ushort)updateTimeUTC.Second;

                        Win32SetSystemTime(ref st);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from the server call or the clock update are logged as warnings and the
                // clock is left as it was.
                Logger.Warning("W32Time Service Stop : " + e.ToString());
            }
        }
    }
}
