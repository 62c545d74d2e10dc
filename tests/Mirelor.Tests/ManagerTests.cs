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
    /// The PAM manager (025 with 053, 040, 027) against the stand-in center, in a sandbox where the PAM is registered.
    /// The manager runs as a program; its minute pass (SiteListFromCenter) is driven in a sandboxed Mono process the
    /// way ProgramMain joins it, one minute early (FAKE_MINUTE_TIME -1) so an every-minute schedule is due at once.
    /// The agent is the host stand-in. One class: the manager's queue server has one IPC port per user.
    /// </summary>
    public sealed class ManagerTests : IDisposable
    {
        private const string Pam = "AABBCCDDEEFF";
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process server;
        private readonly string win, agentArgs;

        public ManagerTests()
        {
            foreach (string d in new[] { "bots", "schedules" }) Directory.CreateDirectory(Path.Combine(data, d));
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            File.WriteAllText(Path.Combine(data, "bots", "101.json"), "{\"botId\":101,\"text\":\"scenario text\",\"modifyTime\":1700000000000}");
            File.WriteAllText(Path.Combine(data, "schedules", Pam + ".json"), "{\"taskScheduleList\":[{\"botId\":101,\"cronText\":\"* * * * *\",\"startTime\":1700000000999,\"endTime\":1900000000000,\"updateTs\":1700000000000}]}");
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n" +
                $"  oauthHost: /oauth2\n  FileServiceHost: http://127.0.0.1:{port}\n  ErrorReportHost: http://127.0.0.1:{port}\n");
            Script("var device = new UXRobotDevice { macAddress = \"" + Pam + "\", nickname = \"robot1\" }; string publicKey;\n" +
                "ManagerAPIConverter.GetInstance.CheckPamAuth(\"robot@example.com\", \"pw1\", device.macAddress);\n" +
                "ManagerAPIConverter.GetInstance.RegisterPAM(null, \"robot@example.com\", device, out publicKey); PamKeyManager.SetPamKey = device.macAddress;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"pamPublicKey\", publicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);");
            win = box.CopyWin();
            File.Copy(Path.Combine(Sandbox.Out, "stubs", "GetAppdataPath.exe"), Path.Combine(win, "GetAppdataPath.exe"), true); // also where the README had it copied
            agentArgs = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotAgent.V3.exe"));
        }

        /// <summary>Runs C# statements in the sandbox with the manager and its libraries loaded; returns the output.</summary>
        private string Script(string code)
        {
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using System; using System.IO; using System.Threading; using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.bsl.collector.webclient;\n" +
                "using net.beltero.bsl.collector.webclient.Argos; using net.beltero.bsl.measurelistmanager.v3; using net.beltero.bsl.iehookcollector.manager; using WebSiteMonitorManager;\n" + code);
            var refs = new[] { "net.beltero.bsl.utils.dll", "RestApiClient.dll", "AppScenarioInfoClientService.dll", "net.beltero.bsl.collector.webclient.dll",
                "net.beltero.bsl.measurelistmanager.v3.dll", "net.beltero.bsl.iehookcollector.manager.dll", "MirelorRPAUxRobotManager.exe" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, "Win", a)).Concat(new[] { "-r:System.Web.Services", "-r:System.Runtime.Remoting", script }).ToArray();
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
            Assert.True(exitCode == 0 && !output.Contains("error CS"), output);
            return output;
        }

        /// <summary>One minute pass as ProgramMain joins it: queue server, PAM key, then SiteListFromCenter.LoopTimer.</summary>
        private string Pass(string after = "", int agentStayMs = 0) => Script(
            "Environment.SetEnvironmentVariable(\"IS_DEBUG\", \"False\"); Environment.SetEnvironmentVariable(\"HOSTSTANDIN_STAY_MS\", \"" + agentStayMs + "\");\n" +
            "var loaded = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + UserEnvironment.FAKE_MINUTE_TIME;\n" +
            "UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = \"" + box.Root + "\\\\\"; UserEnvironment.FAKE_MINUTE_TIME = -1;\n" +
            "MirelorConfig.LoadConfig(\"\"); PamKeyManager.PamKeyForManager = PamKeyManager.GetPamKey; MeasureListServer.RegServerChannel();\n" +
            "var pass = new SiteListFromCenter(\"1000\", UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + \"Win\\\\\", \"\");\npass.LoopTimer(null); Thread.Sleep(1000);\n" +
            "var queued = MeasureListClient.Getservice().PeekScenario();\n" +
            "Console.WriteLine(\"QUEUED=\" + (queued == null ? \"none\" : queued.site.site_code + \"|\" + queued.input_time.Value.Second + \"|\" + (queued.ExpiredTime.Value - queued.input_time.Value).TotalMinutes));\n" + after +
            "\nEnvironment.Exit(0); // the queue server's channel would keep the process\n");

        private void Dispose(Process p)
        {
            try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
            p.Dispose();
        }

        [Fact]
        public void StartUpChecksRefuseAForcedVersionAndUnknownArguments()
        {
            string exe = Path.Combine(win, "MirelorRPAUxRobotManager.exe"), status = Path.Combine(data, "reports", "pam_status");
            Assert.Equal(0, box.Run(exe, "other").Code);
            Script("MirelorRegistry.WriteMirelorReg(\"forceVersion\", \"3.1.0.0\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);");
            Assert.Equal(0, box.Run(exe, "--startup_mode").Code);
            Assert.False(Directory.Exists(status));
        }

        [Fact]
        public void TimeSyncSetsTheClockToTheCentersTimeWhenItIsOffByMoreThanFiveSeconds()
        {
            // The center's clock runs an hour ahead; the minute pass sets the clock through the clock-setter stand-in.
            File.WriteAllText(Path.Combine(data, "time_offset"), "3600");
            Pass();
            DateTime set = DateTime.Parse(File.ReadAllText(Path.Combine(box.Home, "clock-set.log")).Trim(), null, System.Globalization.DateTimeStyles.AdjustToUniversal);
            Assert.InRange((set - DateTime.UtcNow.AddHours(1)).TotalSeconds, -60, 5);
        }

        [Fact]
        public void ManagerServesTheQueueReportsStatusUploadsAndCleansAtStart()
        {
            string capture = Path.Combine(box.AppData, "MIRELOR Pam", "WebSiteMonitorManager", "SubResult");
            string today = Path.Combine(capture, DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString());
            Directory.CreateDirectory(today);
            File.WriteAllBytes(Path.Combine(today, "101.7.jpg"), new byte[] { 0xFF, 0xD8, 1, 0xFF, 0xD9 });
            Directory.CreateDirectory(Path.Combine(capture, "2020", "1", "1"));
            File.SetLastWriteTime(Path.Combine(capture, "2020", "1", "1"), new DateTime(2020, 1, 1));
            var manager = box.Start(Path.Combine(win, "MirelorRPAUxRobotManager.exe"), "--startup_mode");
            try
            {
                Assert.NotNull(Sandbox.WaitForFile(Path.Combine(data, "reports", "pam_status", Pam + ".jsonl")));
                string output = Script("var service = MeasureListClient.Getservice();\nservice.SetScenarioQueue(205, \"ondemand\", \"ADD\");\n" +
                    "Console.WriteLine(\"ECHO=\" + service.Echo(\"hello\") + \"|\" + service.GetScenarioCount() + \"|\" + service.PeekScenario().site.site_code);");
                Assert.Contains("ECHO=Registered Server|1|205", output);
                string daily = Path.Combine(data, "daily", "IE8", DateTime.Now.ToString("yyyyMMdd"), "101.7.jpg");
                Assert.NotNull(Sandbox.WaitForFile(daily));
                Assert.False(Directory.Exists(Path.Combine(capture, "2020")));
            }
            finally { Dispose(manager); }
        }

        [Fact]
        public void MinutePassQueuesTheDueScheduleStartsTheAgentAndReportsExpiredEntries()
        {
            string output = Pass("for (int i = 0; i < 100 && !File.Exists(\"" + agentArgs + "\"); i++) Thread.Sleep(100);\n" +
                "MeasureListClient.Getservice().SetScenario(new CollectSiteWithTransactionV2 { site = new site_info { site_code = \"102\", scenario_version = \"V3\" }, input_time = DateTime.UtcNow.AddMinutes(-3), ExpiredTime = DateTime.UtcNow.AddMinutes(-2) });\n" +
                "pass.ClearOldProcess(false);\nConsole.WriteLine(\"LEFT=\" + MeasureListClient.Getservice().GetScenarioCount());\n" +
                "foreach (int pid in IEProcessManager.dicProcess.Keys) System.Diagnostics.Process.GetProcessById(pid).Kill();", 15000);
            Assert.Contains("QUEUED=101|0|1", output);
            Assert.True(File.Exists(agentArgs), output);
            Assert.Contains("LEFT=1", output);
            string state = File.ReadAllText(Path.Combine(data, "pams", Pam + ".state.json"));
            Assert.Contains("\"bundleVersion\": \"3.0.0.0\"", state);
            Assert.Contains(Directory.GetFiles(Path.Combine(data, "reports"), "*.json").Select(File.ReadAllText), r => r.Contains("\"botId\": 102"));
        }

        [Fact]
        public void OfflineRunsStoredScenariosOnlyWhileTheLicenceAllows()
        {
            Pass();
            // A schedule that fails to convert (a bot the center does not send) counts as a server error: the stored
            // scenarios run and stay.
            string schedule = Path.Combine(data, "schedules", Pam + ".json");
            File.WriteAllText(schedule, File.ReadAllText(schedule).Replace("{\"botId\":101,", "{\"botId\":999},{\"botId\":101,"));
            Assert.Contains("QUEUED=101|0|1", Pass());
            Dispose(server);
            Assert.Contains("QUEUED=101|0|1", Pass());
            string last = Directory.GetFiles(box.AppData, "lastConnected.info", SearchOption.AllDirectories).Single();
            File.WriteAllText(last, DateTime.UtcNow.AddDays(-8).ToString("o"));
            Assert.Contains("QUEUED=none", Pass());
        }

        [Fact]
        public void WatchdogRestartsTheSystemWhenNoSiteListComesForTheIdleTime()
        {
            // The center is down; ProgramMain runs as Main starts it, with an idle setting of 1 s. The setting lives in the
            // machine environment on Windows, which Mono lacks, so the script keeps it set in-process.
            Dispose(server);
            string log = Path.Combine(box.Home, ".shutdown.log");
            Script("Environment.SetEnvironmentVariable(\"IS_DEBUG\", \"False\"); UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = \"" + box.Root + "\\\\\";\n" +
                "MirelorConfig.LoadConfig(\"\");\n" +
                "new Thread(new WebSiteMonitorManager.Program { args = new[] { \"--startup_mode\" } }.ProgramMain) { IsBackground = true }.Start();\n" +
                "for (int i = 0; i < 300 && !File.Exists(\"" + log + "\"); i++) { UserEnvironment.REBOOT_CONNECT_IDLE_SECS = 1; Thread.Sleep(100); }\n" +
                "Environment.Exit(0);\n");
            Assert.StartsWith("/r /f /t 0", File.ReadAllText(log));
        }

        public void Dispose()
        {
            Dispose(server);
            box.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
