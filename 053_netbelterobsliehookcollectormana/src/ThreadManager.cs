/*
 * Keeps a static name-to-thread registry used to look up threads and log their state. Registering
 * a name again interrupts the old thread if alive and replaces it.
 */
using System.Collections.Generic;

using net.beltero.bsl.utils;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class ThreadManager
    {
        private static Dictionary<string, System.Threading.Thread> threadList = new Dictionary<string, System.Threading.Thread>();

        /// <summary>
        /// The name is applied before registration. Interrupt takes effect only when the old thread
        /// next sleeps, waits or blocks, so it may keep running until then.
        /// </summary>
        public static void AddThread(string uniqueName, System.Threading.Thread thread)
        {
            thread.Name = uniqueName;

            if (threadList.ContainsKey(uniqueName))
            {
                Logger.Info("This is already exist thread ({0})", uniqueName);
                System.Threading.Thread t = threadList[uniqueName];
                if (t != null && t.IsAlive)
                {
                    t.Interrupt();
                }

                threadList[uniqueName] = thread;
            }
            else
            {
                threadList.Add(uniqueName, thread);
            }
        }

        /// <summary>
        /// Returns null for an unknown name.
        /// </summary>
        public static System.Threading.Thread GetThread(string uniqueName)
        {
            if (threadList.ContainsKey(uniqueName))
            {
                return threadList[uniqueName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removing an unknown name does nothing.
        /// </summary>
        public static void DelThread(string uniqueName)
        {
            threadList.Remove(uniqueName);
        }

        /// <summary>
        /// Threads that have ended stay listed, and are logged, until DelThread removes them.
        /// </summary>
        public static void PrintThreadStat()
        {
            Logger.Info("===== Thread Info =====");
            Logger.Info("Name -- IsAlive -- Background -- State -- ManagedID");
            foreach(KeyValuePair<string, System.Threading.Thread> item in threadList)
            {
                Logger.Info("{0} -- {1} -- {2} -- {3} -- {4}", item.Value.Name, item.Value.IsAlive, item.Value.IsBackground, item.Value.ThreadState, item.Value.ManagedThreadId);
            }

            Logger.Info("=================");
        }
    }
}
