using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using net.beltero.bsl.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Mirelor.Tests.Bots;

namespace Mirelor.Tests
{
    /// <summary>
    /// The PAM agent MirelorRPAUxRobotAgent.V3 (042 with its main window BrowserController, 038) run as a program in a
    /// sandbox where the PAM is registered at the stand-in center and test mode is on (results in TestResultV3).
    /// </summary>
    public sealed class AgentTests : IDisposable
    {
        private const string Pam = "AABBCCDDEEFF";
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly int port = Sandbox.FreePort();
        private Process server;
        private readonly string win, agent;

        public AgentTests()
        {
            foreach (string d in new[] { "bots", "schedules" }) Directory.CreateDirectory(Path.Combine(data, d));
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            File.WriteAllText(Path.Combine(data, "bots", "101.json"), new JObject { ["botId"] = 101, ["text"] = Bot(Set(1, "{{G.a}}", "abc"), Dump(2)), ["modifyTime"] = 1700000000000 }.ToString());
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n" +
                $"  oauthHost: /oauth2\n  FileServiceHost: http://127.0.0.1:{port}\n  ErrorReportHost: http://127.0.0.1:{port}\n  EasyOCRUrl: http://127.0.0.1:{port}\n");
            Script("var device = new UXRobotDevice { macAddress = \"" + Pam + "\", nickname = \"robot1\" }; string publicKey;\n" +
                "ManagerAPIConverter.GetInstance.CheckPamAuth(\"robot@example.com\", \"pw1\", device.macAddress);\n" +
                "ManagerAPIConverter.GetInstance.RegisterPAM(null, \"robot@example.com\", device, out publicKey); PamKeyManager.SetPamKey = device.macAddress;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"pamPublicKey\", publicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"bTestMode\", 1, RegistryValueKind.DWord);");
            win = box.CopyWin();
            agent = Path.Combine(win, "MirelorRPAUxRobotAgent.V3.exe");
        }

        /// <summary>A one-step scenario as the editor writes it.</summary>
        private static string Bot(params JObject[] items) => Bots.Bot(new[] { Step(1, items) }, name: "agent test", siteCode: "101").ToString(Formatting.None);

        /// <summary>An .ebot: the zipped Scenario.json, encrypted with the ebot password as AESUtil.fileDecrypt reads it (an .ofb: the second password).</summary>
        private string Ebot(string bot, string extension = ".ebot")
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(archive.CreateEntry("Scenario.json").Open(), new UnicodeEncoding(false, true)))
                w.Write(bot + "\r\n");
            using (var aes = Aes.Create())
            {
                aes.Key = AESUtil.GetSHA256Hash(extension == ".ofb" ? AESUtil.getPasswordKey2 : AESUtil.getPasswordKey);
                aes.GenerateIV();
                byte[] body = aes.CreateEncryptor().TransformFinalBlock(zip.ToArray(), 0, (int)zip.Length);
                string path = Path.Combine(box.Root, "run test" + extension);
                File.WriteAllBytes(path, Encoding.ASCII.GetBytes("MRENC1").Concat(aes.IV).Concat(body).ToArray());
                return path;
            }
        }

        /// <summary>Runs C# statements in the sandbox with the PAM's libraries loaded; returns the output.</summary>
        private string Script(string code, string host = "/usr/lib/mono/4.5/csharp.exe")
        {
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using System; using System.IO; using System.Threading; using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.WinApis;\n" +
                "using net.beltero.bsl.collector.webclient; using net.beltero.bsl.collector.webclient.Argos; using net.beltero.bsl.measurelistmanager.v3;\n" +
                "using net.beltero.bsl.iehookcollector.manager; using WebSiteMonitorManager;\n" + code);
            var refs = new[] { "net.beltero.bsl.utils.dll", "RestApiClient.dll", "AppScenarioInfoClientService.dll", "net.beltero.bsl.collector.webclient.dll",
                "net.beltero.bsl.measurelistmanager.v3.dll", "net.beltero.bsl.iehookcollector.manager.dll", "MirelorRPAUxRobotManager.exe", "com.jalbevio.command_client.dll" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, "Win", a)).Concat(new[] { "-r:System.Web.Services", "-r:System.Runtime.Remoting", "-r:System.Windows.Forms", script }).ToArray();
            var (exitCode, output) = box.Run(host, refs);
            Assert.True(exitCode == 0 && !output.Contains("error CS"), output);
            return output;
        }

        /// <summary>The files the agent wrote under its settings folder (one result folder per run).</summary>
        private string[] Written(string name) => Directory.GetFiles(Path.Combine(box.AppData, "MIRELOR Pam"), name, SearchOption.AllDirectories);

        private string Report() => Directory.Exists(Path.Combine(data, "reports"))
            ? Directory.GetFiles(Path.Combine(data, "reports"), "*.json").Select(File.ReadAllText).FirstOrDefault(r => r.Contains("\"botId\": 101")) : null;

        [Fact]
        public void AnEbotFileRunsItsScenarioAndWritesItsResultRowsAndScreens()
        {
            Bots.Write(Path.Combine(box.Root, "inner.bot"), Bots.Bot(new[] { Step(1, Set(1, "{{G.b}}", "inner")) }));
            var (code, _) = box.Run(agent, Ebot(Bot(Set(1, "{{G.a}}", "from ebot"), Op(2, "RunScenario", "executeScenario", new { scenarioName = Path.Combine(box.Root, "inner") }), Dump(3))));
            Assert.Equal(0, code);
            Assert.Contains("\"from ebot\"", File.ReadAllText(Written("allUserDefined.json").Single()));
            Assert.Equal("{\"result\":true}", File.ReadAllText(Written("TestRunResultInfo.json").Single()));
            // A row for each operation, the called scenario's and the RunScenario item's own, each with its end time.
            var rows = File.ReadAllLines(Written("TestRunResult.txt").Single()).Skip(1).Select(r => r.Split('|')).ToArray();
            Assert.Equal(new[] { "SetVariable1", "SetVariable1", "RunScenario2", "SetVariable3" }, rows.Select(r => r[2]));
            Assert.All(rows, r => Assert.InRange(long.Parse(r[7]) - long.Parse(r[6]), 0, 60000));
            Assert.Equal(new[] { "Step_1_Operation[001].jpg", "Step_1_Operation[002].jpg", "Step_1_Operation[003].jpg" }, Written("*.jpg").Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void AnOfflineBotFileRunsItsScenario_AndAnEbotEncryptedOneIsNotOpened()
        {
            var (code, _) = box.Run(agent, Ebot(Bot(Set(1, "{{G.a}}", "from ofb"), Dump(2)), ".ofb"));
            Assert.Equal(0, code);
            Assert.Contains("\"from ofb\"", File.ReadAllText(Written("allUserDefined.json").Single()));
            // The ebot password does not open an offline bot: nothing runs.
            string ebot = Ebot(Bot(Set(1, "{{G.a}}", "wrong key"), Dump(2))), ofb = Path.ChangeExtension(ebot, ".ofb");
            File.Delete(ofb);
            File.Move(ebot, ofb);
            box.Run(agent, ofb);
            Assert.Single(Written("allUserDefined.json"));
        }

        [Fact]
        public void TheStopHotKeyEndsARunningScenario()
        {
            var repeat = Op(1, "Repeat", "repeat", new { endItemNum = 2, repeatTimes = 60, repeatType = "Times" });
            using (var running = box.Start(agent, Ebot(Bot(repeat, Op(2, "Delay", "delay", new { delay = "1" })))))
            {
                // The command client's Stop: the window titled "MIRELOR RPA PAM" gets WM_HOTKEY 1000.
                Script("IntPtr h = IntPtr.Zero; for (int i = 0; i < 300 && h == IntPtr.Zero; i++) { Thread.Sleep(100); h = WinApi.FindWindow(null, \"MIRELOR RPA PAM\"); }\n" +
                    "Thread.Sleep(2000); WinApi.SendMessage(h, 0x0312, (IntPtr)1000, IntPtr.Zero);");
                Assert.True(running.WaitForExit(30000)); // the 60 one-second delays are cut short
            }
            Assert.Equal("{\"result\":false}", File.ReadAllText(Written("TestRunResultInfo.json").Single()));
        }

        /// <summary>The tray's command client (020), beside the manager's queue server, takes one command from the center's
        /// socket.io server and answers it; the queue server stops once the agent has ended.</summary>
        private void Command(string name, string arguments)
        {
            int socketPort = Sandbox.FreePort();
            string socket = $"http://127.0.0.1:{socketPort}/";
            using (var socketServer = Sandbox.Server("node", $"server.js {socketPort}", Path.Combine(Sandbox.Out, "..", "stubs", "SocketIoServer"), "listening"))
            using (var web = new WebClient())
            {
                try
                {
                    // The script host in the PAM's Win folder, as the tray: the agent is started from there.
                    string host = Path.Combine(win, "csharp.exe");
                    if (!File.Exists(host)) File.Copy("/usr/lib/mono/4.5/csharp.exe", host);
                    var client = Task.Run(() => Script("MirelorConfig.LoadConfig(\"\"); MeasureListServer.RegServerChannel();\n" +
                        $"new com.jalbevio.command_client.MirelorCommandClient(\"robot@example.com\", \"{Pam}\", \"{socket}\").startSocketIOService();\n" +
                        $"var web = new System.Net.WebClient(); for (int i = 0; i < 600 && !web.DownloadString(\"{socket}received\").Contains(\"command:response\"); i++) Thread.Sleep(100);\n" +
                        // the queue server serves until the agent has come and gone
                        "Func<bool> agent = () => System.Diagnostics.Process.GetProcessesByName(\"MirelorRPAUxRobotAgent.V3\").Length > 0;\n" +
                        "for (int i = 0; i < 300 && !agent(); i++) Thread.Sleep(100); for (int i = 0; i < 1200 && agent(); i++) Thread.Sleep(100);", host));
                    for (int i = 0; i < 300 && !web.DownloadString(socket + "clients").Contains("\"count\":1"); i++) Thread.Sleep(100);
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    web.UploadString(socket + "send", "{\"channel\":\"pam:" + Pam + "\",\"src_channel\":\"web:1\",\"message\":{\"type\":\"command\",\"src_channel\":\"web:1\"," +
                        "\"dst_channel\":\"pam:" + Pam + "\",\"command\":{\"name\":\"" + name + "\",\"parameter\":{\"arguments\":[" + arguments + "]}}}}");
                    string output = client.Result, received = web.DownloadString(socket + "received");
                    Assert.True(received.Contains("\"status\":200"), received + output);
                }
                finally
                {
                    socketServer.Kill();
                }
            }
        }

        [Fact]
        public void TheCommandClientsStopCommandEndsTheAgentsRun()
        {
            string windows = Path.Combine(box.Home, ".window-messages");
            var repeat = Op(1, "Repeat", "repeat", new { endItemNum = 2, repeatTimes = 60, repeatType = "Times" });
            using (var running = box.Start(agent, Ebot(Bot(repeat, Op(2, "Delay", "delay", new { delay = "1" })))))
            {
                try
                {
                    for (int i = 0; i < 300 && !(Directory.Exists(windows) && Directory.GetFiles(windows).Length > 0); i++) Thread.Sleep(100);
                    Thread.Sleep(2000);
                    // The command client finds the agent by process name and sends WM_HOTKEY 1000 to its window "MIRELOR RPA PAM".
                    Command("Stop", "");
                    Assert.True(running.WaitForExit(30000)); // the 60 one-second delays are cut short
                }
                finally
                {
                    if (!running.HasExited) running.Kill();
                }
            }
            Assert.Equal("{\"result\":false}", File.ReadAllText(Written("TestRunResultInfo.json").Single()));
        }

        [Fact]
        public void TheCommandClientsTestScenarioStartsTheAgentThatRunsTheCentersScenarioAndReportsIt()
        {
            // The agent started through cmd takes the center's scenario (the manager's queue holds no test scenario).
            Command("TestScenario", "\"101\"");
            Assert.True(Report() != null);
            Assert.Contains("\"taskType\": \"TestRun\"", Report());
            Assert.Contains("\"abc\"", File.ReadAllText(Written("allUserDefined.json").Single()));
        }

        [Fact]
        public void ChainOf015StartsTheAgentThatRunsTheCentersScenario()
        {
            var idKey = new AES256Util("CHANGE_ME_KEY_16");
            var key = new AES256Util(AESUtil.GetSHA256HashString("101").Substring(0, 16));
            using (var chain = box.Start(Path.Combine(win, "MirelorExecuteScenarioManager.exe"), key.AESEncrypt256("chain"), idKey.AESEncrypt256("101"), key.AESEncrypt256("7")))
            {
                // 015 waits for the agent by process name to show up, then ends.
                Assert.True(chain.WaitForExit(90000));
                for (int i = 0; i < 900 && Report() == null; i++) Thread.Sleep(100);
                string output = chain.StandardOutput.ReadToEnd() + chain.StandardError.ReadToEnd(); // the agent writes to 015's output: it has ended
                Assert.True(Report() != null, output);
            }
            Assert.Contains("\"status\": \"S\"", Report());
            Assert.Contains("\"abc\"", File.ReadAllText(Written("allUserDefined.json").Single()));
        }

        [Fact]
        public void ShortcutFetchesTheScenarioFromTheCenterRunsItAndReportsIt()
        {
            var (code, output) = box.Run(agent, "shortcut", "101", "7");
            Assert.Equal(0, code);
            Assert.True(Report() != null, output);
            Assert.Contains("\"status\": \"S\"", Report());
            Assert.Contains("\"abc\"", File.ReadAllText(Written("allUserDefined.json").Single()));
        }

        [Fact]
        public void LicenceCheckRunsNothingUntilThePamsAccountIsSignedInAtTheCenter()
        {
            // The center no longer knows the PAM's account, so it grants it no token.
            string accounts = Path.Combine(data, "accounts.json");
            File.WriteAllText(accounts, "{\"other@example.com\":\"pw2\"}");
            var (code, output) = box.Run(agent, "--license_check", "101");
            Assert.Equal(0, code);
            Assert.Contains("INVALID_LICENSE", output);
            Assert.Null(Report());
            File.WriteAllText(accounts, "{\"robot@example.com\":\"pw1\"}");
            output = box.Run(agent, "--license_check", "101").Output;
            Assert.True(Report() != null, output);
        }

        [Fact]
        public void ShortcutApiRunsTheScenarioTheApiCallNames()
        {
            // The command client's API call message, encrypted as it hands it over (here the message itself, not a file).
            var key = new AES256Util(AESUtil.GetSHA256HashString("<API_CALL_KEY>").Substring(0, 16));
            var (code, output) = box.Run(agent, "shortcutapi", key.AESEncrypt256("{\"command\":{\"name\":\"Run\",\"parameter\":{\"arguments\":[\"101\"],\"api_call_info\":{\"work_id\":\"w-1\"}}}}"));
            Assert.Equal(0, code);
            Assert.True(Report() != null, output);
            Assert.Contains("\"abc\"", File.ReadAllText(Written("allUserDefined.json").Single()));
            // The agent reports its run's status to the center: started, then ended with the scenario's name and the API call's work.
            string[] status = File.ReadAllLines(Path.Combine(data, "reports", "pam_status", Pam + ".jsonl"));
            Assert.Contains("\"details\":\"Start the scenario\"", status.First());
            Assert.Contains("\"details\":\"End of scenario\",\"isRunManager\":false,\"isRunTray\":false,\"runStatus\":\"Ondemand\",\"scenarioName\":\"agent test\",\"workId\":\"w-1\"", status.Last());
            Assert.Contains("\"progressStatus\":\"Success\"", status.Last());
        }

        [Fact]
        public void TestModeRunsTheTestScenarioOfTheManagersQueueAndReportsIt()
        {
            // The manager's queue server holds the center's scenario as a test scenario; the agent started with "test" takes it.
            string output = Script("MirelorConfig.LoadConfig(\"\"); PamKeyManager.PamKeyForManager = PamKeyManager.GetPamKey; MeasureListServer.RegServerChannel();\n" +
                "MeasureListClient.Getservice().SetTestScenario(ManagerAPIConverter.GetInstance.GetScenario(null, 101, PamKeyManager.GetPamKey, 0, false));\n" +
                "System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(\"mono\", \"\\\"" + agent + "\\\" test\") { UseShellExecute = false }).WaitForExit();\n" +
                "Console.WriteLine(\"LEFT=\" + (MeasureListClient.Getservice().GetTestScenario() != null)); Environment.Exit(0);");
            Assert.True(output.Contains("LEFT=False") && Report() != null, output);
            Assert.Contains("\"status\": \"S\"", Report());
            Assert.Contains("\"abc\"", File.ReadAllText(Written("allUserDefined.json").Single()));
        }

        [Fact]
        public void TheManagerQueuesTheScheduleStartsTheAgentsAndTheirResultsAndScreensReachTheCenter()
        {
            // A passing scenario and one whose second step fails (its sub-scenario is missing), every minute.
            var failing = Bots.Bot(new[] { Step(1, Set(1, "{{G.a}}", "abc")), Step(2, Op(1, "RunScenario", "executeScenario", new { scenarioName = "missing" })) }, siteCode: "102");
            File.WriteAllText(Path.Combine(data, "bots", "102.json"), new JObject { ["botId"] = 102, ["text"] = failing.ToString(Formatting.None), ["modifyTime"] = 1700000000000 }.ToString());
            File.WriteAllText(Path.Combine(data, "schedules", Pam + ".json"), "{\"taskScheduleList\":[{\"botId\":101,\"cronText\":\"* * * * *\",\"startTime\":1700000000999,\"endTime\":1900000000000,\"updateTs\":1700000000000}," +
                "{\"botId\":102,\"cronText\":\"* * * * *\",\"startTime\":1700000000999,\"endTime\":1900000000000,\"updateTs\":1700000000000}]}");
            File.Copy(Path.Combine(Sandbox.Out, "stubs", "GetAppdataPath.exe"), Path.Combine(win, "GetAppdataPath.exe"), true); // also where the README had it copied
            // The manager's queue server, command handling and one minute pass as ProgramMain joins them, one minute
            // early (FAKE_MINUTE_TIME -1) so the every-minute schedule is due at once; it waits for the agent's report.
            string output = Script("Environment.SetEnvironmentVariable(\"IS_DEBUG\", \"False\"); MirelorRegistry.WriteMirelorReg(\"bTestMode\", 0, RegistryValueKind.DWord);\n" +
                "var loaded = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + UserEnvironment.FAKE_MINUTE_TIME;\n" +
                "UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = \"" + box.Root + "\\\\\"; UserEnvironment.FAKE_MINUTE_TIME = -1;\n" +
                "MirelorConfig.LoadConfig(\"\"); PamKeyManager.PamKeyForManager = PamKeyManager.GetPamKey; MeasureListServer.RegServerChannel();\n" +
                "CommandManager.SetCallbackMeasureCompleteEvent(CollectStateManager.instance.MeasureComplete); new CommandManager().StartThread();\n" +
                "var pass = new SiteListFromCenter(\"1000\", UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + \"Win\\\\\", \"\");\npass.LoopTimer(null);\n" +
                "for (int i = 0; i < 1200 && !(Directory.Exists(\"" + data + "/reports\") && Directory.GetFiles(\"" + data + "/reports\", \"*.json\").Length == 2 && IEProcessManager.dicProcess.Count == 0); i++) Thread.Sleep(100);\n" +
                "Console.WriteLine(\"LEFT=\" + MeasureListClient.Getservice().GetScenarioCount() + \"|\" + IEProcessManager.dicProcess.Count);\nEnvironment.Exit(0);");
            Assert.True(output.Contains("LEFT=0|0"), output);
            var results = Directory.GetFiles(Path.Combine(data, "reports"), "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).OrderBy(r => (int)r["result"]["botId"]).ToArray();
            Assert.Equal(new[] { "S", "F" }, results.Select(r => (string)r["result"]["status"]));
            Assert.All(results, r => Assert.InRange((long)r["result"]["botDoneTs"] - (long)r["result"]["botStartTs"], 1, 60000));
            Assert.Equal(new[] { "S", "F" }, results[1]["subResultList"].Select(s => (string)s["stepStatus"]));
            // EllaDex, started by each agent, uploads its step screens.
            string files = Path.Combine(data, "files");
            for (int i = 0; i < 200 && !(Directory.Exists(files) && Directory.GetFiles(files, "*.sns.jpg", SearchOption.AllDirectories).Length == 4); i++) Thread.Sleep(100);
            Assert.Equal(new[] { "101.1.sns.jpg", "101.2.sns.jpg", "102.1.sns.jpg", "102.2.sns.jpg" }, Directory.GetFiles(files, "*.jpg", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void AResultTheCenterCouldNotTakeIsSentAgainWithTheNextRunOnceItAnswers()
        {
            // The center is down while the agent runs the scenario the manager's queue holds: its result is kept, each
            // run's apart.
            server.Kill();
            string scenario = Bot(Set(1, "{{G.a}}", "offline")).Replace("\"", "\"\"");
            for (int run = 0; run < 2; run++)
                Script("MirelorConfig.LoadConfig(\"\"); PamKeyManager.PamKeyForManager = PamKeyManager.GetPamKey; MeasureListServer.RegServerChannel();\n" +
                    "MeasureListClient.Getservice().SetScenario(new CollectSiteWithTransactionV2 { site = new site_info { site_code = \"101\", scenario_version = \"V3\", scenario_text = @\"" + scenario + "\" }, input_time = DateTime.UtcNow });\n" +
                    "System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(\"mono\", \"\\\"" + agent + "\\\"\") { UseShellExecute = false }).WaitForExit(); Environment.Exit(0);");
            Assert.Equal(2, Written("*.report").Length);
            server = Sandbox.StartCenter(port, data);
            box.Run(agent, "shortcut", "101");
            Assert.Equal(3, Directory.GetFiles(Path.Combine(data, "reports"), "*.json").Length);
            Assert.Empty(Written("*.report"));
        }

        [Fact]
        public void ReadImageTextWithTheEasyOcrEngineReadsThroughTheCenter_AndTesseractLeavesNoTemporaryImage()
        {
            bool ocrAsked = false;
            server.OutputDataReceived += (s, e) => ocrAsked |= e.Data != null && e.Data.StartsWith("POST /ocr");
            TrainedData();
            var picture = MarkedPicture();
            string images = Path.Combine(box.AppData, "MirelorRPAUxRobotAgent.V3", "Images"); // the agent's copies of the scenario's images
            Directory.CreateDirectory(images);
            Marker(picture).Save(Path.Combine(images, "marker.png"));
            JObject Read(int index, string engine) => Item(index, "Event", "eventType", "ReadImageText", "imageMatch", new { cropImageFileName = "marker.png", searchLocation = new Rectangle(0, 0, 1280, 1024),
                ocrLocation = new Rectangle(45, -10, 300, 60), similarity = "90", ocrLib = engine, ocrLang = "eng" }, 15000);
            JObject Keep(int index, string variable) => Op(index, "SetVariable", "setVariable", new { valueFromType = "GlobalVariable", VariableText = variable });
            // The picture shown on the screen beside the agent's windows.
            using (ShowOnScreen(picture, new Point(850, 100)))
                box.Run(agent, Ebot(Bot(Read(1, "EasyOCR"), Keep(2, "{{G.read}}"), Read(3, "Tesseract"), Keep(4, "{{G.tesseract}}"), Dump(5))));
            string dumped = File.ReadAllText(Written("allUserDefined.json").Single());
            Assert.Contains("\"read\",\"isArray\":false,\"value\":\"HELLO42\"", dumped);
            Assert.Contains("\"tesseract\",\"isArray\":false,\"value\":\"HELLO42\"", dumped);
            Assert.True(ocrAsked);
            // Tesseract's temporary image is gone from the working folder and TEMP (both the sandbox's own folder).
            Assert.Empty(Directory.GetFiles(box.Root, "*_tmp.png", SearchOption.AllDirectories));
        }

        public void Dispose()
        {
            try { if (!server.HasExited) server.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
            box.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
