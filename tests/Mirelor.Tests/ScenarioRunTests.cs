using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.ScenarioLoader;
using net.beltero.ServiceMeasure;
using Newtonsoft.Json.Linq;
using ScenarioEditorInfo;
using Xunit;
using static Mirelor.Tests.Bots;

namespace Mirelor.Tests
{
    /// <summary>034 ScenarioRun: small .bot files (written as the editor writes them) loaded with 029 and run as the agent runs them.</summary>
    [Collection("WinForms")]
    public sealed partial class ScenarioRunTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scenariorun-" + Guid.NewGuid().ToString("N"));

        public ScenarioRunTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private static JObject Compare(int index, string left, string right) =>
            Item(index, "Verification", "verifyType", "CompareVariable", "compareText", new { compareTextValues = new[] { new { leftValue = new { VariableText = left }, rightValue = new { VariableText = right }, logicalOperator = "==" } } });

        private bool Run(JObject[] steps, JObject[] functions = null, object failureHandlers = null)
        {
            string path = Path.Combine(dir, "s.bot");
            Bots.Write(path, Bot(steps, functions, failureHandlers));
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(path));
            File.Delete(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json");
            using (var run = new ScenarioRun(loader.GetFirstScenario, "7"))
                return run.Run();
        }

        private static JToken Dumped(string name)
        {
            var all = JArray.Parse(File.ReadAllText(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json"));
            var v = all.First(x => (string)x["groupName"] == "G" && (string)x["variableName"] == name);
            return (bool)v["isArray"] ? v["values"] : v["value"];
        }

        [Fact]
        public void NavigateClickAndTypeOnALocalPageThenTheVerificationPasses()
        {
            int port = Sandbox.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        byte[] page = Encoding.UTF8.GetBytes("<html><body><input id=\"name\"><button id=\"go\" onclick=\"document.getElementById('out').textContent='got '+document.getElementById('name').value\">go</button><div id=\"out\">none</div></body></html>");
                        ctx.Response.ContentType = "text/html";
                        ctx.Response.OutputStream.Write(page, 0, page.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            try
            {
                Assert.True(Run(new[] { Step(1,
                    Op(1, "Navigate", "navigate", new { URL = $"http://127.0.0.1:{port}/form" }),
                    Op(2, "MouseClick", "mouseClick", new { tagName = "input", attName = "id", attValue = "name" }),
                    Op(3, "InputKey", "typeText", new { keyValue = "hello" }),
                    Op(4, "MouseClick", "mouseClick", new { tagName = "button", attName = "id", attValue = "go" }),
                    Item(5, "Verification", "verifyType", "WaitingHTML", "htmlAction", new { tagName = "div", attName = "id", attValue = "out", expectedConditions = "visible", waitElementText = "got hello", waitElementBool = true })) }),
                    TestResult.Content);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AFailedVerificationStopsTheRunAndIsRecorded()
        {
            Assert.False(Run(new[] { Step(1, Compare(1, "1", "1"), Compare(2, "a", "b"), Set(3, "{{G.after}}", "reached")) }));
            Assert.Equal("failure", TestResult.Result);
            Assert.Contains("a == b ? False", TestResult.Content);
            // A comparison whose left value was never picked fails too.
            Assert.False(Run(new[] { Step(1, Item(1, "Verification", "verifyType", "CompareVariable", "compareText", new { compareTextValues = new[] { new { rightValue = new { VariableText = "x" }, logicalOperator = "==" } } })) }));
        }

        [Fact]
        public void RepeatGoesRoundAndGotoSkipsAnItem()
        {
            Assert.True(Run(new[] { Step(1,
                Op(1, "Repeat", "repeat", new { endItemNum = 2, repeatTimes = 3, repeatType = "Times" }),
                Set(2, "{{G.list}}", "x", true),
                Op(3, "Goto", "gotoAction", new { stepNum = 1, itemNum = 5 }),
                Compare(4, "never", "run"),
                Dump(5)) }), TestResult.Content);
            Assert.Equal(new[] { "x", "x", "x" }, Dumped("list").ToObject<string[]>());
        }

        [Fact]
        public void AFunctionCallRunsTheFunctionAndComesBack()
        {
            var function = Step(10, Set(1, "{{G.inFunction}}", "f-{{G.before}}"));
            Assert.True(Run(new[] { Step(1, Set(1, "{{G.before}}", "b"), Op(2, "CallFunction", "callFunction", new { functionIndex = 10 }), Dump(3)) }, new[] { function }), TestResult.Content);
            Assert.Equal("f-b", (string)Dumped("inFunction"));
        }

        [Fact]
        public void AFailureHandlerCallsAFunctionAndGoesOn()
        {
            var failing = Compare(1, "a", "b");
            failing["failureHandlerIndex"] = 1;
            var handler = new[] { new { index = 1, failureHandlerName = "recover", actionCallStepFunction = true, actionCallStepFunctionType = 1, callFunctionNum = 10, actionResumeOrGoto = true, actionResumeOrGotoType = 1, goToStepNum = 2, goToItemNum = 2 } };
            Assert.True(Run(new[] { Step(1, failing, Set(2, "{{G.skipped}}", "yes")), Step(2, Set(1, "{{G.skipped}}", "no"), Dump(2)) },
                new[] { Step(10, Set(1, "{{G.handled}}", "yes")) }, handler), TestResult.Content);
            Assert.Equal("yes", (string)Dumped("handled"));
            Assert.Equal(0, JArray.Parse(File.ReadAllText(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json")).Count(x => (string)x["variableName"] == "skipped"));
        }

        [Fact]
        public void AFailureHandlersGoToAStepWithNoItemStartsThatStepAtItsFirstItem()
        {
            // The editor's failure handler form keeps "no item" as item 0.
            var failing = Op(1, "CSV", "csv", new { actionType = "Read", fileName = Path.Combine(dir, "none.csv"), groupName = "G" });
            failing["failureHandlerIndex"] = 1;
            var handler = new[] { new { index = 1, failureHandlerName = "to totals", actionResumeOrGoto = true, actionResumeOrGotoType = 1, goToStepNum = 2, goToItemNum = 0 } };
            Assert.True(Run(new[] { Step(1, failing, Set(2, "{{G.skipped}}", "yes")), Step(2, Set(1, "{{G.total}}", "10"), Dump(2)) }, null, handler), TestResult.Content);
            Assert.Equal("10", (string)Dumped("total"));
            Assert.Equal(0, JArray.Parse(File.ReadAllText(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json")).Count(x => (string)x["variableName"] == "skipped"));
        }

        [Fact]
        public void UserVariablesAreSetSubstitutedAndDumped()
        {
            System.Windows.Forms.Clipboard.SetText("copied\r\n");
            Assert.True(Run(new[] { Step(1, Set(1, "{{G.a}}", "abc"), Set(2, "{{G.b}}", "{{G.a}}-{{Global.stepNo}}"), Set(3, "{{G.arr(2)}}", "second", true),
                Op(4, "SetVariable", "setVariable", new { valueFromType = "Clipboard", removeLastLineFeed = true, VariableText = "{{G.clip}}" }),
                Op(5, "SetVariable", "setVariable", new { valueFromType = "Date", textValue = "yyyy-MM", VariableText = "{{G.month}}" }),
                Op(6, "SetVariable", "setVariable", new { valueFromType = "Clear", VariableText = "{{G.a}}" }),
                Set(7, "{{G.brace}}", "x-{{y"), Set(8, "{{G.typo}}", "x{{G.unset}}"), Dump(9)) }), TestResult.Content);
            Assert.Equal("abc-1", (string)Dumped("b"));
            // Braces left open stay as typed; a variable never set gives nothing.
            Assert.Equal(("x-{{y", "x"), ((string)Dumped("brace"), (string)Dumped("typo")));
            Assert.Equal(new[] { "", "second" }, Dumped("arr").ToObject<string[]>());
            Assert.Equal(("copied", DateTime.Now.ToString("yyyy-MM"), ""), ((string)Dumped("clip"), (string)Dumped("month"), (string)Dumped("a")));
        }

        [Fact]
        public void ACaseEventTakesTheHandlerOfTheVariablesValueElseNoCase()
        {
            foreach (string answer in new[] { "yes", "no" })
            {
                // The editor numbers items across the scenario, so indexes differ from orders; a case names its item by index.
                var step = Step(1, Set(11, "{{G.answer}}", answer),
                    Op(12, "CaseEvent", "caseAction", new { variable = new { VariableText = "{{G.answer}}" }, noCase = new { actionType = "Go", itemIndex = "", stepNum = -1 },
                        cases = new System.Collections.Generic.Dictionary<string, object> { ["yes"] = new { actionType = "Goto", itemIndex = "14", stepNum = -1 } } }),
                    Set(13, "{{G.reached}}", answer), Dump(14));
                foreach (JToken item in step["items"]) item["order"] = (int)item["index"] - 10;
                Assert.True(Run(new[] { step }), TestResult.Content);
                Assert.Equal(answer == "no", JArray.Parse(File.ReadAllText(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json")).Any(x => (string)x["variableName"] == "reached"));
            }
        }

        [Fact]
        public void AStepTimeoutStopsTheRunWithErrorAction()
        {
            var step = Step(1, Op(1, "Delay", "delay", new { delay = "20" }));
            step["useTimeOut"] = true;
            step["timeOut"] = 1000;
            step["timeoutActionType"] = "ErrorAction";
            var started = DateTime.Now;
            Assert.False(Run(new[] { step, Step(2, Dump(1)) }));
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(15));
            Assert.Contains("is Timeout(1000)", TestResult.Content);
        }

        [Fact]
        public void SystemCallsDeleteAFileAndStartAndStopAProcess()
        {
            string file = Path.Combine(dir, "gone.txt");
            File.WriteAllText(file, "x");
            string nap = Path.Combine(dir, "mirelornap"); // a name no other process on the machine has
            File.Copy("/bin/sleep", nap);
            Assert.True(Run(new[] { Step(1,
                Item(1, "SystemCall", "systemCallType", "DeleteFile", "deleteFile", new { filePath = file }),
                Item(2, "SystemCall", "systemCallType", "ExecuteProcess", "executeProcess", new { executeFilePath = nap + " 30" }),
                Op(3, "Delay", "delay", new { delay = "1" }),
                Item(4, "SystemCall", "systemCallType", "StopProcess", "stopProcess", new { processName = "mirelornap", processKillType = "Forcibly" })) }), TestResult.Content);
            Assert.False(File.Exists(file));
            Assert.Empty(System.Diagnostics.Process.GetProcessesByName("mirelornap"));
            Assert.False(Run(new[] { Step(1, Item(1, "SystemCall", "systemCallType", "DeleteFile", "deleteFile", new { filePath = file })) }));
            Assert.Contains("File is None", TestResult.Content);
        }
    }
}
