using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using net.beltero.ScenarioLoader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using net.beltero.pc.scenarioeditorUtils;
using Ed = ScenarioInfoClientService;
using EdS = ScenarioInfoClientService.PCScenarioService;
using Run = ScenarioEditorInfo;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The editor's scenario model (073 ScenarioInfoClientService): a scenario built in code, saved as the .bot JSON line
    /// the editor writes, read back through 073 and through the runner's loader (029 over 061).
    /// </summary>
    // Options (the editor settings) are one per process: the classes that set them run one after another.
    [Collection("Options")]
    public class EditorScenarioTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "edscen_" + Guid.NewGuid().ToString("N"));

        public EditorScenarioTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private static EdS.Scenario Build()
        {
            var s = new EdS.Scenario { name = "Order", hashKey = "H9", site_code = 12, site_codeSpecified = true };
            s.setCurrentScenarioClassVersion();
            var step = new EdS.ScenarioStep { indexDS = 1, orderDS = 1, displayName = "login", timeOut = 5000, useTimeOut = true };
            step.items.Add(new EdS.ScenarioItem
            {
                index = 1, order = 1, itemName = "type id", itemDivisionType = EdS.ItemDivisionType.Event.ToString(), eventType = EdS.EventType.TypeKeys.ToString(),
                timeOut = 300, typeText = new Ed.TypeText { keyValue = "bob" },
            });
            step.items.Add(new EdS.ScenarioItem
            {
                index = 2, order = 2, itemDivisionType = EdS.ItemDivisionType.Verification.ToString(), verifyType = EdS.VerifyType.WaitingPopup.ToString(),
                watingPopup = new Ed.WaitingPopup { title = "Done" }, htmlAction = new Ed.HTMLAction { xPath = "//a" },
                verifyResultAction = new Ed.VerifyResultAction { failActionType = EdS.VerifyActionType.StepJump.ToString(), failStepNum = 1 },
            });
            step.items.Add(new EdS.ScenarioItem
            {
                index = 3, order = 3, itemDivisionType = EdS.ItemDivisionType.SystemCall.ToString(), systemCallType = EdS.SystemCallType.StopProcess.ToString(),
                stopProcess = new Ed.StopProcess { processName = "notepad" },
            });
            step.items.Add(new EdS.ScenarioItem
            {
                index = 4, order = 4, itemDivisionType = EdS.ItemDivisionType.DebugReport.ToString(), debugReportType = EdS.DebugReportType.Beep.ToString(),
                beep = new BeepActionControl.Beep { beepSound = "ding", duration = 2 },
            });
            step.items.Add(new EdS.ScenarioItem
            {
                index = 5, order = 5, itemDivisionType = EdS.ItemDivisionType.Event.ToString(), eventType = EdS.EventType.CallFunction.ToString(),
                callFunction = new Ed.CallFunction { functionIndex = 7 },
            });
            s.stepList.Add(step);
            var function = new EdS.ScenarioStep { indexDS = 7, orderDS = 1, displayName = "helper" };
            function.items.Add(new EdS.ScenarioItem { index = 1, order = 1, itemDivisionType = EdS.ItemDivisionType.Plugin.ToString(), pluginType = "zip", pluginTimeOut = 60 });
            s.functionList.Add(function);
            return s;
        }

        [Fact]
        public void BotFile_EditorScenarioReadsBackInTheEditorAndInTheRunner()
        {
            EdS.Scenario scenario = Build();
            string line = JsonConvert.SerializeObject(scenario, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            string path = Path.Combine(dir, "order.bot");
            File.WriteAllText(path, line + "\r\n", new UnicodeEncoding(false, false));

            var again = JsonConvert.DeserializeObject<EdS.Scenario>(File.ReadAllText(path, Encoding.Unicode));
            Assert.Equal(new object[] { "Order", "H9", 12, 50.0 }, new object[] { again.name, again.hashKey, again.siteCode, again.scenarioClassVersion });
            Assert.Equal(JsonConvert.SerializeObject(scenario.stepList), JsonConvert.SerializeObject(again.stepList));
            Assert.True(again.functionList[0].isFunction);

            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(path));
            Run.Scenario run = loader.GetFirstScenario;
            Assert.Equal(new object[] { "Order", "H9", "12", "120000", 50.0 }, new object[] { run.name, run.hashKey, run.siteCode, run.timeOut, run.scenarioClassVersion });
            Run.ScenarioStep runStep = run.stepList.Single();
            Assert.Equal(new object[] { 1, 1, "login", 5000, true, Run.ScenarioStep.TimeoutActionType.Stop },
                new object[] { runStep.index, runStep.order, runStep.name, runStep.timeOut, runStep.useTimeOut, runStep.timeoutActionType });
            var items = runStep.items;
            Assert.Equal(scenario.stepList[0].items.Select(i => i.itemDivisionType + "/" + i.itemNameEx), items.Select(i => i.itemDivisionType + "/" + (i.eventType ?? i.verifyType ?? i.systemCallType ?? i.debugReportType)));
            Assert.Equal(new object[] { "bob", 300, "Done", "//a", "notepad", "ding", 2 },
                new object[] { items[0].typeText.keyValue, items[0].timeOut, items[1].watingPopup.title, items[1].htmlAction.xPath, items[2].stopProcess.processName, items[3].beep.beepSound, items[3].beep.duration });
            Run.ScenarioItem plugin = run.functionList.Single().items.Single();
            Assert.Equal(new object[] { "Plugin", "zip", 60 }, new object[] { plugin.itemDivisionType, plugin.pluginType, plugin.pluginTimeOut });
        }

        [Fact]
        public void ArrangeFunctionRelation_LinksCallersOnceAndClearsCallsToMissingFunctions()
        {
            EdS.Scenario scenario = Build();
            EdS.ScenarioStep step = scenario.stepList[0];
            step.items.Add((EdS.ScenarioItem)step.items[4].Clone());
            var lost = new EdS.ScenarioItem { itemDivisionType = "Event", eventType = "CallFunction", callFunction = new Ed.CallFunction { functionIndex = 99 } };
            step.items.Add(lost);

            scenario.arrangeFunctionRelation();

            Assert.Equal(new[] { 7 }, step.childIndexList);
            Assert.Equal(new[] { 1 }, scenario.functionList[0].parentIndexList);
            Assert.Equal(-1, lost.callFunction.functionIndex);
            Assert.False(lost.isValidated);
            Assert.Equal(2, scenario.getOperationListReferenceFunction(scenario.functionList[0], false).Count);
        }

        [Fact]
        public void ScenarioApi_SavesRegistersAndLoadsThroughTheStuService()
        {
            string data = Path.Combine(dir, "center");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"editor@example.com\":\"pw\"}");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var ready = new ManualResetEvent(false);
            var server = new Process { StartInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(Sandbox.Out, "stubs", "CenterServer.exe")}\" {port} \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true } };
            server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
            server.Start();
            server.BeginOutputReadLine();
            try
            {
                Assert.True(ready.WaitOne(30000), "CenterServer did not start");
                Options.STUServiceHost = "http://127.0.0.1:" + port;
                using (var web = new WebClient { Headers = { [HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded" } })
                    Options.accessToken = (string)JObject.Parse(web.UploadString(Options.STUServiceHost + "/oauth2/token", "grant_type=password&username=editor%40example.com&password=pw"))["access_token"];

                EdS.Scenario scenario = Build();
                string hashKey = RestRequestClient.ScenarioApi.registerNewScenario(scenario).hashKey;
                Assert.NotEqual("H9", hashKey);
                Assert.Equal("App", scenario.scenarioType);
                scenario.hashKey = hashKey;
                scenario.stepList[0].displayName = "sign in";
                Assert.Equal(hashKey, RestRequestClient.ScenarioApi.saveScenario(scenario).hashKey);

                EdS.Scenario loaded = RestRequestClient.ScenarioApi.loadScenario(hashKey).scenario;
                Assert.Equal(JsonConvert.SerializeObject(scenario.stepList), JsonConvert.SerializeObject(loaded.stepList));
                Assert.True(RestRequestClient.ScenarioApi.checkScenarioHashKey(hashKey).isExist);
                Assert.Throws<Exception>(() => RestRequestClient.ScenarioApi.loadScenario("nothing"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
