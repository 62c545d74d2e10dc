// Stand-in for the center's QMS and file-server SOAP services that the website-monitor agent (058's proxies) calls,
// served through Soap.cs. The QMS endpoint answers both at /services/ and under the PAM API (/api/PAM/services/),
// since the agent's center-server setting (ServerInfo.PAMServiceHost) is that base. It keeps what it is sent:
//   qms/results/<n>.json              informCollectResult     (WebCollectedResult)
//   qms/exceptions/<n>.json           informCollectExceptionResult
//   qms/equip_config/<mac>.json       equip_config            (given) getEquipConfig; nil when absent
//   daily/<browserCode>/<yyyyMMdd>/<site>.<imageIdx>.jpg    uploadDailyImageFileUsingByteArray
// Other FileServerService methods can be added to the partial class FileServerSoap in another file.
using System;
using System.IO;
using System.Linq;
using net.beltero.bsl.collector.webclient.Argos;
using net.beltero.bsl.collector.webclient.FileServer;

namespace CenterServer
{
    static partial class Program
    {
        static void AddQmsServices()
        {
            AddSoapService("QMSService.QMSServiceHttpSoap11Endpoint", typeof(QMSService), typeof(QmsSoap));
            Routes["POST /api/PAM/services/QMSService.QMSServiceHttpSoap11Endpoint"] = Routes["POST /services/QMSService.QMSServiceHttpSoap11Endpoint"];
            AddSoapService("FileServerService.FileServerServiceHttpSoap11Endpoint", typeof(FileServerService), typeof(FileServerSoap));
        }

        /// <summary>Saves value as the next numbered file of the folder.</summary>
        static string SaveNext(object value, params string[] folder)
        {
            Directory.CreateDirectory(PathOf(folder));
            string id = (Directory.GetFiles(PathOf(folder)).Length + 1).ToString();
            Save(value, folder.Concat(new[] { id + ".json" }).ToArray());
            return id;
        }

        static class QmsSoap
        {
            static string informCollectResult(WebCollectedResult result)
            {
                SaveNext(result, "qms", "results");
                return "success";
            }

            static string informCollectExceptionResult(string site_code, string equip_code, DateTime? collect_time, bool collect_timeSpecified, string exception)
            {
                SaveNext(new { site_code, equip_code, collect_time, exception }, "qms", "exceptions");
                return "success";
            }

            static equip_config getEquipConfig(string mac) => Load<equip_config>("qms", "equip_config", mac + ".json");
        }

        static partial class FileServerSoap
        {
            static string uploadDailyImageFileUsingByteArray(string browserCode, string collectDate, string site, string imageIdx, byte[] imageData)
            {
                string path = PathOf("daily", browserCode, collectDate, site + "." + imageIdx + ".jpg");
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, imageData);
                return "success";
            }
        }
    }
}
