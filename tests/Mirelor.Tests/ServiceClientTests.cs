using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AppScenarioInfoClientService.ScenarioEditorService;
using HttpClientHelper;
using net.beltero.bsl.utils;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The service clients 002+021 (launcher SOAP), 041 and 072 (perf, REST), 033 against the stand-in center.</summary>
    // Options (the editor settings) are one per process: the classes that set them run one after another.
    [Collection("Options")]
    public sealed class ServiceClientTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly string host;

        public ServiceClientTests()
        {
            Directory.CreateDirectory(Path.Combine(data, "bundles"));
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"designer@example.com\":\"pw1\"}");
            File.WriteAllText(Path.Combine(data, "bundles", "net.beltero.scenario.editor.json"),
                "{\"bundle_name\":\"net.beltero.scenario.editor\",\"update_version\":\"2.1.0.0\",\"forced_update\":\"true\",\"update_url\":\"http://127.0.0.1/setup.exe\"}");
            host = "http://127.0.0.1:" + Sandbox.FreePort();
            server = Sandbox.StartCenter(new Uri(host).Port, data);
        }

        private string Stored(params string[] parts) => File.ReadAllText(Path.Combine(new[] { data, "reports" }.Concat(parts).ToArray()));

        private static string Md5Hex(string text) => string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));

        [Fact]
        public void LauncherLoginAndUpdateCheckOverSoap()
        {
            ScenarioInfoServiceClient.SetAppScenarioEditorService(host);
            var client = ScenarioInfoServiceClient.getClient();
            Assert.Null(client.login("designer@example.com", Md5Hex("wrong")));

            var user = client.login("designer@example.com", Md5Hex("pw1"));
            Assert.Equal("designer@example.com", user.userId);
            var account = AccountUtil.getAccountInfo(host);
            Assert.Equal(user.tokenKey, account.token);
            Assert.True(account.expiredTime > 0);

            var bundle = client.getLastestBundleInfo("net.beltero.scenario.editor");
            Assert.True(bool.Parse(bundle.forced_update));
            Assert.Equal("2.1.0.0", bundle.update_version);
            Assert.Null(client.getLastestBundleInfo("other.bundle"));
        }

        [Fact]
        public void RunnerPerfReportIsStored()
        {
            PerfReporting.PerfReporting.SetPerfReportingHost(host, true);
            PerfReporting.PerfReporting.SetPerfReportData("AABBCCDDEEFF", "tx-041", "designer@example.com");
            PerfReporting.PerfReporting.AddPerfReportingLog(PerfReporting.ActionNameType.CheckPurchasedPlugin, PerfReporting.ActionStep.Start, "check purchase plugin-start");
            PerfReporting.PerfReporting.AddPerfReportingLog(PerfReporting.ActionNameType.CheckPurchasedPlugin, PerfReporting.ActionStep.End, "check purchase plugin-end");
            PerfReporting.PerfReporting.SendPerfReporting();
            string stored = Stored("perf", "tx-041.jsonl");
            Assert.Contains("\"pamMac\":\"AABBCCDDEEFF\"", stored);
            Assert.Contains("\"actionName\":\"CheckPurchasedPlugin\",\"actionStep\":\"End\",\"actionStepIndex\":1", stored);
        }

        [Fact]
        public async System.Threading.Tasks.Task HttpClientHelperPostsJsonAndFilesAndStopsInvalidParams()
        {
            var api = new WebApiManager(new Uri(host), "token1");
            var json = await api.postRequest("/report/openapi/v1/error", new Dictionary<string, object> { ["userId"] = "designer", ["logData"] = "log text" });
            Assert.Equal(HttpStatusCode.OK, json.StatusCode);
            Assert.Contains("\"logData\":\"log text\"", Stored("error", "designer.jsonl"));

            string file = Path.Combine(data, "env.txt");
            File.WriteAllText(file, "environment");
            using (var stream = new FileStream(file, FileMode.Open))
                Assert.Equal(HttpStatusCode.OK, (await api.postRequest("/report/openapi/v1/error/file/upload", new Dictionary<string, object> { ["userId"] = "designer", ["file"] = stream })).StatusCode);
            Assert.Equal("environment", Stored("error", "files", "designer", "env.txt"));

            // The center refuses a perf report without its transaction; a value neither string nor file is refused before sending.
            Assert.Equal(HttpStatusCode.BadRequest, (await api.postRequest("/report/openapi/v1/perf", new Dictionary<string, object> { ["logData"] = "x" })).StatusCode);
            var invalid = await api.postRequest("/report/openapi/v1/error", new Dictionary<string, object> { ["userId"] = 5 });
            Assert.Contains("request param allow File, string type", await invalid.Content.ReadAsStringAsync());
            Assert.Equal(2, Stored("error", "designer.jsonl").Split('\n').Count(l => l.Length > 0));
        }

        [Fact]
        public void RestRequestClientReportsPerfAndSendsFormParamsBesideAJsonBody()
        {
            net.beltero.pc.scenarioeditorUtils.Options.sendPerformanceLog = true;
            net.beltero.pc.scenarioeditorUtils.Options.userId = "designer@example.com";
            net.beltero.pc.scenarioeditorUtils.Options.clientId = "client-072";
            Assert.Equal("OK", RestRequestClient.PerfReporting.sendPerfReporting(host, "Create plugin list", "Start", 0, ""));
            Assert.Contains("\"actionName\":\"Create plugin list\"", Stored("perf", "client-072.jsonl"));

            // As ScenarioApi.saveScenarioUsingScenarioCode: form parameters with a JSON body.
            var client = new RestRequestClient.RestRequestClient();
            client.postFormRequest(host, "/report/openapi/v1/error", new Dictionary<string, object> { ["scenarioCode"] = 7 }, null, "{\"userId\":\"designer\"}");
            Assert.Contains("\"query\":{\"scenarioCode\":\"7\"}", Stored("error", "designer.jsonl"));
            Assert.Contains("transactionId is required", Assert.Throws<Exception>(() => client.postFormRequest(host, "/report/openapi/v1/perf", null, null, "{\"logData\":\"x\"}")).Message);
        }

        [Fact]
        public void PamStatusIsSentOnTheTrayScheduleAndForAShortRunsStartAndEnd()
        {
            string path = Path.Combine(data, "reports", "pam_status", "AABBCCDDEEFF.jsonl");
            PamStatusReporting.PamStautsReporting.SetPamStatusReportingHost(host, "AABBCCDDEEFF", PamStatusReporting.RunStatus.K_Schedule);
            PamStatusReporting.PamStautsReporting.StartTrayStatusMonitor();
            Sandbox.WaitForFile(path);
            // A run that ends at once: the start, sent in the background, still says so.
            PamStatusReporting.PamStautsReporting.SetPamStatusData("Start the scenario", true, PamStatusReporting.K_ProgressStatus.Progress.ToString());
            PamStatusReporting.PamStautsReporting.SetPamStatusData("End of scenario", true, PamStatusReporting.K_ProgressStatus.Success.ToString());
            PamStatusReporting.PamStautsReporting.StopTrayStatusMonitor();
            for (int i = 0; i < 50 && File.ReadAllLines(path).Length < 3; i++) Thread.Sleep(100);
            var sent = File.ReadAllLines(path);
            Assert.Contains("\"runStatus\":\"Schedule\"", sent[0]);
            Assert.Contains("\"details\":\"Start the scenario\"", sent[1]);
            Assert.Contains("\"details\":\"End of scenario\"", sent.Last());
            Assert.Contains("\"progressStatus\":\"Success\"", sent.Last());
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
