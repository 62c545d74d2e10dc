/*
 * Counts how often each plugin version ran and with what result codes, in one process-wide lazily
 * created instance. Each call to CheckPluginUsage builds the key from name and version and either
 * starts a new stats record or adds to the existing one. GetStatsData hands out the live
 * dictionary itself, so the caller sees later updates.
 */
using System.Collections.Generic;

namespace net.beltero.CollectorManager
{
    public class CollectPluginUse
    {
        private Dictionary<string, PluginDetailStats> pluginUseCount = new Dictionary<string, PluginDetailStats>();

        private static CollectPluginUse instance = null;

        /// <summary>
        /// Per-key tally: code 0 counts as success and any other code as fail, while
        /// resultCodeCounter keeps a count per distinct code. For example, codes 0, 0, 5 give
        /// success 2, fail 1, counter {0:2, 5:1} and a run count of 3.
        /// </summary>
        public class PluginDetailStats
        {
            public Dictionary<int, int> resultCodeCounter;
            public int success = 0;
            public int fail = 0;
            public PluginDetailStats()
            {
                this.resultCodeCounter = new Dictionary<int, int>();
            }

            /// <summary>
            /// Builds a record that already holds its first result, so a new key never has a zero
            /// run count.
            /// </summary>
            public static PluginDetailStats GetNewInstance(int resultCode)
            {
                var newOne = new PluginDetailStats();
                newOne.AddResultCode(resultCode);
                return newOne;
            }

            public void AddResultCode(int code)
            {
                if (code == 0)
                {
                    success++;
                }
                else
                {
                    fail++;
                }
                if (!this.resultCodeCounter.ContainsKey(code))
                {
                    this.resultCodeCounter.Add(code, 1);
                }
                else
                    this.resultCodeCounter[code]++;
            }

            public int GetRunCount
            {
                get
                {
                    return success + fail;
                }
            }
        }
        /// <summary>
        /// Creates the instance on first access and returns the same one afterwards.
        /// </summary>
        public static CollectPluginUse GetInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CollectPluginUse();
                }

                return instance;
            }
        }

        public void CheckPluginUsage(string pluginName, string pluginVersion, int resultCode)
        {
            // The key joins name and version with a double underscore, so the same name with two
            // versions gives two separate entries.
            string mapKey = string.Format("{0}__{1}", pluginName, pluginVersion); // 4.1.0.0__20151022

            if (!this.pluginUseCount.ContainsKey(mapKey))
            {
                this.pluginUseCount.Add(mapKey, PluginDetailStats.GetNewInstance(resultCode));
            }
            else
                this.pluginUseCount[mapKey].AddResultCode(resultCode);
        }

        public Dictionary<string, PluginDetailStats> GetStatsData
        {
            get
            {
                return pluginUseCount;
            }
        }
    }
}
