using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ClearCacheActionControl;
using CommonComponent;
using EventBlockUserInputActionControl;
using EventCaseHandler;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.ScenarioLoader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlugInModule;
using RemoteObject;
using ScenarioEditorControls;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using Telerik.WinControls.UI;
using TypeKeyCodes;
using UserVariableControl;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The PC scenario editor (010) with the action controls of the other operation kinds, plug-in operations, the
    /// recorder and the scenario service, under Xvfb; what a control gives back is read from the operation.
    /// </summary>
    // The editor reads and sets the editor Options (one per process), so it runs with the other classes that do.
    [Collection("Options")]
    public class EditorActionsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "editoractions_" + Guid.NewGuid().ToString("N"));

        public EditorActionsTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private static T F<T>(object owner, string name) => EditorControlsTests.F<T>(owner, name);

        private static PCForm NewEditor()
        {
            var form = new PCForm();
            form.Show();
            form.scenario.hashKey = "H1";
            form.scenario.userVariableList = new List<UserStructer> { new UserStructer("G", "name"), new UserStructer("G", "code") };
            return form;
        }

        [Fact]
        public void OperationsOfEachKindAreEditedThroughTheirControlsSavedAndReopened()
        {
            string bot = Path.Combine(dir, "kinds.bot");
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.addItem("CaseEvent|Event");
                var cases = Assert.IsType<CaseHandlerControl>(form.actionControl);
                F<VariableComboBox>(cases, "var_CaseDecision").setSelectedData(new UserStructer("G", "name"));
                F<SSButton>(cases, "btn_AddItem").PerformClick();
                CaseHandlerRow row = F<GroupBox>(cases, "grp_Cases").Controls.OfType<CaseHandlerRow>().Single(r => r.Visible);
                F<SSTextBox>(row, "txt_CaseDecisionRowCase").Text = "yes";
                F<SSComboBox>(row, "cbo_CaseDecisionRow").SelectedItem = "StepJump";
                F<SSComboBox>(row, "cbo_ActionStep").SelectedIndex = 0;
                form.storeActionControl();

                form.addItem("ClearCache|Event");
                Ui.Raise(F<RadCheckBox>(form.actionControl, "check_ClearCookie"), "OnClick", EventArgs.Empty);
                form.storeActionControl();
                form.addItem("BlockInputPFhdSdk|Event");
                Ui.Raise(F<RadToggleSwitch>(form.actionControl, "radToggleSwitch1"), "OnClick", EventArgs.Empty);
                form.storeActionControl();

                form.addItem("TypeKeys|Event");
                var keys = Assert.IsType<TypeKeyCodeForm>(form.actionControl);
                foreach (Keys key in new[] { Keys.LControlKey, Keys.F5 })
                {
                    F<RadTextBox>(keys, "tboxKeyCodeEventBox").Tag = keys.keyDown(new KeyEventArgs(key));
                    F<RadButton>(keys, "btnAdd").PerformClick();
                }
                form.storeActionControl();

                form.addItem("SetVariable|Event");
                var set = Assert.IsType<SetVariableControl>(form.actionControl);
                F<VariableComboBox>(set, "var_Variable").setSelectedData(new UserStructer("G", "code"));
                F<CheckBox>(set, "chk_EncryptionValue").Checked = true;
                F<SSTextBox>(set, "txt_TextValue").Text = "s3cret";
                form.storeActionControl();

                form.addItem("Condition|Verify");
                var compare = Assert.IsType<CompareText.CompareTextControl>(form.actionControl);
                var compareRow = F<Panel>(compare, "pnl_OperatorMain").Controls.OfType<CompareText.CompareTextRow>().Single();
                F<VariableComboBox>(compareRow, "cbo_LeftValue").setSelectedData(new UserStructer("G", "name"));
                F<SSComboBox>(compareRow, "cbo_LogicalOperator").SelectedItem = "!=";
                F<VariableComboBox>(compareRow, "cbo_RightValue").setSelectedData(new UserStructer { VariableText = "bob" });
                form.storeActionControl();
                form.saveToFile(bot);

                form.loadFromFileWithCheckChangeScenario(bot, false);
                List<ScenarioItem> items = form.scenario.stepList[0].items;
                Assert.Equal(new[] { "CaseEvent", "ClearCache", "BlockInputPFhdSdk", "TypeKeys", "TypeKeys", "SetVariable", "Condition" }, items.Select(i => i.itemNameEx));
                Assert.Equal(("{{G.name}}", "StepJump", 0), (items[0].caseAction.variable.VariableText, items[0].caseAction.cases["yes"].actionType, items[0].caseAction.cases["yes"].stepNum));
                Assert.Equal((false, true, true), (items[1].clearCache.bClearInternetTemp, items[1].clearCache.bClearCookie, items[2].blockUserInput.bBlockUserInput));
                Assert.Equal(new[] { "LCtrl", "LCtrl + F5" }, items.Skip(3).Take(2).Select(i => i.typeKeys.txt));
                Assert.Equal(("G", "code"), (items[5].setVariable.GroupName, items[5].setVariable.VariableName));
                Assert.Equal("s3cret", AESUtil.DecryptStringFromEncryptString(AESUtil.unmarkTheEncryptedPhrase(items[5].setVariable.textValue), AESUtil.GetSHA256Hash("H1"), AESUtil.getIV));
                Assert.Equal(("{{G.name}}", "!=", "bob"), (items[6].compareText.compareTextValues[0].leftValue.VariableText, items[6].compareText.compareTextValues[0].logicalOperator, items[6].compareText.compareTextValues[0].rightValue.VariableText));
                form.lst_Items.SelectedIndex = 4;
                Assert.Equal(Keys.F5, Assert.IsType<TypeKeyCodeForm>(form.actionControl).checkBoxList.Single().keyCode);
                form.lst_Items.SelectedIndex = 5;
                Assert.True(F<CheckBox>(form.actionControl, "chk_EncryptionValue").Checked);
                form.isChanged = false;
                form.Dispose();
            });

            // The runner reads the same operations.
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(bot));
            var run = loader.GetFirstScenario.stepList[0].items;
            Assert.Equal(ScenarioEditorInfo.VerifyType.CompareVariable, (ScenarioEditorInfo.VerifyType)Enum.Parse(typeof(ScenarioEditorInfo.VerifyType), run[6].verifyType));
            Assert.Equal(("!=", "bob"), (run[6].compareText.compareTextValues[0].logicalOperator, run[6].compareText.compareTextValues[0].rightValue.VariableText));
            Assert.Equal((Keys.F5, true), (run[4].typeKeys.keyCode, run[4].typeKeys.lcontrol));
            Assert.Equal((true, true), (run[1].clearCache.bClearCookie, run[2].blockUserInput.bBlockUserInput));
            Assert.Equal(("CaseEvent", "{{G.name}}", "StepJump", 0), (run[0].eventType, run[0].caseAction.variable.VariableText, run[0].caseAction.cases["yes"].actionType, run[0].caseAction.cases["yes"].stepNum));
            Assert.Equal(("code", ScenarioEditorInfo.SetVariableType.Value), (run[5].setVariable.VariableName, (ScenarioEditorInfo.SetVariableType)Enum.Parse(typeof(ScenarioEditorInfo.SetVariableType), run[5].setVariable.valueFromType)));
        }

        [Fact]
        public void VariablesAreMadeInGroupsAndSavedWithTheUntouchedOnes()
        {
            string bot = Path.Combine(dir, "vars.bot");
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.scenario.userVariableGroupList = new List<string> { "G" };
                // In the editor's Variables: a vault group from the group manager and a variable in it; G's are left untouched.
                UserVariableTests.OnDialog<UserVariableForm>(dialog =>
                {
                    UserVariableTests.OnDialog<GroupManagerForm>(groups =>
                    {
                        F<RadTextBox>(groups, "txt_GroupName").Text = "W_Vault";
                        F<RadButton>(groups, "btn_Add").PerformClick();
                        F<RadButton>(groups, "btn_OK").PerformClick();
                    });
                    F<RadButton>(dialog, "btn_GroupManager").PerformClick();
                    F<SSComboBox>(dialog, "combo_groupName").SelectedItem = "W_Vault";
                    F<RadTextBox>(dialog, "txt_variableName").Text = "password";
                    F<RadButton>(dialog, "btn_AddVariable").PerformClick();
                    F<RadButton>(dialog, "btn_OK").PerformClick();
                });
                form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(t => t.Text == Resource.TextLib.Variables).PerformClick();
                form.saveToFile(bot);
                form.loadFromFileWithCheckChangeScenario(bot, false);
                Assert.Equal(new[] { "G", "W_Vault" }, form.scenario.userVariableGroupList);
                Assert.Equal(new[] { "G.name", "G.code", "W_Vault.password" }, form.scenario.userVariableList.Select(v => v.GroupName + "." + v.VariableName));
                form.Dispose();
            });
        }

        [Fact]
        public void CaseDecisionVariableIsLaidOutToBeChosen()
        {
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.addItem("CaseEvent|Event");
                Ui.Pump();
                var picker = F<VariableComboBox>(form.actionControl, "var_CaseDecision");
                Assert.True(picker.Height >= 20, "picker height " + picker.Height);
                F<MyRadMultiColumnComboBox>(picker, "cbo_Variable").SelectedIndex = 1;
                form.storeActionControl();
                Assert.Equal("{{G.code}}", form.scenario.stepList[0].items[0].caseAction.variable.VariableText);
                form.isChanged = false;
                form.Dispose();
            });
        }

        [Fact]
        public void FailureHandlerIsSavedAndChosenByAnItem()
        {
            string bot = Path.Combine(dir, "handled.bot");
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.scenario.stepList.Add(new ScenarioStep { index = 1, order = 1, name = "Recover" });
                form.addItem("ClearCache|Event");
                EditorControlsTests.OnForm(f => f is FailureHandlerForm, f =>
                {
                    F<Button>(f, "btn_Add").PerformClick();
                    F<SSTextBox>(f, "txt_FailureHandlerName").Text = "recover";
                    F<SSCheckBox>(f, "chk_ResumeOrGoto").Checked = true;
                    F<RadioButton>(f, "rdo_ResumeOrGotoGoto").Checked = true;
                    F<SSComboBox>(f, "cbo_ResumeOrGotoGotoStep").SelectedIndex = 1;
                    EditorControlsTests.Call(f, "pnl_FailureHandlerRight_Leave", f, EventArgs.Empty);
                    f.Close();
                });
                form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(t => t.Text == Resource.TextLib.FailureHandler).PerformClick();
                form.cbo_FailureHandler.SelectedIndex = 1;
                form.storeActionControl();
                form.saveToFile(bot);
                form.Dispose();
            });
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(bot));
            var handler = loader.GetFirstScenario.failureHandlerList.Single();
            Assert.Equal(("recover", 1, true, 1), (handler.failureHandlerName, handler.index, handler.actionResumeOrGoto, handler.goToStepNum));
            Assert.Equal(1, loader.GetFirstScenario.stepList[0].items.Single().failureHandlerIndex);
        }

        [Fact]
        public void AControlListingFaultsMarksThemAndLeavesTheItemUnstored()
        {
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.addItem("CSV|Event");
                var fileName = F<Control>(form.actionControl, "txt_FileName");
                form.storeActionControl();
                Assert.NotEqual("", form.faultMarks.GetError(fileName));
                Assert.Null(form.scenario.stepList[0].items[0].csv);
                fileName.Text = "/tmp/a.csv";
                F<Control>(form.actionControl, "txt_VariableGroupName").Text = "G";
                form.storeActionControl();
                Assert.Equal("", form.faultMarks.GetError(fileName));
                Assert.Equal("/tmp/a.csv", form.scenario.stepList[0].items[0].csv.fileName);
                form.isChanged = false;
                form.Dispose();
            });
        }

        [Fact]
        public void PluginOperationTakesTheCataloguesSpecAndItsParameterAndResultRows()
        {
            string official = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "official.json");
            File.WriteAllText(official, "{\"a\":{\"name\":\"jalbevio.zip\",\"display_name\":\"zip\",\"plugin_version\":\"1.0.0\",\"icon\":\"\",\"options\":[{\"name\":\"--level\",\"display_name\":\"Level\",\"type\":\"int\",\"default\":3}]," +
                "\"parameters\":[{\"name\":\"source\",\"display_name\":\"Source\",\"type\":\"str\",\"default\":\"\"}]}}");
            string host = Options.alabsPpmHost;
            Options.alabsPpmHost = "";
            try
            {
                Ui.Show(owner =>
                {
                    PCForm form = NewEditor();
                    form.scenario.stepList.Add(new ScenarioStep { index = 1, order = 1, name = "Retry" });
                    form.addItem("zip|Plugin");
                    var rows = Assert.IsType<FlowLayoutPanel>(form.actionControl);
                    rows.Controls.OfType<PluginControlTextBox>().Single().setValue("/tmp/a|*|*|/tmp/b");
                    rows.Controls.OfType<PluginControlNumericBox>().Single().setValue("7");
                    PluginResultHandler failure = rows.Controls.OfType<PluginResultHandler>().Single(r => r.getResultCode == 1);
                    Assert.True(failure.Width == 500 && failure.Height > 90, failure.Size.ToString()); // a row with room for its action and step
                    F<SSComboBox>(failure, "cbo_ResultCodeAction").SelectedItem = VerifyActionType.JUMP_STEP.GetStringValue();
                    F<SSComboBox>(failure, "cbo_ResultCodeJumpStep").SelectedIndex = 1;
                    form.storeActionControl();

                    ScenarioItem item = form.scenario.stepList[0].items.Single();
                    Assert.Equal("jalbevio.zip", item.pluginType);
                    Plugin stored = new PluginJsonParser(item.pluginDumpspec).getPlugin();
                    bool useOption;
                    Assert.Equal(("/tmp/a|*|*|/tmp/b", "7"), (stored.getParamValue(Plugin.ArgumentType.param, "source", out useOption), stored.getParamValue(Plugin.ArgumentType.option, "--level", out useOption)));
                    Assert.Equal(new[] { "0:NONE:-1", "1:JUMP_STEP:1" }, item.pluginResultCodeHandlerList.Select(a => a.resultCode + ":" + a.actionType + ":" + a.stepNum));

                    form.lst_Items.SelectedIndex = -1;
                    form.lst_Items.SelectedIndex = 0;
                    rows = Assert.IsType<FlowLayoutPanel>(form.actionControl);
                    Assert.Equal("7", rows.Controls.OfType<PluginControlNumericBox>().Single().getValue());
                    Assert.Equal("Retry", ((ScenarioStep)F<SSComboBox>(rows.Controls.OfType<PluginResultHandler>().Last(), "cbo_ResultCodeJumpStep").SelectedItem).displayName);
                    form.isChanged = false;
                    form.Dispose();
                });
            }
            finally
            {
                Options.alabsPpmHost = host;
                File.Delete(official);
            }
        }

        [Fact]
        public void RecordedActionsAreReviewedAndAddedAsOperations()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RecorderReportingTests).TypeHandle); // the process's recording (IPC server)
            Ui.Show(owner =>
            {
                PCForm form = NewEditor();
                form.startRecording();
                var client = new ArgosIpcClient();
                using (var http = new HttpClient())
                {
                    // The browser sends its actions to the recorder's web service: with no click recorded yet, the page it
                    // opens is recorded as it is; after a click, the clicked element completes that click.
                    Func<ActionValue, HttpResponseMessage> post = a => http.PostAsync("http://127.0.0.1:20000/AddHtmlAction", new StringContent(a.toJson())).Result;
                    HttpResponseMessage reply = post(new ActionValue(ActionType.Navigate) { URL = "http://127.0.0.1/shop" });
                    Assert.True(reply.IsSuccessStatusCode, reply.StatusCode + " " + reply.Content.ReadAsStringAsync().Result);
                    client.addActionList(new ActionValue(ActionType.SearchImage) { URL = "http://127.0.0.1/shop" }, true); // the click
                    client.addActionList(new ActionValue(ActionType.SearchImage) { recordType = RecordType.App }, true); // a click outside the browser
                    Assert.True(post(new ActionValue(ActionType.HTMLAction) { tagName = "BUTTON", id = "buy" }).IsSuccessStatusCode);
                }
                client.addActionList(new ActionValue(ActionType.TypeKeys) { keyCodeList = new List<KeyCodeItem> { new KeyCodeItem(false, false, false, false, false, false, false, false, Keys.Enter) } });
                // The review dialog: a step divider above the keys, then Save.
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ScenarioRecorder.RecordResult>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    F<ActionListBox>(dialog, "list_ActionList").SelectedIndex = 3;
                    EditorControlsTests.Call(dialog, "btn_StepDivide_Click", null, EventArgs.Empty);
                    EditorControlsTests.Call(dialog, "btn_Save_Click", null, EventArgs.Empty);
                };
                timer.Start();
                form.stopRecording();
                timer.Dispose();

                Assert.Equal(new[] { "Navigate:http://127.0.0.1/shop", "HTMLAction:id=buy" }, form.scenario.stepList[0].items.Select(i => i.itemNameEx + ":" + (i.navigate?.URL ?? i.htmlAction.attName + "=" + i.htmlAction.attValue)));
                Assert.Equal(Keys.Enter, form.scenario.stepList[1].items.Single().typeKeys.keyCode);
                Assert.Empty(client.getActionList());
                form.isChanged = false;
                form.Dispose();
            });
        }

        [Fact]
        public void ScenarioIsSavedToAndOpenedFromTheScenarioService()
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
                // The web sign-in gives the user's companies (not their codes); the scenario is saved under the first.
                SelsaLix.Program.loginUserInfo = new LoginUserInfo { grantCompanyInfos = new[] { new AppScenarioInfoClientService.ScenarioEditorService.CompanyInfo { companyCode = "C7" } } };
                Ui.Show(owner =>
                {
                    PCForm form = NewEditor();
                    form.scenario.hashKey = null;
                    form.scenario.name = "Order";
                    form.addItem("ClearCache|Event");
                    form.saveToServer();
                    string hashKey = form.scenario.hashKey;
                    Assert.True(File.Exists(Path.Combine(data, "scenarios", hashKey + ".json")));
                    form.scenario.stepList[0].name = "login";
                    form.saveToServer();
                    Assert.Equal(hashKey, form.scenario.hashKey);

                    // Opened again from the company's list in the Server menu.
                    form.scenario = new Scenario();
                    var menu = (ToolStripDropDownButton)form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(t => t.Text == "Server");
                    var open = (ToolStripMenuItem)menu.DropDownItems.Cast<ToolStripItem>().Single(t => t.Text == Resource.TextLib.Open);
                    menu.ShowDropDown();
                    open.ShowDropDown();
                    open.DropDownItems.Cast<ToolStripItem>().Single(t => t.Text == "Order").PerformClick();
                    Assert.Equal((hashKey, "login"), (form.scenario.hashKey, form.scenario.stepList[0].name));
                    Assert.Equal("ClearCache", form.scenario.stepList[0].items.Single().eventType);
                    form.Dispose();
                });
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
