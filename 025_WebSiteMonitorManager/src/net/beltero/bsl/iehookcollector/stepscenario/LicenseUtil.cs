using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient.Argos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace net.beltero.bsl.iehookcollector.stepscenario
{
    /// <summary>
    /// The local copies the manager keeps of what the center sent, for offline mode, in
    /// APP_DATA_BASE_DIR\LocalScenario: &lt;site&gt;.scenario (the scenario), &lt;site&gt;.botInfo (its
    /// timestamp version), &lt;site&gt;.schedule, filter.list, &lt;scenario&gt;.license and lastConnected.info.
    /// Offline runs are allowed for AVAILABLE_OFFLINE_DAYS after the last successful connection.
    /// </summary>
    public class LicenseUtil
    {
        public const int AVAILABLE_OFFLINE_DAYS = 7;

        private string folder;

        public LicenseUtil()
        {
            folder = Path.Combine(UserEnvironment.APP_DATA_BASE_DIR.Replace('\\', Path.DirectorySeparatorChar), "LocalScenario") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
        }

        private string PathOf(string name)
        {
            return Path.IsPathRooted(name) ? name : folder + name;
        }

        public void WriteLastConnectedTime()
        {
            File.WriteAllText(folder + "lastConnected.info", DateTime.UtcNow.ToString("o"));
        }

        /// <summary>
        /// Local scenarios may run only within AVAILABLE_OFFLINE_DAYS of the last connection to the center.
        /// </summary>
        public bool CheckAvailableLocalScenario(DateTime curDate)
        {
            string file = folder + "lastConnected.info";
            DateTime last;
            if (!File.Exists(file) || !DateTime.TryParse(File.ReadAllText(file), null, System.Globalization.DateTimeStyles.RoundtripKind, out last))
                return false;
            return curDate.ToUniversalTime() <= last.ToUniversalTime().AddDays(AVAILABLE_OFFLINE_DAYS);
        }

        public void SaveFilterListInfo(site_scenario_schedule_filter[] filterList)
        {
            File.WriteAllText(folder + "filter.list", JsonConvert.SerializeObject(filterList));
        }

        public site_scenario_schedule_filter[] ReadFilterListInfo()
        {
            string file = folder + "filter.list";
            return File.Exists(file) ? JsonConvert.DeserializeObject<site_scenario_schedule_filter[]>(File.ReadAllText(file)) : null;
        }

        public void DeleteFilterListInfo()
        {
            File.Delete(folder + "filter.list");
        }

        public void DeleteScenarioFIle(string siteCode)
        {
            File.Delete(folder + siteCode + ".scenario");
            File.Delete(folder + siteCode + ".botInfo");
        }

        public void WriteScenarioToLocalFile(CollectSiteWithTransactionV2 site, string fileName, string timestamp)
        {
            File.WriteAllText(PathOf(fileName), site.toJsonSerialized(), Encoding.UTF8);
            File.WriteAllText(folder + site.site.site_code + ".botInfo", timestamp);
        }

        /// <summary>
        /// The stored scenario, or null when there is none or it is of another timestamp version.
        /// </summary>
        public CollectSiteWithTransactionV2 ReadScenarioFromLocalFile(string fileName, string timestamp)
        {
            string file = PathOf(fileName);
            string siteCode = Path.GetFileNameWithoutExtension(file.Replace('\\', '/'));
            if (!File.Exists(file) || ReadScenarioInfo(siteCode) != timestamp)
                return null;
            return CollectSiteWithTransactionV2.toJsonObject(File.ReadAllText(file, Encoding.UTF8), Encoding.UTF8);
        }

        /// <summary>
        /// Deletes the stored scenarios, schedules and versions of the sites not in the list.
        /// </summary>
        public void DeleteUnuseScenarioFile(List<string> usedList)
        {
            foreach (string file in Directory.GetFiles(folder, "*.scenario").Concat(Directory.GetFiles(folder, "*.botInfo")).Concat(Directory.GetFiles(folder, "*.schedule")))
            {
                if (!usedList.Contains(Path.GetFileNameWithoutExtension(file)))
                    File.Delete(file);
            }
        }

        public string ReadScenarioInfo(string siteCode)
        {
            string file = folder + siteCode + ".botInfo";
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public site_data_version[] LoadScenarioInfo()
        {
            List<site_data_version> list = new List<site_data_version>();
            foreach (string file in Directory.GetFiles(folder, "*.botInfo"))
            {
                int siteCode;
                long timestamp;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file), out siteCode) && long.TryParse(File.ReadAllText(file), out timestamp))
                    list.Add(new site_data_version() { site_code = siteCode, timestamp_version = timestamp, site_codeSpecified = true, timestamp_versionSpecified = true });
            }
            return list.ToArray();
        }

        public void WriteScheduleToLocalFile(site_scenario_schedule_for_board schedule, string timestamp)
        {
            File.WriteAllText(folder + schedule.site_code + ".schedule", timestamp + "\n" + JsonConvert.SerializeObject(schedule));
        }

        /// <summary>
        /// The stored schedule, or null when there is none or it belongs to another timestamp version.
        /// </summary>
        public site_scenario_schedule_for_board ReadScheduleFromLocalFile(string siteCode, string timestamp)
        {
            string file = folder + siteCode + ".schedule";
            if (!File.Exists(file))
                return null;
            string[] text = File.ReadAllText(file).Split(new[] { '\n' }, 2);
            return text[0] == timestamp ? JsonConvert.DeserializeObject<site_scenario_schedule_for_board>(text[1]) : null;
        }

        public void RemoveScheduleFile(string siteCode)
        {
            File.Delete(folder + siteCode + ".schedule");
        }

        public void RemoveScheduleFile(List<string> usingList)
        {
            foreach (string file in Directory.GetFiles(folder, "*.schedule"))
            {
                if (!usingList.Contains(Path.GetFileNameWithoutExtension(file)))
                    File.Delete(file);
            }
        }

        public void DeleteSiteLicense()
        {
            foreach (string file in Directory.GetFiles(folder, "*.license"))
                File.Delete(file);
        }

        public void WriteSiteLicense(string scenarioId, License license)
        {
            File.WriteAllText(folder + scenarioId + ".license", JsonConvert.SerializeObject(license));
        }

        public List<License> ReadSIteLicense()
        {
            return Directory.GetFiles(folder, "*.license").Select(f => JsonConvert.DeserializeObject<License>(File.ReadAllText(f))).ToList();
        }
    }

    /// <summary>
    /// A scenario licence as the center signs it (License.originData): which scenario, for which PAM, from when to when.
    /// </summary>
    public class LicenseInfo
    {
        public string scenarioId;
        public string startDate;
        public string expireDate;
        public string uxrobotMac;

        public void inpupValueByJson(string json)
        {
            JObject o = JObject.Parse(json);
            scenarioId = (string)o["scenarioId"];
            startDate = (string)o["startDate"];
            expireDate = (string)o["expireDate"];
            uxrobotMac = (string)o["uxrobotMac"];
        }
    }
}
