using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// 047, the agent's result collector, in a sandboxed Mono process (a C# script) whose ~/.mirelor-rpa-config.yaml
    /// points at the stand-in center: a run's result sent to the center, and the test-mode result files.
    /// </summary>
    public sealed class CollectorManagerTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly Sandbox box = new Sandbox();

        public CollectorManagerTests()
        {
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n" +
                $"  oauthHost: /oauth2\n  FileServiceHost: http://127.0.0.1:{port}\n  WebServiceHost: /\n");
        }

        [Fact]
        public void RunResultReachesTheCenterAndTestModeFilesAreWritten()
        {
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using System; using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.bsl.collector.webclient;\n" +
                "using net.beltero.bsl.collector.webclient.Argos; using net.beltero.CollectorManager;\n" +
                "var device = new UXRobotDevice { macAddress = \"AABBCCDDEEFF\", nickname = \"robot1\" };\nstring publicKey;\n" +
                "ManagerAPIConverter.GetInstance.CheckPamAuth(\"robot@example.com\", \"pw1\", device.macAddress);\n" +
                "ManagerAPIConverter.GetInstance.RegisterPAM(null, \"robot@example.com\", device, out publicKey);\nPamKeyManager.SetPamKey = device.macAddress;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"pamPublicKey\", publicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"bTestMode\", 1, RegistryValueKind.DWord);\n" +
                "ResultReport.InitWebCollectedResult(new CollectSiteWithTransactionV2 { site = new site_info { site_code = \"101\" }, equip_code = \"7\", input_time = new DateTime(2024, 3, 5, 9, 7, 0) });\n" +
                "ResultReport.result.mainResult.collect_status = \"S\";\nResultReport.result.Done();\n" +
                "new ResultReport().SendPageResultToCenter(\"\");\n" +
                "TestResult.currentStep = 1; TestResult.currentItem = 2; TestResult.Result = \"success\"; TestResult.Content = \"opened\";\nTestResult.WriteResult();\n" +
                "Console.WriteLine(\"DIR=\" + UserEnvironment.PAM_RESULT_DIR);");
            var refs = new[] { "net.beltero.bsl.utils", "RestApiClient", "AppScenarioInfoClientService", "net.beltero.bsl.collector.webclient", "net.beltero.CollectorManager" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, a + ".dll")).Concat(new[] { "-r:System.Web.Services", script }).ToArray();
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
            Assert.True(exitCode == 0 && !output.Contains("error CS"), output);

            Assert.True(Directory.Exists(Path.Combine(data, "reports")), output);
            Assert.Contains(Directory.GetFiles(Path.Combine(data, "reports")), f => File.ReadAllText(f).Contains("\"botId\": 101"));
            string dir = output.Split('\n').First(l => l.StartsWith("DIR=")).Substring(4).Trim().Replace('\\', '/') + "TestResultV3/";
            Assert.Equal("true", File.ReadAllText(dir + "UploadResult.txt").Trim());
            Assert.Contains("|success|opened|", File.ReadAllLines(dir + "TestRunResult.txt")[1]);
            Assert.Contains("opened", File.ReadAllText(dir + "TestRunResult.json"));
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            box.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
