using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace PlugInModule
{
    /// <summary>
    /// Reads the plain text of a package repository's "packages" page, whose entries are file names such as
    /// "jalbevio.x-1.2.3.tar.gz" or "jalbevio.x-1.2.3-py3-none-any.whl".
    /// </summary>
    public class PypiPackagesParser
    {
        private static readonly Regex fileName = new Regex(@"([A-Za-z0-9][\w.]*?)-(\d+(?:\.\d+)*)(?=\.tar\.gz|\.zip|\.json|-\S*\.whl)");

        /// <summary>
        /// One entry per package, in order of first appearance: {plugin_name, detail:[{version}, ...]}, each version
        /// once.
        /// </summary>
        public JArray pypiDocumentToPluginJArray(string plainText)
        {
            JArray plugins = new JArray();
            Dictionary<string, JArray> detailByName = new Dictionary<string, JArray>();
            foreach (Match match in fileName.Matches(plainText ?? ""))
            {
                string name = match.Groups[1].Value;
                string version = match.Groups[2].Value;
                if (!detailByName.TryGetValue(name, out JArray detail))
                {
                    detail = new JArray();
                    detailByName[name] = detail;
                    plugins.Add(new JObject { ["plugin_name"] = name, ["detail"] = detail });
                }
                bool known = false;
                foreach (JToken entry in detail)
                    known |= (string)entry["version"] == version;
                if (!known)
                    detail.Add(new JObject { ["version"] = version });
            }
            return plugins;
        }
    }
}
