/*
 * Keeps a shared static list of process ids registered by callers and kills them with
 * taskkill.exe. TaskKillAllProcess kills every listed id and then empties the list. Each kill runs
 * on a background task, so these methods return before the processes end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace net.beltero.bsl.utils
{
    public class TaskKillManager
    {
        /// <summary>
        /// AddPidList keeps entries unique, so each id is killed only once per TaskKillAllProcess
        /// call.
        /// </summary>
        public static List<int> pidList = new List<int>();

        public static void TaskKillAllProcess()
        {
            pidList.ForEach(p => { TaskKill(p); });
            pidList.Clear();
        }

        /// <summary>
        /// TaskKill
        /// </summary>
        public static void TaskKill(int pid)
        {
            var taskTast = Task.Factory.StartNew(() =>
            { 
                System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo(System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.System), "taskkill.exe"));
                // /T kills the whole child process tree and /F forces termination.
                ps.Arguments = String.Format("/PID {0} /T /F", pid);
                ps.CreateNoWindow = true;  // 실행창
                ps.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden; // 창숨김
                Logger.Info("TaskKill !!! : {0}", pid);
                // Disposing the Process object only releases the handle; taskkill.exe keeps
                // running, and its exit is not awaited.
                using (System.Diagnostics.Process P = new System.Diagnostics.Process())
                {
                    P.StartInfo = ps;
                    P.Start();
                }
            });            
        }

        public static void AddPidList(int pid)
        {
            if(pidList.Contains(pid) == false)
            {
                pidList.Add(pid);
            }
        }

        public static void RemovePidList(int pid)
        {
            if(pidList.Contains(pid))
            {
                pidList.Remove(pid);
            }
        }
    }
}
