/*
 * Keeps a per-user YAML list of server endpoint entries and turns it into a ServerInfo.
 * OpenServerInfo finds the file and has WriteConfigFile create it with a built-in two-entry list
 * when it is missing. It then parses the file into a list of string maps and merges that against a
 * built-in list of the same shape. Values come mainly from the entry whose HostAlias is API2; gaps
 * are filled from the built-in API2 entry or from the first entry, and any filled gap causes the
 * merged list to be written back. GetServerInfo stays null until an OpenServerInfo call succeeds,
 * so callers must load first and read afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.IO;
using System;
using YamlDotNet.Serialization;
using System.Windows.Forms;
using System.Text;

namespace net.beltero.bsl.utils
{
    /**
     *  서버 이중화
     *  - 최초 실행되는 경우에 .mirelor-rpa-config.yaml를 Local에 생성한다
     */
    public class ServerConfig
    {
        /// <summary>
        /// Assigned only once, near the end of OpenServerInfo, so a load that fails before that
        /// point keeps whatever an earlier load produced, or null if none has.
        /// </summary>
        private ServerInfo serverInfo;

        public ServerInfo GetServerInfo
        {
            get
            {
                return serverInfo;
            }
        }

        public ServerConfig() { }

        private string GetServerFilePath()
        {
            string userProfilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // A profile path containing "systemprofile", as under the local system account, is
            // replaced by UserEnvironment.APP_DATA_BASE_DIR; the file name is then appended after
            // a backslash.
            if (userProfilePath.Contains("systemprofile")) {
                userProfilePath = UserEnvironment.APP_DATA_BASE_DIR;
            }
            return userProfilePath + "\\.mirelor-rpa-config.yaml";
        }

        /// <summary>
        /// An empty or whitespace path falls back to the default location. The write and the hidden
        /// attribute run inside a try whose catch does nothing, so a failure leaves no log line and
        /// shows up only when the file is later missing or unreadable.
        /// </summary>
        public void WriteConfigFile(string filePath = "")
        {
            if (string.IsNullOrWhiteSpace(filePath)) {
                filePath = GetServerFilePath();
            }

            try
            {
                CheckLocation checkLocation = new CheckLocation();
                // The location check picks which text is written and which region line is logged;
                // the text holds the RPA entry with absolute URLs and the API2 entry with mostly
                // relative paths.
                if (checkLocation.CurrentLocationIsJapan())
                {
                    File.WriteAllText(filePath,
                        "- WebServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  FileServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  STUServiceHost: https://api-rpa.rpa-vendor.example/api/STU\r\n  PAMServiceHost: https://api-rpa.rpa-vendor.example/api/PAM\r\n  LoginPageHost: https://rpa.rpa-vendor.example/clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  HostAlias: RPA\r\n  dorrirexPpmHost: https://pypi-official.rpa-vendor.example/pypi\r\n  oauthHost: https://api-rpa.rpa-vendor.example/oauth2\r\n  TessdataUrl: https://api-rpa.rpa-vendor.example/data/Patch/tessdata\r\n  SocketIoHost: https://api-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: https://api-rpa.rpa-vendor.example/data/file\r\n  ErrorReportHost: https://api-rpa.rpa-vendor.example/api\r\n  ApiHost: https://api-rpa.rpa-vendor.example\r\n  RpaSupervisorPage: http://rpa.rpa-vendor.example\r\n- HostAlias: API2\r\n  ApiHost: https://api2-rpa.rpa-vendor.example\r\n  STUServiceHost: /api/STU\r\n  PAMServiceHost: /api/PAM\r\n  oauthHost: /oauth2\r\n  TessdataUrl: /data/file/tessdata\r\n  SocketIoHost: https://io-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: /data/file\r\n  ErrorReportHost: /api\r\n  RpaSupervisorPage: https://rpa.rpa-vendor.example\r\n  LoginPageHost: /clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  dorrirexPpmHost: https://pypi2-rpa.rpa-vendor.example/simple");
                    Logger.Info("Server Info is Japan");
                }
                else
                {
                    File.WriteAllText(filePath,
                        "- WebServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  FileServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  STUServiceHost: https://api-rpa.rpa-vendor.example/api/STU\r\n  PAMServiceHost: https://api-rpa.rpa-vendor.example/api/PAM\r\n  LoginPageHost: https://rpa.rpa-vendor.example/clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  HostAlias: RPA\r\n  dorrirexPpmHost: https://pypi-official.rpa-vendor.example/pypi\r\n  oauthHost: https://api-rpa.rpa-vendor.example/oauth2\r\n  TessdataUrl: https://api-rpa.rpa-vendor.example/data/Patch/tessdata\r\n  SocketIoHost: https://api-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: https://api-rpa.rpa-vendor.example/data/file\r\n  ErrorReportHost: https://api-rpa.rpa-vendor.example/api\r\n  ApiHost: https://api-rpa.rpa-vendor.example\r\n  RpaSupervisorPage: http://rpa.rpa-vendor.example\r\n- HostAlias: API2\r\n  ApiHost: https://api2-rpa.rpa-vendor.example\r\n  STUServiceHost: /api/STU\r\n  PAMServiceHost: /api/PAM\r\n  oauthHost: /oauth2\r\n  TessdataUrl: /data/file/tessdata\r\n  SocketIoHost: https://io-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: /data/file\r\n  ErrorReportHost: /api\r\n  RpaSupervisorPage: https://rpa.rpa-vendor.example\r\n  LoginPageHost: /clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  dorrirexPpmHost: https://pypi2-rpa.rpa-vendor.example/simple");
                    Logger.Info("Server Info is Global");
                }
                // File.WriteAllText throws on an existing hidden file. That is why OpenServerInfo
                // clears the attributes before rewriting, and why calling this method on an
                // existing hidden file ends in the silent catch.
                File.SetAttributes(filePath, FileAttributes.Hidden);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns true once the file has been parsed and merged into serverInfo, and false on any
        /// exception. Failures after the file is located are logged at error level; earlier ones
        /// are logged at info level.
        /// </summary>
        public bool OpenServerInfo()
        {
            try
            {
                string filePath = GetServerFilePath();
                FileInfo fi = new FileInfo(filePath);
                if (!File.Exists(filePath))
                {
                    // If creation failed silently, the read below throws and the method returns
                    // false.
                    WriteConfigFile(filePath);
                }
                try
                {
                    string fileData = File.ReadAllText(filePath, Encoding.GetEncoding("utf-8"));
                    IDeserializer deserializer = new DeserializerBuilder()
                            .IgnoreUnmatchedProperties()
                            .Build();
                    // A file whose top level is not a sequence of string-keyed maps makes this
                    // throw, which ends in the logged error and a false result.
                    List<Dictionary<string, string>> yamlData = (List<Dictionary<string, string>>)deserializer.Deserialize(fileData, typeof(List<Dictionary<string, string>>));
                    // Built-in list used only as a source of defaults; its API2 entry supplies
                    // keys missing from the file below.
                    List<Dictionary<string, string>> defaultYamlData = (List<Dictionary<string, string>>)deserializer.Deserialize("- WebServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  FileServiceHost: https://api-rpa.rpa-vendor.example/manager\r\n  STUServiceHost: https://api-rpa.rpa-vendor.example/api/STU\r\n  PAMServiceHost: https://api-rpa.rpa-vendor.example/api/PAM\r\n  LoginPageHost: https://rpa.rpa-vendor.example/clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  HostAlias: RPA\r\n  dorrirexPpmHost: https://pypi-official.rpa-vendor.example/pypi\r\n  oauthHost: https://api-rpa.rpa-vendor.example/oauth2\r\n  TessdataUrl: https://api-rpa.rpa-vendor.example/data/Patch/tessdata\r\n  SocketIoHost: https://api-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: https://api-rpa.rpa-vendor.example/data/file\r\n  ErrorReportHost: https://api-rpa.rpa-vendor.example/api\r\n  ApiHost: https://api-rpa.rpa-vendor.example\r\n  RpaSupervisorPage: http://rpa.rpa-vendor.example\r\n- HostAlias: API2\r\n  ApiHost: https://api2-rpa.rpa-vendor.example\r\n  STUServiceHost: /api/STU\r\n  PAMServiceHost: /api/PAM\r\n  oauthHost: /oauth2\r\n  TessdataUrl: /data/file/tessdata\r\n  SocketIoHost: https://io-rpa.rpa-vendor.example/\r\n  ScenarioImageHost: /data/file\r\n  ErrorReportHost: /api\r\n  RpaSupervisorPage: https://rpa.rpa-vendor.example\r\n  LoginPageHost: /clear.html\r\n  UpdateUrlStu: https://patch-rpa.rpa-vendor.example/patch/stu/SS.yaml\r\n  UpdateUrlPam: https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml\r\n  dorrirexPpmHost: https://pypi2-rpa.rpa-vendor.example/simple", typeof(List<Dictionary<string, string>>));

                    bool isSaveFile = false;
                    // A null or empty parse result causes the built-in list to be adopted whole
                    // and saved.
                    if (yamlData == null || yamlData.Count == 0)
                    {
                        yamlData = defaultYamlData;
                        isSaveFile = true;
                    }

                    // Entries are checked in order until one has HostAlias API2. Any entry checked
                    // that has no HostAlias key makes the indexer throw KeyNotFoundException,
                    // which the inner catch turns into a false result.
                    Dictionary<string, string> destData = yamlData.Find(x => x["HostAlias"] == "API2");
                    Dictionary<string, string> defaultDestData = defaultYamlData.Find(x => x["HostAlias"] == "API2");
                    // With no API2 entry in the file, the built-in API2 map itself is appended, so
                    // destData and defaultDestData are then the same object.
                    if (destData == null)
                    {
                        destData = defaultDestData;
                        yamlData.Add(destData);
                        isSaveFile = true;
                    }

                    ServerInfo temp = new ServerInfo();

                    // Each public ServerInfo property is matched by its exact name as a YAML key;
                    // a renamed property or key leaves that property null. Precedence: TessdataUrl
                    // comes from the first entry, and every other property comes from the API2
                    // entry, then the built-in API2 entry, then the first entry when there are
                    // exactly two. With the generated file, WebServiceHost is in neither API2 map,
                    // so it comes from the first entry; EasyOCRUrl is in no map and stays unset.
                    foreach (PropertyInfo prop in temp.GetType().GetProperties())
                    {
                        // TessdataUrl에 대한 예외 처리!!
                        if (prop.Name.Equals("TessdataUrl") && yamlData.Count > 0 && yamlData[0].ContainsKey(prop.Name))
                        {
                            // The first entry's TessdataUrl wins over the API2 entry. An empty
                            // value there is replaced by a fixed fallback URL, while a missing key
                            // sends TessdataUrl down the ordinary API2 path.
                            if (string.IsNullOrEmpty(yamlData[0][prop.Name]))
                            {
                                prop.SetValue(temp, "http://tessdata-rpa.rpa-vendor.example/Patch/tessdata/");
                            }
                            else
                            {
                                prop.SetValue(temp, yamlData[0][prop.Name]);
                            }
                        }
                        else if (destData.ContainsKey(prop.Name))
                        {
                            prop.SetValue(temp, destData[prop.Name]);
                        }
                        else if (defaultDestData.ContainsKey(prop.Name))
                        {
                            // The default is copied into the API2 map held inside yamlData, so the
                            // save below writes the added key into the file.
                            destData.Add(prop.Name, defaultDestData[prop.Name]);
                            prop.SetValue(temp, destData[prop.Name]);
                            isSaveFile = true;
                        }
                        else if (yamlData.Count == 2 && yamlData[0].ContainsKey(prop.Name))
                        {
                            prop.SetValue(temp, yamlData[0][prop.Name]);
                        }
                    }
                    // Replaced before saving, so a failure while writing the file still leaves the
                    // merged values in serverInfo even though false is returned.
                    serverInfo = temp;
                    // The file is rewritten only when the merge changed the list: defaults
                    // adopted, an API2 entry appended, or a key added.
                    if (isSaveFile == true)
                    {
                        FileAttributes attributes = FileAttributes.Normal;
                        // Existing attributes are saved and cleared first because
                        // File.WriteAllText throws on a hidden file, then restored after the
                        // write; when no file is reported, Normal is applied instead.
                        if (fi.Exists)
                        {
                            attributes = File.GetAttributes(filePath);
                            File.SetAttributes(filePath, FileAttributes.Normal);
                        }
                        var serializer = new SerializerBuilder().Build();
                        var yaml = serializer.Serialize(yamlData);
                        // An empty serialization is not written, so this step never truncates the
                        // file to nothing.
                        if (!string.IsNullOrWhiteSpace(yaml))
                        {
                            File.WriteAllText(filePath, yaml);
                        }
                        File.SetAttributes(filePath, attributes);
                    }

                    return true;
                }
                catch (Exception e)
                {
                    Logger.Error("getServerListFromFile error => {0}", e.ToString());
                }
            }
            catch (Exception e)
            {
                Logger.Info("OpenServerInfo Exception: {0}", e.ToString());
            }
            return false;
        }
    }
}
