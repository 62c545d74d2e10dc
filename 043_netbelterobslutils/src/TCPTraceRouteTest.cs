/*
 * Runs an external trace-route program whose name and argument template come from UserEnvironment,
 * filled with host, port, timeout and maxhops. Set those properties, call StartTcpTraceTest, poll
 * GetTraceResultText to read output, and call StopProcess to end the run. createdt records the
 * tick count at construction.
 */
using System;

namespace net.beltero.bsl.utils
{
    public class TCPTraceRouteTest
    {
        public string host { get; set; }
        public int port { get; set; }
        public int timeout { get; set; }        
        public int maxhops = UserEnvironment.TRACERT_MAXHOPS;

        public System.Diagnostics.Process tcpTracePS;
        public Int32 createdt = Environment.TickCount;

        public TCPTraceRouteTest( )
        {

        }

        public void StartTcpTraceTest()
        {
            System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo(UserEnvironment.TRACERT_PROCESSNAME);
            ps.Arguments = string.Format(UserEnvironment.TRACERT_ARGUMENT, this.host, this.port, this.timeout, this.maxhops);
            // Standard output must be redirected for GetTraceResultText to read it, and that
            // requires UseShellExecute to be false.
            ps.RedirectStandardOutput = true; // 출력 읽을거임~
            ps.UseShellExecute = false; // cmd 창 띄우지 않기
            ps.LoadUserProfile = true;

            this.tcpTracePS = new System.Diagnostics.Process();
            tcpTracePS.StartInfo = ps;
            tcpTracePS.Start();
        }
       
        /// <summary>
        /// Returns up to 4096 characters per call. It returns null once output is exhausted and the
        /// process has exited, and an empty string when nothing was read but the process is still
        /// running.
        /// </summary>
        public string GetTraceResultText()
        {
            char[] buffer = new char[4096];
            if (tcpTracePS == null)
                return "TCP TracePS IS NULL";
            if (tcpTracePS.StandardOutput == null)
                return "TCP TracePS  StandardOutput IS NULL";

            int Size  = tcpTracePS.StandardOutput.Read(buffer, 0, 4096);
            if (Size <= 0)
            {
                if (tcpTracePS.HasExited)
                {
                    Logger.Info("Process IS Exited!! {0}, {1}:{2}, {3}", tcpTracePS.Id, host, port, timeout);
                    return null;
                }
            }
            if (Size == 0)
                return "";
            else
                return new string(buffer, 0, Size);
                                   
        }

        public void StopProcess()
        {
            try
            {
                // Kill throws if the process has exited or was never started; the exception is
                // logged rather than passed on.
                tcpTracePS.Kill();
            }
            catch(Exception e)
            {
                Logger.Warning(e.ToString());
            }
        }
    }
}
