using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// 058, the agent's center client, against the stand-in center: its REST jobs through ManagerAPIConverter and its
    /// QMS / file-server SOAP calls run as C# scripts in a sandboxed Mono process whose ~/.mirelor-rpa-config.yaml
    /// points at the center, after the PAM is registered as the tray does it.
    /// </summary>
    public sealed class CollectorWebClientTests : IDisposable
    {
        private const string Pam = "AABBCCDDEEFF";
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly Sandbox box = new Sandbox();
        private readonly int port;

        public CollectorWebClientTests()
        {
            Directory.CreateDirectory(Path.Combine(data, "bots"));
            Directory.CreateDirectory(Path.Combine(data, "schedules"));
            Directory.CreateDirectory(Path.Combine(data, "qms", "equip_config"));
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            File.WriteAllText(Path.Combine(data, "bots", "101.json"), "{\"botId\":101,\"text\":\"scenario text\",\"modifyTime\":1700000000000}");
            File.WriteAllText(Path.Combine(data, "schedules", Pam + ".json"), "{\"taskScheduleList\":[{\"botId\":101,\"cronText\":\"0 */5 * * * ?\",\"startTime\":1700000000999,\"endTime\":1900000000000,\"updateTs\":1700000000000}]," +
                "\"taskScheduleFilterList\":[{\"botId\":0,\"cronText\":\"0 0 12 * * ?\",\"startTime\":1700000000000,\"endTime\":1900000000000}]}");
            File.WriteAllText(Path.Combine(data, "qms", "equip_config", Pam + ".json"), "{\"screenshot_type\":\"Server\"}");
            port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n" +
                $"  oauthHost: /oauth2\n  FileServiceHost: http://127.0.0.1:{port}\n  WebServiceHost: /\n");
        }

        /// <summary>Runs code in the sandbox after the tray's sign-in check and registration; returns its output.</summary>
        private string Run(string code)
        {
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using System; using System.Collections.Generic; using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.bsl.collector.webclient;\n" +
                "using net.beltero.bsl.collector.webclient.Argos; using net.beltero.bsl.collector.webclient.AuthServer;\n" +
                "var api = ManagerAPIConverter.GetInstance;\nvar device = new UXRobotDevice { macAddress = \"" + Pam + "\", nickname = \"robot1\" };\n" +
                "Console.WriteLine(\"AUTH=\" + api.CheckPamAuth(\"robot@example.com\", \"pw1\", device.macAddress));\nstring publicKey;\n" +
                "var reg = api.RegisterPAM(null, \"robot@example.com\", device, out publicKey);\nPamKeyManager.SetPamKey = device.macAddress;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"pamPublicKey\", publicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" + code);
            var refs = new[] { "net.beltero.bsl.utils", "RestApiClient", "AppScenarioInfoClientService", "net.beltero.bsl.collector.webclient" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, a + ".dll")).Concat(new[] { "-r:System.Web.Services", script }).ToArray();
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
            Assert.True(exitCode == 0 && !output.Contains("error CS"), output);
            return output;
        }

        private string Stored(params string[] parts) => File.ReadAllText(Path.Combine(new[] { data }.Concat(parts).ToArray()));

        [Fact]
        public void PamSignInCheckAndRegistration()
        {
            string output = Run("string authKey;\nConsole.WriteLine(\"STATE=\" + api.CheckRegistAccount(null, device, \"robot@example.com\"));\n" +
                "Console.WriteLine(\"KEY=\" + (api.GetRegisteredPamInfo(null, device, \"robot@example.com\", out authKey) == publicKey));\n" +
                "Console.WriteLine(\"VALID=\" + api.ValidateAuthKey(\"robot@example.com\", device.macAddress, authKey) + \"/\" + api.ValidateAuthKey(\"robot@example.com\", device.macAddress, \"forged\"));\n" +
                "Console.WriteLine(\"SIGNEDIN=\" + UXRobotAPIAuthService.CheckUxRobotAuth());");
            Assert.Contains("AUTH=True", output);
            Assert.Contains("STATE=P_I_00001", output);
            Assert.Contains("KEY=True", output);
            Assert.Contains("VALID=True/False", output);
            Assert.Contains("SIGNEDIN=True", output);
            Assert.Contains("robot@example.com", Stored("pams", Pam + ".json"));
            Assert.Contains("pampublickey", box.RegValues(false, @"Software\MIRELOR LABS\UxRobotForRPA").ToLowerInvariant());
        }

        [Fact]
        public void OauthTokenIsRenewed()
        {
            string output = Run("api.GetOauthToken();\nConsole.WriteLine(\"REFRESHED=\" + api.IsRefreshToken());");
            Assert.Contains("REFRESHED=True", output);
        }

        [Fact]
        public void ScheduleScenariosComeFromTheCenter()
        {
            string output = Run("site_scenario_schedule_filter[] filters;\n" +
                "var sites = api.GetScheduleScenario(null, d => new equip_state { macAddress = device.macAddress, agentTime = d, free_memory = 1, free_disk = 2, processes = 3, sites = 1, completed_sites = 0, cpu_usage = 5 }, DateTime.Now, new List<site_data_version>(), out filters);\n" +
                "Console.WriteLine(\"SITE=\" + sites[0].site.site_code + \"|\" + sites[0].site.scenario_text + \"|\" + sites[0].schedule[0].cron_text + \"|\" + sites[0].schedule[0].start_time.Value.ToUniversalTime().ToString(\"s\"));\n" +
                "Console.WriteLine(\"FILTER=\" + filters[0].site_code + \"|\" + filters[0].cron_text);");
            Assert.Contains("SITE=101|scenario text|0 */5 * * * ?|2023-11-14T22:13:20", output);
            Assert.Contains("FILTER=0|0 0 12 * * ?", output);
            Assert.Contains("\"freeDisk\": 2", Stored("pams", Pam + ".state.json"));
        }

        [Fact]
        public void ServerTime()
        {
            string output = Run("var t = api.getServerTime(null);\nConsole.WriteLine(\"SKEW=\" + (t.returnSpecified && Math.Abs((t.@return.Value - DateTime.UtcNow).TotalSeconds) < 60));");
            Assert.Contains("SKEW=True", output);
        }

        private const string Result = "var site = new CollectSiteWithTransactionV2 { site = new site_info { site_code = \"101\" }, equip_code = \"7\", input_time = new DateTime(2024, 3, 5, 9, 7, 0) };\n" +
            "var result = new WebCollectedResult(site);\nresult.mainResult.collect_status = \"S\";\nresult.Done();\n";

        [Fact]
        public void CollectedResultAndItsImageAreStored()
        {
            string image = Path.Combine(box.Root, "shot.jpg");
            File.WriteAllBytes(image, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
            string output = Run(Result + "api.ResultReport(null, result);\nConsole.WriteLine(\"REPORT=\" + api.TaskReportId);\n" +
                "Console.WriteLine(\"UPLOAD=\" + api.UploadImage(null, device.macAddress, \"202403050907\", \"101\", \"1\", null, \"" + image + "\"));\n" +
                "Console.WriteLine(\"BADDATE=\" + api.UploadImage(null, device.macAddress, \"2024\", \"101\", \"1\", null, \"" + image + "\"));");
            string reportId = output.Split('\n').First(l => l.StartsWith("REPORT=")).Substring(7).Trim();
            Assert.Contains("\"botId\": 101", Stored("reports", reportId + ".json"));
            Assert.Contains("UPLOAD=success", output);
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(Path.Combine(data, "files", reportId, Pam, "2024", "3", "5", "9", "7", "101.1.jpg")));
            Assert.Contains("BADDATE=failure", output);
        }

        [Fact]
        public void QmsAndDailyFileServerOverSoap()
        {
            string output = Run(Result + "var qms = QMSService.GetQmsMainClient();\nConsole.WriteLine(\"INFORM=\" + qms.informCollectResult(result));\n" +
                "qms.informCollectExceptionResult(\"101\", \"7\", result.mainResult.collect_time, true, \"boom\");\n" +
                "Console.WriteLine(\"SHOT=\" + qms.getEquipConfig(PamKeyManager.GetPamKey).screenshot_type + \"|\" + (qms.getEquipConfig(\"OTHER\") == null));\n" +
                "var daily = new net.beltero.bsl.collector.webclient.FileServer.FileServerService(UserEnvironment.DAILY_SERVER_INFO, false);\n" +
                "Console.WriteLine(\"DAILY=\" + daily.uploadDailyImageFileUsingByteArray(\"IE\", \"20240305\", \"101\", \"3\", new byte[] { 1, 2, 3 }));\n" +
                "try { qms.getKillingProcessList(); } catch (System.Web.Services.Protocols.SoapException e) { Console.WriteLine(\"FAULT=\" + e.Message); }");
            Assert.Contains("INFORM=success", output);
            Assert.Contains("\"site_code\": \"101\"", Stored("qms", "results", "1.json"));
            Assert.Contains("\"collect_time\": \"2024-03-05T09:07:00", Stored("qms", "exceptions", "1.json"));
            Assert.Contains("\"exception\": \"boom\"", Stored("qms", "exceptions", "1.json"));
            Assert.Contains("SHOT=Server|True", output);
            Assert.Contains("DAILY=success", output);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(data, "daily", "IE", "20240305", "101.3.jpg")));
            Assert.Contains("FAULT=Operation not supported: urn:getKillingProcessList", output);
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            box.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>The rules 058's jobs rest on: the result message's (de)serialisation and the web-error codes.</summary>
    public class CollectorWebClientRulesTests
    {
        [Fact]
        public void ResultAndRecordSurviveJsonAndXml()
        {
            var result = new WebCollectedResult(new CollectSiteWithTransactionV2 { site = new site_info { site_code = "101" }, equip_code = "7", input_time = new DateTime(2024, 3, 5, 9, 7, 0) });
            result.pageMainResult = new[] { new collect_main_page_result() };
            var record = ResultRecord.newInstanceFileDownloadRecord("https://example.com/a/b.zip?x=1", 0, 2);
            record.collect_interval = 40;
            result.setAddSubDataV3(record, 0);
            result.errors.SetHtmlAlertError(1, "https://example.com/", "title", "alert text");
            result.Done();

            var back = WebCollectedResult.toJsonObject(result.toJsonSerialized(), System.Text.Encoding.UTF8);
            Assert.Equal("101/7/" + new DateTime(2024, 3, 5, 9, 7, 0), back.GetResultInfo().Substring(0, back.GetResultInfo().LastIndexOf('/')));
            Assert.Equal("0|2 /a/b.zip?x=1 40", back.subResults[0].content_key + " " + back.subResults[0].sub_url + " " + back.subResults[0].time_vals.Split('|')[0]);
            Assert.Equal("alert text", back.errors.htlmAlerts[0].msg);

            var xml = new System.Xml.Serialization.XmlSerializer(typeof(WebCollectedResult));
            var sw = new StringWriter();
            xml.Serialize(sw, result);
            var fromXml = (WebCollectedResult)xml.Deserialize(new StringReader(sw.ToString()));
            Assert.Equal(result.GetResultInfo(), fromXml.GetResultInfo());
            Assert.Equal(1, fromXml.errors.htlmAlerts[0].page_idx);
            Assert.Equal(new[] { "image", "png" }, ResultRecord.ParseContentType("text/plain,[x]image/png; q=1"));
        }

        [Fact]
        public void WebErrorsMapToAgentCodes()
        {
            Assert.Equal(HttpResponseErrorCode.ADD_STATUS_DNS_ERROR, HttpResponseErrorCode.webExceptionToHttpResponseErrorCode(new Exception("outer", new WebException("dns", WebExceptionStatus.NameResolutionFailure))));
            Assert.Equal(HttpResponseErrorCode.ADD_STATUS_TIMEOUT_ERROR, HttpResponseErrorCode.webExceptionToHttpResponseErrorCode(new WebException("t", WebExceptionStatus.Timeout)));
            Assert.Equal(0, HttpResponseErrorCode.webExceptionToHttpResponseErrorCode(new IOException("not web")));
            Assert.True(HttpResponseErrorCode.isErrorStatus("505"));
            Assert.False(HttpResponseErrorCode.isErrorStatus("506"));
            Assert.True(HttpResponseErrorCode.isErrorStatus(HttpResponseErrorCode.ADD_STATUS_SOCKET_ERROR));
            Assert.False(HttpResponseErrorCode.isErrorStatus("x"));
        }
    }
}
