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
            // The runner takes the editor's Event as its Operation and the default Forcibly as its Kill.
            Assert.Equal(scenario.stepList[0].items.Select(i => i.itemDivisionType.Replace("Event", "Operation") + "/" + i.itemNameEx), items.Select(i => i.itemDivisionType + "/" + (i.eventType ?? i.verifyType ?? i.systemCallType ?? i.debugReportType)));
            Assert.Equal(new object[] { "bob", 300, "Done", "//a", "notepad", "Kill", "ding", 2 },
                new object[] { items[0].typeText.keyValue, items[0].timeOut, items[1].watingPopup.title, items[1].htmlAction.xPath, items[2].stopProcess.processName, items[2].stopProcess.processKillType, items[3].beep.beepSound, items[3].beep.duration });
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
            int port = Sandbox.FreePort();
            var server = Sandbox.StartCenter(port, data);
            try
            {
                Options.STUServiceHost = "http://127.0.0.1:" + port + "/api/STU";
                using (var web = new WebClient { Headers = { [HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded" } })
                    Options.accessToken = (string)JObject.Parse(web.UploadString("http://127.0.0.1:" + port + "/oauth2/token", "grant_type=password&username=editor%40example.com&password=pw"))["access_token"];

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

        /// <summary>Starts the stand-in center on a free port over the data folder; returns its base address.</summary>
        private static string StartCenter(string data, out Process server)
        {
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void ReferenceImage_UploadedByTheEditorIsDownloadedOnceAndReadFromTheLocalCopy()
        {
            string center = StartCenter(Path.Combine(dir, "center"), out Process server);
            using (var box = new Sandbox())
            try
            {
                var files = new Ed.FileService.FileServerService(center + "/services/FileServerService.FileServerServiceHttpSoap11Endpoint/");
                using (var bmp = new System.Drawing.Bitmap(4, 3))
                using (var png = new MemoryStream())
                {
                    bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    Assert.Equal("Success", files.uploadArgosScenarioFileWithData("crop_1", png.ToArray()));
                }
                File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: {center}\n  ScenarioImageHost: /data/file\n");
                // The runner's image reader (076 ImageServer over 061): the first read downloads the image, the second
                // (after the center lost it) reads the local copy; a name the center never had gives null.
                string script = Path.Combine(box.Root, "image.csx");
                File.WriteAllText(script, "var images = new net.beltero.selenium.TransactionCommand.ImageServer();\n" +
                    "using (var b = images.ReadCompareImage(\"crop_1\")) Console.WriteLine(\"FIRST=\" + b.Width + \"x\" + b.Height);\n" +
                    "System.IO.File.Delete(\"" + Path.Combine(dir, "center", "file", "ScenarioImage", "crop_1.png") + "\");\n" +
                    "using (var b = images.ReadCompareImage(\"crop_1\")) Console.WriteLine(\"AGAIN=\" + b.Width + \"x\" + b.Height);\n" +
                    "Console.WriteLine(\"MISSING=\" + (images.ReadCompareImage(\"crop_2\") == null));\n");
                var refs = new[] { "ScenarioEditorInfo.dll", "net.beltero.selenium.dll", "net.beltero.bsl.utils.dll" }
                    .Select(a => "-r:" + Path.Combine(Sandbox.Out, a)).Concat(new[] { "-r:System.Drawing", script }).ToArray();
                string output = box.Run("/usr/lib/mono/4.5/csharp.exe", refs).Output;
                Assert.True(output.Contains("FIRST=4x3") && output.Contains("AGAIN=4x3") && output.Contains("MISSING=True"), output);
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void MeasurementSchedules_RegisteredThroughTheServiceAreGivenBackWithTheAccountState()
        {
            string data = Path.Combine(dir, "center");
            Directory.CreateDirectory(Path.Combine(data, "schedule", "C1"));
            File.WriteAllText(Path.Combine(data, "schedule", "C1", "account.json"), "{\"companyCode\":\"C1\",\"contract\":10,\"contractSpecified\":true,\"measured\":4,\"measuredSpecified\":true}");
            string center = StartCenter(data, out Process server);
            try
            {
                Ed.ScheduleService.MeasurementScheduleServiceClient.SetMeasurementScheduleService(center);
                var client = Ed.ScheduleService.MeasurementScheduleServiceClient.getClient();
                Assert.Null(client.getMeasurementSchedule("C1"));
                Assert.Equal("success", client.registerMeasurementSchedule("C1", new[] { new Ed.ScheduleService.MeasurementSchedule(), new Ed.ScheduleService.MeasurementSchedule() }));
                Assert.Equal(2, client.getMeasurementSchedule("C1").Length);
                var state = client.getCompanyAccountState("C1");
                Assert.Equal(new object[] { "C1", 10, 4 }, new object[] { state.companyCode, state.contract, state.measured });
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
