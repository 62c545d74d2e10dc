/*
 * Runs Python package commands and collects console output for the caller. A shared process sends
 * each stdout and stderr line into static buffers, and a one-shot timer sets a flag once no new
 * stdout line has come for the timer's interval. The caller then polls waitStandardOutput, which
 * pumps the Windows Forms message loop until that flag is set or a timeout passes, and clears both
 * buffers after returning their text. Package commands go through one shared DorrirexPpm instance
 * created in the static constructor, which executePythonCommand prepares again whenever the static
 * availability check fails.
 */
using Newtonsoft.Json;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Runtime.InteropServices;
using System.Text;
using galmevik;

namespace PlugInModule
{
    public static class PluginVenvConsole 
    {
        /// <summary>
        /// memcmp from the C runtime compares count bytes of both arrays and returns zero on a
        /// match; CheckEqualPpmFile calls it only after checking that the lengths are equal, so
        /// count fits both arrays.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int memcmp(byte[] b1, byte[] b2, UIntPtr count);

        /// <summary>
        /// init deletes this folder and everything under it if it exists.
        /// </summary>
        static string venvPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Argos\\Stu\\python_Venv"; // 가상환경을 생성할 폴더 경로
        /// <summary>
        /// One process shared by every call; its stdout and stderr handlers are attached once in
        /// the static constructor and fill sb and errorSb.
        /// </summary>
        static Process pr = new Process();
        /// <summary>
        /// Holds text passed to standardInput in arrival order.
        /// </summary>
        static Queue<string> q = new Queue<string>();

        static Thread thread;
        /// <summary>
        /// Set to true only by the timer, and reset to false at the start of each
        /// waitStandardOutput, which polls it.
        /// </summary>
        static bool isExistStandardOutput = false;
        /// <summary>
        /// Read once, when the timer field below is initialized, so a later change to this value
        /// does not change the timer's Interval.
        /// </summary>
        public static int outputLatency = 3000;
        static DateTime lastOutputTime;
        /// <summary>
        /// With AutoReset off, the timer fires once per Start, so it only fires after a gap of
        /// Interval milliseconds with no stdout line.
        /// </summary>
        static System.Timers.Timer timer = new System.Timers.Timer
        {
            AutoReset = false,
            Interval = outputLatency,
        };
        static StringBuilder sb = new StringBuilder();
        static StringBuilder errorSb = new StringBuilder();
        /// <summary>
        /// When non-empty, the timer is not restarted until the buffered stdout contains this text.
        /// </summary>
        static string _matchText = string.Empty;
        public static DorrirexPpm alabsPpm = null;

        /// <summary>
        /// Calls the static check on every read; the result is not cached.
        /// </summary>
        public static Boolean isExistAlabsPpm { get => DorrirexPpm.abailablePpm(); }
        public static StatusCallback statusCallback = null;
        /// <summary>
        /// 결과를 수신하기 위한 콜백
        /// </summary>
        /// <param name="result"></param>
        public delegate void RunCommandResult(string result);
        public delegate void StatusCallback(String status);

        /// <summary>
        /// Runs once before the class is first used, so the handlers are attached only once and
        /// alabsPpm exists before any command runs.
        /// </summary>
        static PluginVenvConsole()
        {
            pr.OutputDataReceived += Pr_OutputDataReceived;
            pr.ErrorDataReceived += Pr_ErrorDataReceived;
            timer.Elapsed += Timer_Elapsed;
            if (alabsPpm == null)
            {
                alabsPpm = new DorrirexPpm();
                alabsPpm.prepare(Options.alabsPpmHost);
            } 
        }
        /// <summary>
        /// The null check only matters if the public alabsPpm field was set to null after the
        /// static constructor ran.
        /// </summary>
        public static void init(StatusCallback statusCallback1)
        {
            statusCallback = statusCallback1;
            if (Directory.Exists(venvPath))
            {
                try
                {
                    // This deletes only the venv folder along with everything under it.
                    // Any failure is logged.
                    Directory.Delete(venvPath, true);
                }
                catch (Exception e)
                {
                    Logger.Info("failed to delete venv folder => {0}", e.ToString());
                }
            }

            if (alabsPpm == null)
            {
                alabsPpm = new DorrirexPpm();
                alabsPpm.prepare(Options.alabsPpmHost);
            } 
        }

        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Console.WriteLine("change isExistStandardOutput true !!!!!!!!!!!!!!!!!!!!!!!!!!!!!");

            isExistStandardOutput = true;
        }

        private static void Pr_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data is null when the stream ends; AppendLine then adds only a line break.
            errorSb.AppendLine(e.Data);
        }

        private static void Pr_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Console.WriteLine("std output >>>>> {0}", e.Data);
            // Stopping before the restart resets the countdown: with a 3000 ms interval, lines at
            // 0 ms and 2000 ms make the timer fire at 5000 ms, not 3000 ms.
            if (timer.Enabled)
            {
                timer.Stop();
            }

            sb.AppendLine(e.Data);

            // Two cases leave the timer stopped so the wait continues: a match text is set and not
            // yet in the buffer, or the line is the environment's command prompt.
            if((!String.IsNullOrEmpty(_matchText) && !sb.ToString().Contains(_matchText)) || e.Data.Contains("\\ArgosUtils\\Python37-32>")) // 가상환경 CMD 프롬프트는 예외처리
            {
                return;
            }

            timer.Start();
        }

        public static void standardInput(String text)
        {
            Console.WriteLine("input => {0}", text);
            q.Enqueue(text);
        }

        public static String waitStandardOutput(out String errorText, int maxSeconds = 60)
        {
            return waitStandardOutput(String.Empty, out errorText, maxSeconds);
        }

        /// <summary>
        /// std 출력결과 기다리기
        /// </summary>
        public static String waitStandardOutput(String matchText, out String errorText, int maxSeconds = 60)
        {
            // Resetting the flag before the loop keeps an earlier timer event from ending this
            // wait at once.
            isExistStandardOutput = false;
            _matchText = matchText;

            DateTime startTime = DateTime.Now;
            // Seconds become milliseconds, e.g. 60 becomes 60000; values above 2147483 overflow
            // int.
            maxSeconds *= 1000;   // 밀리초단위;

            TimeSpan span = new TimeSpan(0, 0, 0, 0, maxSeconds);
            DateTime endTime = startTime.Add(span);
            // Busy loop that reads the clock on each pass and ends when the flag is set or the
            // current time passes endTime.
            while (endTime >= startTime)
            {
                if (isExistStandardOutput)
                {
                    break;
                }

                Application.DoEvents();

                startTime = DateTime.Now;
            }
            Logger.Info("cmd stdout => {0}", sb.ToString());
            Logger.Info("cmd error data => {0}", errorSb.ToString());

            // The return values are read before the finally block clears the buffers, so the
            // caller gets the text and the next wait starts empty.
            try
            {
                errorText = errorSb.ToString();
                return sb.ToString();
            }
            finally
            {
                sb.Clear();
                errorSb.Clear();
            }
        }

        /// <summary>
        /// MS의 Thread.Sleep은 UI 스래드인 경우 작동이 느려지는 문제가 있어 만든 함수.
        /// 단위는 밀리초.
        /// </summary>
        /// <param name="MS"></param>
        public static DateTime Delay(int MS)
        {
            // Busy-waits while pumping messages; 0 still runs one pass, and a negative MS skips
            // the loop.
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            

            while (AfterWards >= ThisMoment)
            {
                Application.DoEvents();
                
                
                ThisMoment = DateTime.Now;
            }

            

            return DateTime.Now;
        }

        /// <summary>
        /// Reads the waiting characters one at a time into a 4096-char buffer, splits them on '\n'
        /// and appends the pieces without the separators; any exception makes it return an empty
        /// string.
        /// </summary>
        private static string readOutput(StreamReader standardOutput)
        {
            StringBuilder stringBuilder = new StringBuilder();

            try
            {
                char[] buffer = new char[1024 * 4];
                int length = 0;
                while (!standardOutput.EndOfStream)
                {
                    length = 0;
                    while (standardOutput.Peek() != -1)
                    {
                        standardOutput.Read(buffer, length, 1);
                        length++;
                    }
                    if (length > 0)
                    {
                        var lines = new string(buffer, 0, length).Split(new[] { '\n' });

                        for (int i = 0; i < lines.Length; i++)
                        {
                            stringBuilder.Append(lines[i]);
                            Thread.Sleep(10);
                        }
                    }
                    else
                    {
                        _ = standardOutput.EndOfStream;
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                return "";
            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// The command runs through alabsPpm, which returns output at index 0 and error text at
        /// index 1; on an exception the result is an empty string and errorMsg holds the exception
        /// message.
        /// </summary>
        public static String executePythonCommand(String command, out String errorMsg, bool showWaitingPopup = true)
        {
            String resultMsg = "";
            try
            {
                // The file is written from the resource only when it is missing, so existing
                // content is kept; any failure here is ignored.
                string alabsPpmCredConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".alabs-ppm.yaml");
                if (!File.Exists(alabsPpmCredConfigPath))
                {
                    File.WriteAllText(alabsPpmCredConfigPath, Resource.TextLib.PpmTrustedHost);
                }
            }
            catch { }
       

            try
            {
             

                // Prepares the shared instance again when the static check reports it is not
                // available.
                if (!DorrirexPpm.abailablePpm())
                {
                    alabsPpm.prepare(Options.alabsPpmHost);
                }

                string[] ret = alabsPpm.runPpm(command, showWaitingPopup);
                resultMsg = ret[0];
                errorMsg = ret[1];

                Logger.Info("executePythonCommand out msg => {0}", resultMsg);
                Logger.Info("executePythonCommand err msg => {0}", errorMsg);   
                
            }
            catch (Exception e)
            {
                Logger.Info("occurred error in executePythonCommand => {0}", e.ToString());
                errorMsg = e.Message;
            }

            return resultMsg;
        }

        /// <summary>
        /// Only writes each line to the console.
        /// </summary>
        private static void P_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Console.WriteLine("executePythonCommand output >>>>> {0}", e.Data);
        }

        /// <summary>
        /// ppm 바이트 리소스와 파일 바이트 비교
        /// </summary>
        /// <param name="ppmResource"></param>
        /// <param name="dstPath"></param>
        /// <returns></returns>
        public static bool CheckEqualPpmFile(byte[] ppmResource, String dstPath)
        {
            // Returns false for a null resource, a missing file, a length mismatch or any
            // exception, e.g. a 10-byte resource against a 12-byte file fails before memcmp; two
            // empty arrays compare zero bytes and give true.
            try
            {
                if (ppmResource == null)
                {
                    return false;
                }
                if (!new FileInfo(dstPath).Exists)
                {
                    return false;
                }

                byte[] dstData = File.ReadAllBytes(dstPath);
                if (dstData.Length != ppmResource.Length)
                {
                    return false;
                }

                return memcmp(ppmResource, dstData, (UIntPtr)ppmResource.Length) == 0;
            }
            catch { }
            return false;
        }

    }

}
