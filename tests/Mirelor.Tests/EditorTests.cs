using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BeepActionControl;
using CommonComponent;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using PopupInteractionActionControl;
using UserInputPopupActionControl;
using ScenarioInfoClientService.PCScenarioService;
using SiteScenarioVariable = AppScenarioInfoClientService.ScenarioEditorService.SiteScenarioVariable;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The PC scenario editor (010 SelsaLix) as the launcher starts it in-process, under Xvfb.</summary>
    // It sets Options (the editor settings, one per process), so it runs with the other classes that do.
    [Collection("Options")]
    public class EditorTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "editor_" + Guid.NewGuid().ToString("N"));

        public EditorTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private static T F<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        private static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        [Fact]
        public void Editor_StartedByTheLauncher_OpensABotAddsAndEditsItemsSavesAndReopensIt()
        {
            File.WriteAllText(Path.Combine(dir, "lui.json"), AESUtil.plainTextToEncryptString(
                JsonConvert.SerializeObject(new LoginUserInfo { userId = "kim", accessToken = "T1", grantCompanyCodes = new[] { "C1" } }), AESUtil.getKey, AESUtil.getIVFOrAccount) + "\n");
            string bot = Path.Combine(dir, "order.bot"), copy = Path.Combine(dir, "copy.bot");
            var model = new Scenario { name = "Order" };
            model.stepList.Add(new ScenarioStep { index = 0, name = "login" });
            File.WriteAllText(bot, JsonConvert.SerializeObject(model, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), System.Text.Encoding.Unicode);
            Ui.Show(launcher =>
            {
                var args = new[] { "--ByLauncher", dir, "1.0:1.0", bot };
                SelsaLix.Program.initApp(false, launcher, args);
                SelsaLix.Program.startForm(false, launcher, args);
                PCForm form = SelsaLix.Program.pcForm;
                Ui.Pump();
                Assert.Equal("kim", Options.userId);
                Assert.Equal("Order", form.scenario.name);
                Assert.Equal("login", ((ScenarioStep)form.lst_Steps.SelectedItem).displayName);

                form.addItem("Beep|DebugReport");
                var beep = Assert.IsType<BeepControl>(form.actionControl);
                F<SSComboBox>(beep, "cbo_Sounds").SelectedItem = "Siren";
                F<SSTextBox>(beep, "txt_Duration").Text = "3";
                form.storeActionControl();
                form.addItem("PopupInteraction|DebugReport");
                var popup = Assert.IsType<PopupInteractionAction>(form.actionControl);
                F<SSTextBox>(popup, "txt_PopupTitle").Text = "Continue?";
                form.storeActionControl();
                form.addItem("UserInputPopup|DebugReport");
                var input = Assert.IsType<UserInputPopupControl>(form.actionControl);
                F<SSTextBox>(input, "txt_GroupName").Text = "Ask";
                F<SSButton>(input, "btn_Add").PerformClick();
                F<Panel>(input, "pnl_UserInputPopup").Controls.OfType<UserInputPopupControlRow>().Single().VariableName = "code";
                form.storeActionControl();
                Assert.True(form.isChanged);
                form.saveToFile(copy);

                form.loadFromFileWithCheckChangeScenario(copy, false);
                var items = form.scenario.stepList[0].items;
                Assert.Equal(new[] { "Beep", "PopupInteraction", "UserInputPopup" }, items.Select(i => i.debugReportType));
                Assert.Equal(new[] { 0, 1, 2 }, items.Select(i => i.index));
                Assert.Equal("Siren", items[0].beep.beepSound);
                Assert.Equal(3, items[0].beep.duration);
                Assert.Equal("Continue?", items[1].popupInteraction.title);
                Assert.Equal("Ask.code", items[2].userInputs.Single().groupName + "." + items[2].userInputs.Single().variableName);
                form.lst_Items.SelectedIndex = 0;
                Ui.Pump();
                Assert.Equal("3", F<SSTextBox>(Assert.IsType<BeepControl>(form.actionControl), "txt_Duration").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void Editor_GivenABrokenBot_ShowsItsErrorAndOpensOnANewScenario()
        {
            string bot = Path.Combine(dir, "broken.bot");
            File.WriteAllText(bot, "not a scenario");
            Ui.Show(launcher =>
            {
                string message = null;
                EditorControlsTests.OnForm(EditorControlsTests.IsMessageBox, box => { message = F<string>(box, "msgbox_text"); box.Close(); });
                SelsaLix.Program.startForm(false, launcher, new[] { "--ByLIcensed", "1.0:1.0", bot });
                Assert.StartsWith(bot, message);
                Assert.True(SelsaLix.Program.pcForm.Visible);
                Assert.Equal("Step 1", SelsaLix.Program.pcForm.scenario.stepList.Single().name);
                SelsaLix.Program.pcForm.Dispose();
            });
        }

        [Fact]
        public void NextActionTargets_OfBeepAndPopupButtons_AreShownAndSaved()
        {
            Ui.Show(owner =>
            {
                var form = new PCForm();
                form.Show();
                form.scenario.stepList.Add(new ScenarioStep { index = 4, order = 1, name = "retry" });
                form.addItem("Beep|DebugReport");
                var beep = (BeepControl)form.actionControl;
                F<SSComboBox>(beep, "cbo_NextAction").SelectedItem = "Goto";
                Assert.True(F<Panel>(beep, "pnl_SuccessActionValue").Visible);
                F<SSTextBox>(beep, "txt_SuccessActionValue").Text = "3";
                form.storeActionControl();
                form.addItem("PopupInteraction|DebugReport");
                var popup = (PopupInteractionAction)form.actionControl;
                F<SSComboBox>(popup, "cbo_ThirdButtonAction").SelectedItem = "StepJump";
                popup.cbo_ThirdButtonActionJumpStep.SelectedIndex = 1;
                form.storeActionControl();

                var items = form.scenario.stepList[0].items;
                Assert.Equal(("Goto", "3"), (items[0].beep.nextActionType, items[0].beep.nextActionValue));
                Assert.Equal(("StepJump", 4), (items[1].popupInteraction.thirdButtonAction, items[1].popupInteraction.thirdButtonStepNum));
                form.lst_Items.SelectedIndex = 0;
                form.lst_Items.SelectedIndex = 1;
                Assert.Equal("retry", ((ScenarioStep)((PopupInteractionAction)form.actionControl).cbo_ThirdButtonActionJumpStep.SelectedItem).name);
                form.isChanged = false;
                form.Dispose();
            });
        }

        private static string SavedDefault(string data, string name) =>
            JsonConvert.DeserializeObject<SiteScenarioVariable[]>(File.ReadAllText(Path.Combine(data, "sitevars", "5.json"))).Single(v => v.variableName == name).defaultValue;

        [Fact]
        public void SiteVariables_AreLoadedFromAndSavedToTheCenter()
        {
            string data = Path.Combine(dir, "center");
            Directory.CreateDirectory(Path.Combine(data, "devices"));
            Directory.CreateDirectory(Path.Combine(data, "sitevars"));
            File.WriteAllText(Path.Combine(data, "devices", "C1.json"), "[{\"equip_code\":\"7\",\"equip_name\":\"pc-7\"}]");
            File.WriteAllText(Path.Combine(data, "sitevars", "5.json"), "[{\"siteCode\":5,\"variableCode\":1,\"variableName\":\"host\",\"defaultValue\":\"a\",\"isEncrypted\":false}]");
            int port = Sandbox.FreePort();
            var server = Sandbox.StartCenter(port, data);
            try
            {
                Options.STUServiceHost = "http://127.0.0.1:" + port + "/api/STU";
                SelsaLix.Program.initApp(false, null, new[] { "--ByLIcensed", "1.0:1.0", "" });
                Ui.Show(owner =>
                {
                    var form = new SelsaLix.VariableValueControl(5, "C1", "H1");
                    Assert.Equal(new[] { "host" }, F<SSComboBox>(form, "cbo_VarCombo").Items.Cast<SiteScenarioVariable>().Select(v => v.variableNameDS));
                    Assert.Equal(2, F<SSComboBox>(form, "cbo_Equip").Items.Count);
                    // An encrypted default value is encrypted once: saving after an edit of the description keeps it.
                    F<SSComboBox>(form, "cbo_VarCombo").SelectedIndex = 0;
                    F<CheckBox>(form, "chk_EncryptionType").Checked = true;
                    Assert.True((bool)Call(form, "saveVariableValue"));
                    string encrypted = SavedDefault(data, "host");
                    F<SSTextBox>(form, "txt_VarDescription").Text = "the host";
                    Call(form, "txt_VarDescription_Leave", null, EventArgs.Empty);
                    Assert.True((bool)Call(form, "saveVariableValue"));
                    Assert.Equal(encrypted, SavedDefault(data, "host"));
                    Assert.NotEqual("a", encrypted);
                    Call(form, "btn_AddVariable_Click", null, EventArgs.Empty);
                    F<SSTextBox>(form, "txt_VarName").Text = " port ";
                    Call(form, "txt_VarName_Leave", null, EventArgs.Empty);
                    Assert.True((bool)Call(form, "saveVariableValue"));
                    form.Dispose();
                });
                var saved = JsonConvert.DeserializeObject<SiteScenarioVariable[]>(File.ReadAllText(Path.Combine(data, "sitevars", "5.json")));
                Assert.Equal(new[] { "host:1", "port:2" }, saved.Select(v => v.variableName + ":" + v.variableCode).OrderBy(s => s));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
