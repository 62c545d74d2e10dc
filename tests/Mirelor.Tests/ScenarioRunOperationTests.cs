using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.ScenarioLoader;
using net.beltero.selenium.util;
using net.beltero.ServiceMeasure;
using net.jalbevio.debugReport;
using Newtonsoft.Json.Linq;
using WindowsVaultLibrary;
using Xunit;
using static Mirelor.Tests.Bots;

namespace Mirelor.Tests
{
    /// <summary>
    /// 034 ScenarioRun: the operations on the page, the screen and its windows, and the debug popup, each in a small
    /// .bot (as the editor writes it) run as the agent runs it; pages are served here and loaded in chromium.
    /// </summary>
    [Collection("WinForms")]
    public sealed class ScenarioRunOperationTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scenarioops-" + Guid.NewGuid().ToString("N"));
        private readonly HttpListener listener = new HttpListener();
        private readonly string site;
        private readonly Dictionary<string, string> pages = new Dictionary<string, string>
        {
            ["/long"] = "<html><body style=\"height:5000px\"><p>top</p></body></html>",
            ["/cookie"] = "<html><body><script>document.cookie = 'kept=1';</script></body></html>",
            ["/frames"] = "<html><body><iframe name=\"inner\" src=\"/inner\"></iframe></body></html>",
            ["/inner"] = "<html><body><button id=\"b\" onclick=\"document.getElementById('o').textContent='clicked'\">b</button><div id=\"o\">no</div></body></html>",
            ["/message"] = "<html><body><p>Your code is 4711. Thanks</p></body></html>",
            ["/opener"] = "<html><body><button id=\"open\" onclick=\"w = window.open('/second')\">open</button></body></html>",
            ["/second"] = "<html><head><title>Second</title></head><body>2</body></html>",
        };

        public ScenarioRunOperationTests()
        {
            Directory.CreateDirectory(dir);
            site = "http://127.0.0.1:" + Sandbox.FreePort();
            listener.Prefixes.Add(site + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var ctx = listener.GetContext();
                        string page;
                        byte[] body = Encoding.UTF8.GetBytes(pages.TryGetValue(ctx.Request.Url.AbsolutePath, out page) ? page : "");
                        ctx.Response.ContentType = "text/html";
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            GlobalVariables.bOfflineMode = false;
            GlobalVariables.TestRunScenarioPath = "none";
            listener.Stop();
            Directory.Delete(dir, true);
        }

        private static JObject Item(int index, string division, string kindField, string kind, string dataField = null, object data = null) =>
            Bots.Item(index, division, kindField, kind, dataField, data, 5000);

        private static JObject Op(int index, string eventType, string dataField = null, object data = null) => Item(index, "Event", "eventType", eventType, dataField, data);
        private JObject Navigate(int index, string path) => Op(index, "Navigate", "navigate", new { URL = site + path });
        private static JObject Script(int index, string script, string variableText) =>
            Op(index, "BrowserScript", "browserScript", new { script, saveScriptResult = true, userStructure = new { VariableText = variableText } });
        private static JObject Set(int index, string variableText, string from, string value = "") =>
            Op(index, "SetVariable", "setVariable", new { valueFromType = from, textValue = value, VariableText = variableText });
        private static JObject Dump(int index) => Set(index, "{{G.dump}}", "Value", "{{Global.allUserVarJsonPath}}");

        private Dictionary<string, string> Run(params JObject[] items) => Run(true, items);

        private Dictionary<string, string> Run(bool succeeds, params JObject[] items) => Run(Bot(new[] { Step(1, items) }), succeeds);

        /// <summary>Runs a scenario, which succeeds or fails as told; the values of group G it dumped (by name).</summary>
        private Dictionary<string, string> Run(JObject bot, bool succeeds)
        {
            string path = Path.Combine(dir, "s.bot");
            Bots.Write(path, bot);
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(path));
            string dump = UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json";
            File.Delete(dump);
            using (var run = new ScenarioRun(loader.GetFirstScenario, "7"))
                Assert.True(run.Run() == succeeds, TestResult.Content);
            return !succeeds ? null : JArray.Parse(File.ReadAllText(dump)).Where(v => (string)v["groupName"] == "G").ToDictionary(v => (string)v["variableName"], v => (string)v["value"]);
        }

        [Fact]
        public void ScrollRollsThePageUnderThePoint()
        {
            var values = Run(Navigate(1, "/long"), Op(2, "Scroll", "mouseScroll", new { scrollX = "10", scrollY = "10", scrollLines = "-3" }), Script(3, "return window.scrollY", "{{G.y}}"), Dump(4));
            Assert.Equal("300", values["y"]);
        }

        [Fact]
        public void ClearCacheDropsTheCookies()
        {
            var values = Run(Navigate(1, "/cookie"), Script(2, "return document.cookie", "{{G.before}}"),
                Op(3, "ClearCache", "clearCache", new { bClearInternetTemp = true, bClearCookie = true }), Navigate(4, "/long"), Script(5, "return document.cookie", "{{G.after}}"), Dump(6));
            Assert.Equal("kept=1", values["before"]);
            Assert.Equal("", values["after"] ?? "");
        }

        [Fact]
        public void TheFrameIsVerifiedThenClickedInside()
        {
            var values = Run(Navigate(1, "/frames"),
                Item(2, "Verification", "verifyType", "Frame", "frame", new { URL = site + "/inner" }),
                Op(3, "MouseClick", "mouseClick", new { frameName = "inner", tagName = "button", attName = "id", attValue = "b" }),
                Op(4, "HTMLAction", "htmlAction", new { frameName = "inner", tagName = "div", attName = "id", attValue = "o", getValueVariable = new { VariableText = "{{G.out}}" } }), Dump(5));
            Assert.Equal("clicked", values["out"]);
        }

        [Fact]
        public void ReadMessageSavesThePageTextBetweenItsMarks()
        {
            var values = Run(Navigate(1, "/message"), Op(2, "ReadMessageFinal", "readMessage", new { prefix = "code is ", postfix = "." }), Set(3, "{{G.code}}", "GlobalVariable"), Dump(4));
            Assert.Equal("4711", values["code"]);
        }

        [Fact]
        public void SelectWindowMovesSizesAndClicksTheWindow()
        {
            using (var form = new Form { Text = "Select window 7", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(200, 150) })
            {
                bool clicked = false;
                form.MouseDown += (s, e) => clicked = e.X > 10 && e.X < 30 && e.Y > 10 && e.Y < 30;
                form.Show();
                Ui.Pump(500);
                Run(Op(1, "OtherWindow", "selectWindow", new { title = "Select window 7", IsMove = true, MoveLocationX = 150, MoveLocationY = 100, IsChange = true, ChangeWidth = 300, ChangeHeight = 220, isClick = true, clickPointX = 20, clickPointY = 20 }), Dump(2));
                Ui.Pump(500);
                Assert.Equal(new Point(150, 100), form.Location);
                Assert.Equal(new Size(300, 220), form.ClientSize);
                Assert.True(clicked);
            }
        }

        /// <summary>
        /// Shows a black square beside "HELLO 42" at the screen's top-left; the square (with a margin) is the scenario's
        /// image marker.png, read offline beside the scenario.
        /// </summary>
        private Form ShowPicture()
        {
            var picture = MarkedPicture();
            Marker(picture).Save(Path.Combine(dir, "marker.png"));
            GlobalVariables.bOfflineMode = true;
            GlobalVariables.TestRunScenarioPath = dir + "/";
            return ShowOnScreen(picture);
        }

        /// <summary>An item on marker.png: its text area right of it, its click point inside it.</summary>
        private static JObject ImageItem(int index, string eventType, string ocrLib = "Tesseract") => Op(index, eventType, "imageMatch", new
        {
            cropImageFileName = "marker.png", searchLocation = new Rectangle(0, 0, 400, 200), ocrLocation = new Rectangle(45, -10, 300, 60), clickPoint = new Point(20, 20),
            similarity = "90", ocrLib, ocrLang = "eng", googleVisionApiKeyFilePath = "{{G.keys}}/none.json",
        });

        [Fact]
        public void ReadImageTextReadsTheTextBesideTheImage()
        {
            TrainedData();
            using (ShowPicture())
                Assert.StartsWith("HELLO", Run(ImageItem(1, "ReadImageText"), Set(2, "{{G.read}}", "GlobalVariable"), Dump(3))["read"]);
        }

        [Fact]
        public void ReadImageTextWithGoogleFailsWithoutItsCredentialFile()
        {
            using (ShowPicture())
                Run(false, Set(1, "{{G.keys}}", "Value", dir), ImageItem(2, "ReadImageText", "GoogleVisionAPI"));
            Assert.Contains("Google Credential is not available : " + dir + "/none.json", TestResult.Content);
        }

        [Fact]
        public void SearchImageClicksTheImageOnTheScreen_AndFailsWhenItIsAbsent()
        {
            using (Form form = ShowPicture())
            {
                Point clicked = Point.Empty;
                form.MouseDown += (s, e) => clicked = e.Location;
                Run(ImageItem(1, "SearchImage"), Dump(2));
                Ui.Pump(500);
                Assert.Equal(new Point(25, 55), clicked); // the image's top-left (5, 35) and its click point
                form.Hide();
                Ui.Pump(500);
                Run(false, ImageItem(1, "SearchImage"));
                Assert.Contains("marker.png is not on the screen", TestResult.Content);
            }
        }

        /// <summary>The text the screen shows in the box, read by Tesseract.</summary>
        private static string Shown(Control box)
        {
            Ui.Pump(500);
            Rectangle area = box.RectangleToScreen(box.ClientRectangle);
            using (var image = new Bitmap(area.Width, area.Height))
            {
                using (var g = Graphics.FromImage(image))
                    g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                return OcrUtils.OcrTextProcoss(image, "Tesseract", "eng", null, 0, 0, 3, null, null, false, null);
            }
        }

        [Fact]
        public void AVaultValueIsAskedOnceAndHidden_ThenKeptForTheNextRun()
        {
            TrainedData();
            string name = "pw" + Guid.NewGuid().ToString("N");
            var shown = new List<string>(); // the value box on the screen: hidden, then with "hide value" unchecked
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<WindowsVaultInputForm>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                var value = (TextBox)form.Controls.Find("textBox_Value", true)[0];
                value.Text = "HELLO42";
                shown.Add(Shown(value));
                ((CheckBox)form.Controls.Find("checkBox_Security", true)[0]).Checked = false;
                shown.Add(Shown(value));
                ((Button)form.Controls.Find("button_apply", true)[0]).PerformClick();
                timer.Start();
            };
            timer.Start();
            try
            {
                var items = new[] { Set(1, "{{G.v}}", "Value", "{{W_Vault." + name + "}}"), Dump(2) };
                Assert.Equal("HELLO42", Run(items)["v"]);
                Assert.Equal("HELLO42", Run(items)["v"]);
            }
            finally
            {
                timer.Dispose();
                new WindowsVault().DeleteWindowsVault(name);
            }
            Assert.Equal(2, shown.Count); // asked once
            Assert.DoesNotContain("HELLO42", shown[0]);
            Assert.Contains("HELLO42", shown[1]);
        }

        [Fact]
        public void AScriptTakesEachSiteVariableOfItsLine()
        {
            var bot = Bot(new[] { Step(1, Navigate(1, "/long"), Script(2, "return '{{3}}|{{4:1-2}}'", "{{G.codes}}"), Dump(3)) });
            bot["variableDefaultValue"] = JArray.FromObject(new[] { new { variableCode = 3, defaultValue = "abc" }, new { variableCode = 4, defaultValue = "xyz" } });
            Assert.Equal("abc|xy", Run(bot, true)["codes"]);
        }

        [Fact]
        public void ClosePopupClosesTheOpenedWindowAndTheScriptTakesTheVariable()
        {
            var values = Run(Navigate(1, "/opener"), Set(2, "{{G.win}}", "Value", "w"), Op(3, "MouseClick", "mouseClick", new { tagName = "button", attName = "id", attValue = "open" }),
                Item(4, "Verification", "verifyType", "WaitingPopup", "watingPopup", new { title = "Second", URL = site + "/second" }),
                Item(5, "SystemCall", "systemCallType", "ClosePopup"), Script(6, "return String({{G.win}}.closed)", "{{G.closed}}"), Dump(7));
            Assert.Equal("true", values["closed"]);
        }

        [Fact]
        public void KeysGoToTheFocusedBoxTheBeepSoundsAndTheInputPopupsAnswerIsKept()
        {
            string log = Path.Combine(dir, "devices.log");
            Environment.SetEnvironmentVariable("DEVICES_LOG", log);
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            try
            {
                using (var form = new Form { Text = "Type here 7" })
                {
                    var box = new TextBox { Multiline = true, AcceptsReturn = true, Height = 60 };
                    form.Controls.Add(box);
                    form.Show();
                    box.Focus();
                    Ui.Pump(500);
                    Cursor.Position = box.PointToScreen(new Point(5, 5)); // no window manager here: the keys go to the window under the pointer
                    Func<int, Keys, JObject> key = (index, code) => Op(index, "TypeKeys", "typeKeys", new { keyCode = code, lshift = index == 1 });
                    Run(key(1, Keys.A), key(2, Keys.A), key(3, Keys.D5), key(4, Keys.D5), key(5, Keys.Back), key(6, Keys.Enter),
                        Item(7, "DebugReport", "debugReportType", "Beep", "beep", new { beepSound = "Siren", duration = 1 }), Dump(8));
                    Ui.Pump(500);
                    Assert.Equal(new[] { "Aa5", "" }, box.Lines);
                }
                Assert.Contains("sound Siren 1", File.ReadAllLines(log));

                timer.Tick += (s, e) =>
                {
                    var popup = Application.OpenForms.OfType<net.jalbevio.forms.UserInputForm>().FirstOrDefault();
                    if (popup == null) return;
                    timer.Stop();
                    var inputs = (Control)typeof(net.jalbevio.forms.UserInputForm).GetField("pnl_UserInputs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(popup);
                    inputs.Controls.OfType<net.jalbevio.forms.VariableRow>().Single().SetValueText("42");
                    ((Button)typeof(net.jalbevio.forms.UserInputForm).GetField("btn_oneTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(popup)).PerformClick();
                };
                timer.Start();
                var values = Run(Item(1, "DebugReport", "debugReportType", "UserInputPopup", "userInputs", new[] { new { groupName = "G", variableName = "answer", defaultValue = "none" } }), Dump(2));
                Assert.Equal("42", values["answer"]);
            }
            finally
            {
                timer.Dispose();
                Environment.SetEnvironmentVariable("DEVICES_LOG", null);
            }
        }

        [Fact]
        public void TheAnsweredPopupTakesTheButtonsBranch()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var popup = Application.OpenForms.OfType<InteractionPopup>().FirstOrDefault();
                if (popup == null) return;
                timer.Stop();
                ((Button)typeof(InteractionPopup).GetField("btn_Func_1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(popup)).PerformClick();
            };
            timer.Start();
            // The second button goes to item 4; its check (written with no record type) then runs.
            var check = Item(4, "Verification", "verifyType", "CompareVariable", "compareText", new { compareTextValues = new[] { new { leftValue = new { VariableText = "{{G.before}}" }, rightValue = new { VariableText = "b" }, logicalOperator = "==" } } });
            check.Remove("recordType");
            var values = Run(Set(1, "{{G.before}}", "Value", "b"),
                Item(2, "DebugReport", "debugReportType", "PopupInteraction", "popupInteraction", new { title = "Go on?", firstButtonTitle = "Resume", secondButtonTitle = "Skip", secondButtonAction = "Go", secondButtonActionValue = "4", thirdButtonAction = "Disuse", timeoutSec = "30", timeoutAction = "abortaserror" }),
                Set(3, "{{G.skipped}}", "Value", "no"), check, Dump(5));
            timer.Dispose();
            Assert.False(values.ContainsKey("skipped"));
        }
    }
}
