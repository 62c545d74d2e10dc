using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using YamlDotNet.Serialization;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// Every server entry of .mirelor-rpa-config.yaml (the list ServerConfig reads one entry of), in file order. Each
    /// entry is a ServerInfo, so a "/path" value comes back prefixed with the entry's ApiHost.
    /// </summary>
    public class ServerUtil
    {
        public static string ServerFilePath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\.mirelor-rpa-config.yaml"; }
        }

        public List<ServerInfo> getServerList()
        {
            if (!File.Exists(ServerFilePath))
            {
                new ServerConfig().OpenServerInfo();
            }
            List<ServerInfo> list = new List<ServerInfo>();
            foreach (Dictionary<string, string> entry in readEntries())
            {
                ServerInfo info = new ServerInfo();
                foreach (PropertyInfo prop in typeof(ServerInfo).GetProperties())
                {
                    if (entry.ContainsKey(prop.Name) && prop.CanWrite)
                        prop.SetValue(info, entry[prop.Name]);
                }
                list.Add(info);
            }
            return list;
        }

        public string[] getServerNames()
        {
            return readEntries().Select(x => x.ContainsKey("HostAlias") ? x["HostAlias"] : "").ToArray();
        }

        public ServerInfo getServerEntity(int index)
        {
            return getServerList()[index];
        }

        /// <summary>The entries as they stand in the file (paths not made absolute), for editing.</summary>
        public List<Dictionary<string, string>> readEntries()
        {
            if (!File.Exists(ServerFilePath))
                return new List<Dictionary<string, string>>();
            IDeserializer deserializer = new DeserializerBuilder().IgnoreUnmatchedProperties().Build();
            return deserializer.Deserialize<List<Dictionary<string, string>>>(File.ReadAllText(ServerFilePath, Encoding.UTF8)) ?? new List<Dictionary<string, string>>();
        }

        public void saveEntries(List<Dictionary<string, string>> entries)
        {
            FileAttributes attributes = File.Exists(ServerFilePath) ? File.GetAttributes(ServerFilePath) : FileAttributes.Normal;
            if (File.Exists(ServerFilePath))
                File.SetAttributes(ServerFilePath, FileAttributes.Normal);
            File.WriteAllText(ServerFilePath, new SerializerBuilder().Build().Serialize(entries));
            File.SetAttributes(ServerFilePath, attributes);
        }
    }
}
