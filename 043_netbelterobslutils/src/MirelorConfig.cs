using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using YamlDotNet.Serialization;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Settings of the product's YAML config (.mirelor-rpa-config.yaml, the file ServerConfig describes),
    /// loaded once per process; the entry with HostAlias API2 wins over the others, like in ServerConfig.
    /// </summary>
    public class MirelorConfig
    {
        private static Dictionary<string, string> config = new Dictionary<string, string>();

        /// <summary>
        /// Loads the config of the user whose profile folder is given (empty: this user's).
        /// </summary>
        public static bool LoadConfig(string userProfilePath = "")
        {
            if (string.IsNullOrWhiteSpace(userProfilePath))
                userProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string filePath = userProfilePath + "\\.mirelor-rpa-config.yaml";
            try
            {
                if (!File.Exists(filePath))
                    return false;

                IDeserializer deserializer = new DeserializerBuilder().IgnoreUnmatchedProperties().Build();
                var entries = deserializer.Deserialize<List<Dictionary<string, string>>>(File.ReadAllText(filePath, Encoding.UTF8));
                var loaded = new Dictionary<string, string>();
                if (entries != null)
                {
                    entries.Sort((a, b) => (IsApi2(b) ? 1 : 0) - (IsApi2(a) ? 1 : 0));
                    foreach (var entry in entries)
                        foreach (var pair in entry)
                            if (!loaded.ContainsKey(pair.Key))
                                loaded[pair.Key] = pair.Value;
                }
                config = loaded;
                return true;
            }
            catch (Exception e)
            {
                Logger.Info("LoadConfig {0} Exception : {1}", filePath, e.Message);
                return false;
            }
        }

        private static bool IsApi2(Dictionary<string, string> entry)
        {
            string alias;
            return entry.TryGetValue("HostAlias", out alias) && alias == "API2";
        }

        public static object ReadMirelorConfig(string name, object defaultValue)
        {
            string value;
            return config.TryGetValue(name, out value) && value != null ? value : defaultValue;
        }
    }

    /// <summary>
    /// The same config under its pre-rename name.
    /// </summary>
    public class ArgosConfig : MirelorConfig
    {
    }
}
