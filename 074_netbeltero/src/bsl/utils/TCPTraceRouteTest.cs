/*
 * Runs an external TCP trace-route process built from UserEnvironment settings and lets a caller
 * poll its output. Call StartTcpTraceTest first, then GetTraceResultText repeatedly, and
 * StopProcess to end it; all three share tcpTracePS.
 */
using System.Net.Sockets;
using System;
using System.Diagnostics;

namespace net.beltero.bsl.utils
{
	public class TCPTraceRouteTest
	{
		public Process tcpTracePS;

		public string host { get; set; }
		public int port { get; set; }
		public int timeout { get; set; }
		public int maxhops = UserEnvironment.TRACERT_MAXHOPS;

		/// <summary>
		/// Tick count taken when the object is constructed.
		/// </summary>
		public int createdt = Environment.TickCount;

		public TCPTraceRouteTest()
		{
		}

		public void StartTcpTraceTest()
		{
			// A null host skips validation and goes straight into the argument string.
			if (host != null && !StringUtils.isHostString(host))
			{
				Logger.Warning("Invalid trace host: {0}", host);
				return;
			}

			ProcessStartInfo psInfo = new ProcessStartInfo(UserEnvironment.TRACERT_PROCESSNAME);

			psInfo.Arguments = string.Format(UserEnvironment.TRACERT_ARGUMENT, host, port, timeout, maxhops);
			ProcessManager.NoUIConsole(psInfo);
			psInfo.LoadUserProfile = true;
			tcpTracePS = new Process();
			tcpTracePS.StartInfo = psInfo;

			tcpTracePS.Start();
		}

		public string GetTraceResultText()
		{
			char[] inArray = new char[4096];
			if (tcpTracePS == null)
				return "TCP TracePS IS NULL";
			if (tcpTracePS.StandardOutput == null)
				return "TCP TracePS  StandardOutput IS NULL";

			// Blocks until output arrives; null comes back only once nothing is read and the
			// process has exited, marking the end of output.
			int resultCnt = tcpTracePS.StandardOutput.Read(inArray, 0, 4096);

			if (resultCnt <= 0 && tcpTracePS.HasExited)
			{
				Logger.Info("Process IS Exited!! {0}, {1}:{2}, {3}", tcpTracePS.Id, host, port, timeout);
				return null;
			}

			if (resultCnt == 0)
				return "";

			return new string(inArray, 0, resultCnt);
		}

		public void StopProcess()
		{
			try
			{
				tcpTracePS.Kill();
			}
			catch (Exception e)
			{
				Logger.Warning(e.ToString());
			}
		}
	}
}
