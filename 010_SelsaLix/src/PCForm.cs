using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BeepActionControl;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using PopupInteractionActionControl;
using ScenarioEditorControls;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using SelsaLix;
using UserInputPopupActionControl;
using UserVariableControl;

namespace net.beltero.pc.scenarioeditor
{
    /// <summary>
    /// The editor's main window: the scenario's steps and the operations of the selected step, the
    /// operation palette, and the action control of the selected operation's kind. A scenario is a
    /// .bot file holding its JSON (UTF-16, as the runner's ScenarioLoader reads it).
    /// </summary>
    public partial class PCForm : Form
    {
        public FormWindowState windowStateBeforeMinimized = FormWindowState.Normal;
        public Scenario scenario = new Scenario();
        public string filePath;
        public bool isChanged;

        public StepListBox lst_Steps = new StepListBox { Dock = DockStyle.Left, Width = 160, DisplayMember = "displayName" };
        public StepListBox lst_Items = new StepListBox { Dock = DockStyle.Left, Width = 200, DisplayMember = "displayName" };
        public IconPanel iconPanel = new IconPanel { Dock = DockStyle.Fill };
        public Panel pnl_Action = new Panel { Dock = DockStyle.Fill };
        /// <summary>The failure handler the selected item takes when it fails (kept with OK).</summary>
        public ComboBox cbo_FailureHandler = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "failureHandlerName" };
        public Control actionControl;
        /// <summary>Marks the fields the action control lists as faults when OK is pressed.</summary>
        public ErrorProvider faultMarks = new ErrorProvider();

        public PCForm()
        {
            Text = Resource.TextLib.PCScenarioStudio;
            Size = new System.Drawing.Size(1100, 700);
            var tool = new ToolStrip();
            tool.Items.Add(Resource.TextLib.Open, null, (s, e) => open());
            tool.Items.Add(Resource.TextLib.Save, null, (s, e) => save());
            tool.Items.Add(Resource.TextLib.Variables, null, (s, e) => editUserVariables());
            tool.Items.Add("Site " + Resource.TextLib.Variables, null, (s, e) => editSiteVariables());
            tool.Items.Add(Resource.TextLib.FailureHandler, null, (s, e) => editFailureHandlers());
            addToolItems(tool);
            var pnl_FailureHandler = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            pnl_FailureHandler.Controls.AddRange(new Control[] { cbo_FailureHandler, new Label { Text = Resource.TextLib.FailureHandler, Dock = DockStyle.Left, Width = 120 } });
            pnl_Action.Controls.Add(pnl_FailureHandler);
            var apply = new Button { Text = "OK", Dock = DockStyle.Bottom };
            apply.Click += (s, e) => storeActionControl();
            pnl_Action.Controls.Add(apply);
            // The palette sits in its own panel, whose width follows its More/Hide state.
            var pnl_Icons = new Panel { Dock = DockStyle.Left };
            pnl_Icons.Controls.Add(iconPanel);
            Controls.AddRange(new Control[] { pnl_Action, lst_Items, lst_Steps, pnl_Icons, tool });
            // The center's plug-ins may be listed after the palette is made: it is made again with them.
            var ui = System.Threading.SynchronizationContext.Current;
            iconPanel.setIconsDefault(pluginManager = new PlugInModule.PluginManager(null, list => ui.Post(_ =>
            {
                if (pluginManager == null) return;
                iconPanel.setIconsDefault(pluginManager, null);
                iconPanel.resetIcons(!iconPanel.isMoreState);
            }, null)), null);
            iconPanel.isMoreState = Options.iconListBoxMoreState;
            iconPanel.iconDoubleClick += addItem;
            lst_Steps.SelectedIndexChanged += (s, e) => showItems();
            lst_Items.SelectedIndexChanged += (s, e) => showActionControl();
            Resize += (s, e) => { if (WindowState != FormWindowState.Minimized) windowStateBeforeMinimized = WindowState; };
            FormClosing += (s, e) => e.Cancel = !confirmDropChanges();
            newScenario();
        }

        void newScenario()
        {
            scenario = new Scenario();
            scenario.stepList.Add(new ScenarioStep { index = 0, order = 0, name = "Step 1" });
            showScenario();
        }

        void showScenario()
        {
            lst_Steps.DataSource = null;
            lst_Steps.DataSource = scenario.stepList.ToList();
            lst_Steps.DisplayMember = "displayName";
            lst_Steps.SelectedIndex = scenario.stepList.Count > 0 ? 0 : -1;
            showItems();
        }

        ScenarioStep currentStep => lst_Steps.SelectedItem as ScenarioStep;

        void showItems()
        {
            lst_Items.DataSource = null;
            if (currentStep == null) return;
            lst_Items.DataSource = currentStep.items.ToList();
            lst_Items.DisplayMember = "displayName";
            lst_Items.SelectedIndex = currentStep.items.Count > 0 ? 0 : -1;
            showActionControl();
        }

        /// <summary>Asks whether to save a changed scenario; false when the user cancels.</summary>
        bool confirmDropChanges()
        {
            if (!isChanged) return true;
            DialogResult r = MessageBox.Show(this, Resource.TextLib.SaveChangedVariables, Resource.TextLib.Confirm, MessageBoxButtons.YesNoCancel);
            if (r == DialogResult.Yes) return save();
            return r == DialogResult.No;
        }

        public void loadFromFileWithCheckChangeScenario(string path) => loadFromFileWithCheckChangeScenario(path, true);

        public void loadFromFileWithCheckChangeScenario(string path, bool checkChange)
        {
            if (!checkChange || confirmDropChanges()) loadFromFile(path);
        }

        public void loadFromFile(string path)
        {
            scenario = JsonConvert.DeserializeObject<Scenario>(File.ReadAllText(path).Trim());
            filePath = path;
            isChanged = false;
            showScenario();
        }

        public void saveToFile(string path)
        {
            string json = JsonConvert.SerializeObject(scenario, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            File.WriteAllText(path, json, Encoding.Unicode);
            filePath = path;
            isChanged = false;
        }

        void open()
        {
            using (var dlg = new OpenFileDialog { Filter = "Scenario (*.bot)|*.bot" })
                if (dlg.ShowDialog(this) == DialogResult.OK) loadFromFileWithCheckChangeScenario(dlg.FileName);
        }

        bool save()
        {
            if (string.IsNullOrEmpty(filePath))
                using (var dlg = new SaveFileDialog { Filter = "Scenario (*.bot)|*.bot" })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                    filePath = dlg.FileName;
                }
            saveToFile(filePath);
            return true;
        }

        /// <summary>Adds the palette's operation ("kind|division", as IconPanel sends it) to the selected step.</summary>
        public void addItem(string icon)
        {
            if (currentStep == null) return;
            string[] parts = icon.Split('|');
            // The palette names its groups Verify and DebugAndReport; an operation is kept as Verification or DebugReport.
            var item = new ScenarioItem { itemDivisionType = parts[1] == ItemDivisionType.Verify.ToString() ? ItemDivisionType.Verification.ToString() : parts[1] == ItemDivisionType.DebugAndReport.ToString() ? ItemDivisionType.DebugReport.ToString() : parts[1] };
            // The palette's OCR operation is kept as ReadImageText, the kind the runner reads the text beside an image with.
            if (parts[1] == ItemDivisionType.Event.ToString()) item.eventType = parts[0] == EventType.OCR.ToString() ? EventType.ReadImageText.ToString() : parts[0];
            else if (parts[1] == ItemDivisionType.SystemCall.ToString()) item.systemCallType = parts[0];
            else if (parts[1] == ItemDivisionType.Plugin.ToString()) setPlugin(item, parts[0]);
            else if (parts[1] == ItemDivisionType.Verification.ToString() || parts[1] == ItemDivisionType.Verify.ToString()) item.verifyType = parts[0];
            else item.debugReportType = parts[0];
            item.index = nextItemIndex();
            item.order = currentStep.items.Count;
            item.timeOut = Options.itemTimeOut; // what a new operation waits for, as the editor's options set it
            currentStep.items.Add(item);
            isChanged = true;
            showItems();
            lst_Items.SelectedItem = item;
            showActionControl();
        }

        /// <summary>An item index no item of the scenario has yet (indexes are unique across the steps).</summary>
        int nextItemIndex() => scenario.stepList.SelectMany(s => s.items).Select(i => i.index + 1).DefaultIfEmpty(0).Max();

        static readonly object[] nextActions = { "Go", "Error", "Jump", "BackJump", "Goto", "StepJump" };

        ScenarioStep stepOf(int stepIndex) => scenario.stepList.Find(s => s.index == stepIndex);

        /// <summary>Shows the field of a next action's target: the item number (Goto), the count (Jump) or the step list (StepJump).</summary>
        void showNextActionTarget(string action, Action gotoUI, Action jumpUI, Action<object[]> jumpStepUI)
        {
            if (action == "Goto") gotoUI();
            else if (action == "Jump") jumpUI();
            else if (action == "StepJump") jumpStepUI(scenario.stepList.ToArray());
        }

        /// <summary>Shows the action control of the selected operation's kind, filled from the operation.</summary>
        void showActionControl()
        {
            faultMarks.Clear();
            if (actionControl != null) { pnl_Action.Controls.Remove(actionControl); actionControl.Dispose(); actionControl = null; }
            var item = lst_Items.SelectedItem as ScenarioItem;
            lst_Items.selectedScenarioItem = item;
            showFailureHandlers(item);
            if (item == null) return;
            if (item.debugReportType == DebugReportType.Beep.ToString())
            {
                var c = new BeepControl();
                c.SetLocaleText();
                c.setSoundsItems(new object[] { "Beep", "Siren" });
                c.setNextActionItems(nextActions);
                c.NextActionComboboxChanged += (s, e) => showNextActionTarget(((BeepControl.MyEventArgs)e).value, c.setGotoUI, c.setJumpUI, c.setJumpStepUI);
                c.InitializeControl();
                if (item.beep != null) item.beep.step = stepOf(item.beep.stepNum);
                if (item.beep != null) c.setInputData(item.beep);
                actionControl = c;
            }
            else if (item.debugReportType == DebugReportType.PopupInteraction.ToString())
            {
                var c = new PopupInteractionAction();
                c.setButton2Items(nextActions);
                c.setButton3Items(new object[] { "Not-in-Use" }.Concat(nextActions).ToArray());
                c.SecondButtonActionComboboxChanged += (s, e) => showNextActionTarget(((PopupInteractionAction.MyEventArgs)e).value, c.setSecondGotoUI, c.setSecondJumpUI, c.setSecondJumpStepUI);
                c.ThirdButtonActionComboboxChanged += (s, e) => showNextActionTarget(((PopupInteractionAction.MyEventArgs)e).value, c.setThirdGotoUI, c.setThirdJumpUI, c.setThirdJumpStepUI);
                c.InitializeControl("Go");
                if (item.popupInteraction != null)
                {
                    item.popupInteraction.secondButtonStep = stepOf(item.popupInteraction.secondButtonStepNum);
                    item.popupInteraction.thirdButtonStep = stepOf(item.popupInteraction.thirdButtonStepNum);
                    c.setInputData(item.popupInteraction);
                }
                actionControl = c;
            }
            else if (item.debugReportType == DebugReportType.UserInputPopup.ToString())
            {
                var c = new UserInputPopupControl();
                c.SetLocaleText();
                c.InitializeControl();
                c.SetUserVariableList(scenario.userVariableList);
                if (item.userInputs != null) c.setInputData(item.userInputs);
                actionControl = c;
            }
            else if (item.eventType == EventType.CSV.ToString())
            {
                var c = new CsvActionControl.CsvActionForm();
                c.InitializeInputControl();
                c.SetUserVariableList(scenario.userVariableList);
                if (item.csv != null) c.setInputData(item.csv);
                actionControl = c;
            }
            else if (item.eventType == EventType.Excel.ToString())
            {
                var c = new ExcelActionControl.ExcelActionForm();
                c.InitializeInputControl();
                c.SetUserVariableList(scenario.userVariableList);
                if (item.excel != null) c.setInputData(item.excel);
                actionControl = c;
            }
            if (actionControl == null) actionControl = actionControlOf(item);
            if (actionControl == null) return;
            actionControl.Dock = DockStyle.Fill;
            pnl_Action.Controls.Add(actionControl);
            actionControl.BringToFront();
        }

        /// <summary>Stores what the action control returns in the selected operation.</summary>
        public void storeActionControl()
        {
            var item = lst_Items.selectedScenarioItem;
            if (item == null) return;
            // A control that lists faults has them marked and leaves the item unstored; so does an Excel range read into a plain variable.
            faultMarks.Clear();
            List<Control> faults = (actionControl as CsvActionControl.CsvActionForm)?.isValidate() ?? (actionControl as ExcelActionControl.ExcelActionForm)?.isValidate() ?? (actionControl as UserInputPopupControl)?.IsValidate() ?? new List<Control>();
            foreach (Control fault in faults)
            {
                faultMarks.SetIconAlignment(fault, ErrorIconAlignment.MiddleLeft);
                faultMarks.SetError(fault, "Enter a value.");
            }
            string mismatch = (actionControl as ExcelActionControl.ExcelActionForm)?.isMatchingCellRangeAndVariable();
            if (!string.IsNullOrEmpty(mismatch)) MessageBox.Show(this, mismatch, Resource.TextLib.Warning);
            if (faults.Count > 0 || !string.IsNullOrEmpty(mismatch)) return;
            int handler = ((FailureHandler)cbo_FailureHandler.SelectedItem).index;
            if (handler != item.failureHandlerIndex) { item.failureHandlerIndex = handler; isChanged = true; }
            if (storeActionControlOf(item)) { isChanged = true; return; }
            if (actionControl is BeepControl beep)
            {
                item.beep = beep.getInputData();
                item.beep.stepNum = (item.beep.step as ScenarioStep)?.index ?? -1;
            }
            else if (actionControl is PopupInteractionAction popup)
            {
                item.popupInteraction = popup.getInputData();
                item.popupInteraction.secondButtonStepNum = (item.popupInteraction.secondButtonStep as ScenarioStep)?.index ?? -1;
                item.popupInteraction.thirdButtonStepNum = (item.popupInteraction.thirdButtonStep as ScenarioStep)?.index ?? -1;
            }
            else if (actionControl is UserInputPopupControl input) item.userInputs = input.getInputData();
            else if (actionControl is CsvActionControl.CsvActionForm csv) item.csv = csv.getInputData();
            else if (actionControl is ExcelActionControl.ExcelActionForm excel) item.excel = excel.getInputData();
            else return;
            isChanged = true;
        }

        void editUserVariables()
        {
            using (var form = new UserVariableForm(null))
            {
                form.SetInitGroupList(scenario.userVariableGroupList);
                form.SetInitVariable(scenario.userVariableList.Select(u => (UserStructer)u.Clone()).ToList());
                if (form.ShowDialog(this) != DialogResult.OK) return;
                // A copy: the form empties its group list when it is finalized.
                scenario.userVariableGroupList = form.groupNameList.ToList();
                scenario.userVariableList = form.variableList;
                isChanged = true;
            }
        }

        void editFailureHandlers()
        {
            using (var form = new FailureHandlerForm(scenario.failureHandlerList, scenario.stepList, scenario.functionList))
            {
                form.ShowDialog(this);
                scenario.failureHandlerList = form.getFailureHandlerList();
                isChanged = true;
            }
            showFailureHandlers(lst_Items.selectedScenarioItem);
        }

        /// <summary>Lists the scenario's failure handlers, after "-" for none, with the item's own chosen.</summary>
        void showFailureHandlers(ScenarioItem item)
        {
            var none = new FailureHandler { index = -1, failureHandlerName = "-" };
            cbo_FailureHandler.DataSource = new[] { none }.Concat(scenario.failureHandlerList).ToList();
            cbo_FailureHandler.SelectedItem = scenario.failureHandlerList.Find(f => f.index == item?.failureHandlerIndex) ?? none;
        }

        void editSiteVariables()
        {
            using (var form = new VariableValueControl(scenario.site_code ?? 0, loginCompany, scenario.hashKey))
                form.ShowDialog(this);
        }
    }
}
