using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonComponent;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json.Linq;
using ScenarioEditorControls;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using Telerik.WinControls.UI;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The editor's controls and dialogs (065), each shown under Xvfb, driven with input and read back.</summary>
    [Collection("WinForms")]
    public class EditorControlsTests
    {
        internal static T F<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        internal static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Acts on the next shown form that matches (from a timer of the UI thread while a dialog is modal).</summary>
        internal static void OnForm(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        internal static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        [Fact]
        public void ProgressFormAndProgressBarShowProgressAndReportTheStop()
        {
            Ui.Show(owner =>
            {
                var progress = new ProgressForm(owner);
                progress.Show();
                progress.setTitle("Sending");
                progress.showWaitingBar("Uploading logs");
                Ui.Pump();
                Assert.Equal("Sending", F<Label>(progress, "lbl_ProgressTitle").Text);
                Assert.Equal("Uploading logs", F<RadWaitingBar>(progress, "radWaitingBar1").WaitingIndicators[0].Text);
                Call(progress, "btn_Stop_Click", F<Button>(progress, "btn_Stop"), EventArgs.Empty);
                Assert.True(progress.isStopButtonClicked());

                var bars = new ProgressBarControl { ProgressBarShowType = ProgressBarControl.ProgressBarType.@double };
                bars.Show();
                bars.setProgressBar1("files", 3, 5, 10);
                bars.setProgressBar1("files", 11, 1, 10); // out of range: kept
                bars.setProgressBar2("bytes", 40, 100);
                Assert.Equal((3, 5, 40), (bars.getProgressBar1Value1(), bars.getProgressBar1Value2(), bars.getProgressBar2Value()));
                bars.invokeClose();
            });
        }

        [Fact]
        public void FailureHandlerFormAddsAHandlerAndDescribesItsActions()
        {
            Ui.Show(owner =>
            {
                var steps = new SSList<ScenarioStep> { new ScenarioStep { indexDS = 1, displayName = "Login" }, new ScenarioStep { indexDS = 2, displayName = "Order" } };
                steps[1].items.Add(new ScenarioItem { index = 7, itemName = "click buy" });
                var functions = new SSList<ScenarioStep> { new ScenarioStep { indexDS = 5, displayName = "Retry" } };
                using (var form = new FailureHandlerForm(null, steps, functions))
                {
                    form.Show();
                    F<Button>(form, "btn_Add").PerformClick();
                    Ui.Pump();
                    F<SSTextBox>(form, "txt_FailureHandlerName").Text = "on error";
                    F<SSCheckBox>(form, "chk_CallStepFunction").Checked = true;
                    F<RadioButton>(form, "rdo_CallStepFunctionFunction").Checked = true;
                    F<SSComboBox>(form, "cbo_CallStepFunctionFunction").SelectedIndex = 0;
                    F<SSCheckBox>(form, "chk_ResumeOrGoto").Checked = true;
                    F<RadioButton>(form, "rdo_ResumeOrGotoGoto").Checked = true;
                    F<SSComboBox>(form, "cbo_ResumeOrGotoGotoStep").SelectedIndex = 1;
                    F<SSComboBox>(form, "cbo_ResumeOrGotoGotoItem").SelectedIndex = 0;
                    Call(form, "pnl_FailureHandlerRight_Leave", form, EventArgs.Empty);

                    FailureHandler handler = form.getFailureHandlerList().Single();
                    Assert.Equal(("on error", 1, 5, 2, 7), (handler.failureHandlerName, handler.index, handler.callFunctionNum, handler.goToStepNum, handler.goToItemNum));
                    Assert.Equal("Call Function [Retry]" + Environment.NewLine + "Goto Step [Order, click buy]", handler.Action);
                }
            });
        }

        [Fact]
        public void UserVariableManagerRefusesADuplicateNameOnEdit()
        {
            Ui.Show(owner =>
            {
                using (var form = new UserVariableManagerForm())
                {
                    form.SetVariableList(new List<UserVariableInfo> { new UserVariableInfo { VariableName = "total" }, new UserVariableInfo { VariableName = "count", IsArray = true, memo = "n" } }, 0);
                    form.Show();
                    var grid = F<RadGridView>(form, "grid_VariableList");
                    string message = null;
                    OnForm(IsMessageBox, box => { message = box.Controls.OfType<Control>().Select(c => c.Text).FirstOrDefault(t => t.Contains("Duplicate")) ?? box.Text; box.Close(); });
                    grid.CurrentCell = ((DataGridView)grid).Rows[1].Cells[0];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "total";
                    grid.EndEdit();
                    Ui.Pump();
                    Assert.NotNull(message);
                    Assert.Equal(new[] { "total|False", "count|True" }, form.GetVariableList().Select(v => v.VariableName + "|" + v.IsArray));

                    // A name pasted over another row's name is renamed as well.
                    OnForm(IsMessageBox, box => box.Close());
                    Clipboard.SetText("total");
                    Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
                    Ui.Pump();
                    Assert.StartsWith("total_", form.GetVariableList()[1].VariableName);

                    // A row the user adds without touching its array box reads back as no array.
                    grid.CurrentCell = ((DataGridView)grid).Rows[2].Cells[0];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "fresh";
                    grid.EndEdit();
                    Ui.Pump();
                    Assert.Equal("fresh|False", form.GetVariableList().Select(v => v.VariableName + "|" + v.IsArray).Last());
                }
            });
        }

        [Fact]
        public void SmallDialogsGiveBackTheChosenBrowserAndWorkingFolder()
        {
            Ui.Show(owner =>
            {
                using (var browser = new BrowserTypeForm("edge"))
                {
                    browser.Show();
                    Assert.Equal("edge", browser.getBrowserType());
                    F<RadRadioButton>(browser, "radRadioButton_Iemode").IsChecked = true;
                    Assert.Equal("iemode", browser.getBrowserType());
                }

                // A folder that does not exist asks first; its OK button reads "Continue" and keeps the path.
                using (var folder = new ScenarioWorkingDirectoryForm("/tmp"))
                {
                    folder.Show();
                    string missing = "/tmp/absent-" + Guid.NewGuid().ToString("N");
                    F<SSTextBox>(folder, "ssTextBox1").Text = missing;
                    string okText = null;
                    OnForm(f => IsMessageBox(f) && f.Controls.OfType<Button>().Any(b => b.Text == Resource.TextLib.Continue), box =>
                    {
                        var ok = box.Controls.OfType<Button>().First(b => b.Text == Resource.TextLib.Continue);
                        okText = ok.Text;
                        ok.PerformClick();
                    });
                    F<SSButton>(folder, "ssButton2").PerformClick();
                    Assert.Equal(Resource.TextLib.Continue, okText);
                    Assert.Equal((DialogResult.OK, missing), (folder.DialogResult, folder.getValue()));
                }
            });
        }

        [Fact]
        public void PluginResultHandlerReturnsTheChosenResultAction()
        {
            Ui.Show(form =>
            {
                var row = Ui.Add(form, new PluginResultHandler(3));
                row.setResultActionType(new object[] { VerifyActionType.PLAY.GetStringValue(), VerifyActionType.JUMP_STEP.GetStringValue() });
                var pay = new ScenarioStep { indexDS = 4, displayName = "Pay" };
                row.setDatabindStepComboBox(new List<ScenarioStep> { pay });
                row.setVerifyResultActionData(new PluginResultAction { resultCode = 3, actionType = VerifyActionType.JUMP_STEP.ToString(), step = pay }, i => i);
                // As when the editor loads a .bot before its window is shown.
                form.Hide();
                form.Show();
                Ui.Pump();
                PluginResultAction action = row.getResultHandler(o => o);
                Assert.Equal((3, VerifyActionType.JUMP_STEP.ToString(), 4), (action.resultCode, action.actionType, action.stepNum));
            });
        }
    }

    /// <summary>The controls of 065 that keep their state in the editor Options (registry of this process's user).</summary>
    // Options (the editor settings) are one per process: the classes that set them run one after another.
    [Collection("Options")]
    public class EditorControlsOptionsTests
    {
        private static List<IconControl> Icons(IconPanel panel, string group) => EditorControlsTests.F<Control>(panel, group).Controls.OfType<IconControl>().ToList();

        private static JToken Saved(string list, string typeName) => JObject.Parse(Options.itemIconConfig)[list].First(t => (string)t["typeName"] == typeName);

        [Fact]
        public void IconPanelListsOperationsAndSavesAndRestoresFavourites()
        {
            string savedConfig = Options.itemIconConfig;
            try
            {
                Ui.Show(form =>
                {
                    Options.itemIconConfig = "";
                    var panel = Ui.Add(form, new IconPanel { Dock = DockStyle.Fill });
                    panel.setIconsDefault(null, null);
                    panel.resetIcons(false);
                    List<IconControl> events = Icons(panel, "grp_Event");
                    Assert.Contains(events, i => i.itemName == StringEnum.GetStringValue(EventType.SearchImage) && i.isFavorite);
                    Assert.DoesNotContain(events, i => i.itemName == EventType.Goto.ToString());

                    string chosen = null;
                    panel.iconDoubleClick += item => chosen = item;
                    IconControl delay = events.First(i => i.itemName == StringEnum.GetStringValue(EventType.Delay));
                    Ui.Raise(delay.Controls[0], "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                    Assert.Equal(StringEnum.GetStringValue(EventType.Delay) + "|" + StringEnum.GetStringValue(ItemDivisionType.Event), chosen);

                    // Edit mode: Delay is no longer a favourite, then Save stores it.
                    EditorControlsTests.F<Button>(panel, "btn_Setting").PerformClick();
                    Icons(panel, "grp_Event").First(i => i.itemName == delay.itemName).isFavorite = false;
                    EditorControlsTests.F<Button>(panel, "btn_Save").PerformClick();
                    Assert.False((bool)Saved("eventItemList", "Delay")["isFavorite"]);
                    Assert.Null(Saved("eventItemList", "Delay")["plugin"]);

                    // Restore Default shows the default icons again, and Save keeps them.
                    EditorControlsTests.F<Button>(panel, "btn_Setting").PerformClick();
                    EditorControlsTests.F<Button>(panel, "btn_Restore").PerformClick();
                    Assert.True(Icons(panel, "grp_Event").Single(i => i.itemName == delay.itemName).isFavorite);
                    EditorControlsTests.F<Button>(panel, "btn_Save").PerformClick();
                    Assert.True((bool)Saved("eventItemList", "Delay")["isFavorite"]);
                    Assert.NotEmpty(JObject.Parse(Options.itemIconConfig)["verifyItemList"]);

                    // A manager made without loading the config leaves the stored one as it is.
                    string stored = Options.itemIconConfig;
                    new ItemIconManager(null, false, null);
                    Assert.Equal(stored, Options.itemIconConfig);
                });
            }
            finally
            {
                Options.registerItemIconConfig(savedConfig);
            }
        }

        [Fact]
        public void GoogleCloudVisionCredentialFormStoresThePathForTheUser()
        {
            string user = "u" + Guid.NewGuid().ToString("N");
            Ui.Show(owner =>
            {
                using (var form = new GoogleCloudVisionCredentialForm("/keys/old.json", user))
                {
                    form.Show();
                    EditorControlsTests.F<SSTextBox>(form, "ssTextBox1").Text = "/keys/new.json";
                    EditorControlsTests.F<SSButton>(form, "ssButton2").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            });
            Assert.Equal("/keys/new.json", Options.getOptionValueByUserToRegistry(user, "Google Cloud Vision API credential path", ""));
            Application.UserAppDataRegistry.DeleteSubKeyTree(user, false);
        }
    }
}
