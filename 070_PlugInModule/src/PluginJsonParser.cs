/*
 * Parses a JSON string and stores the result as the dumpspec of a Plugin, which callers fetch
 * afterwards.
 */
using Newtonsoft.Json;
using net.beltero.bsl.utils;
using System;

namespace PlugInModule
{
    public class PluginJsonParser
    {
        Plugin plugin = new Plugin();

        public PluginJsonParser(string json)
        {
            // Parse errors are logged with the input and swallowed, including JSON whose top level
            // is not an object so the cast fails, and dumpspec is then left unassigned.
            try
            {
                plugin.dumpspec = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(json);
            }
            catch (Exception e)
            {
                Logger.Error("json 파싱하다가 에러 발생함...  \r\n error => {0} \r\n json => {1} ", e.ToString(), json);
            }
        }

        /// <summary>
        /// Returns the same Plugin instance on every call.
        /// </summary>
        public Plugin getPlugin()
        {
            return this.plugin;
        }
    }
}
