using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClearCacheActionControl;
using CommonComponent;
using CompareText;
using EventBlockUserInputActionControl;
using EventCaseHandler;
using ModuleCustomizeForm;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlugInModule;
using RemoteObject;
using RestRequestClient;
using ScenarioEditorControls;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using ScenarioRecorder;
using SelsaLix;
using TypeKeyCodes;
using UserVariableControl;

namespace net.beltero.pc.scenarioeditor
{
    /// <summary>
    /// The action controls of the other operation kinds (case, clear cache, block input, key codes, set variable,
    /// compare variables, plug-in parameters and result codes), the recorder and the scenario server.
    /// </summary>
    public partial class PCForm
    {
        public PluginManager pluginManager;
        /// <summary>The plug-in of the selected plug-in operation, whose parameter rows are shown.</summary>
        Plugin editedPlugin;
        static ArgosIpcServer recordServer;
        BrowserWebService recorder;
        /// <summary>The variable an image-text operation's text goes to, shown with the operation's data.</summary>
        VariableComboBox editedVariable;

        /// <summary>The data types of the kinds whose data is not named after them (the others: ScenarioItem's member of the kind's type).</summary>
        static readonly Dictionary<string, string> dataTypeOfKind = new Dictionary<string, string>
        {
            ["InputKey"] = "TypeText", ["Scroll"] = "MouseScroll", ["OtherWindow"] = "SelectWindow", ["ReadMessageFinal"] = "ReadMessage", ["RunScenario"] = "ExecuteScenario",
            ["Goto"] = "GotoAction", ["GotoStep"] = "GotoAction", ["ReadImageText"] = "ImageMatch", ["SearchImage"] = "ImageMatch", ["CompareImage"] = "ImageMatch",
            ["TextMatch"] = "ImageMatch", ["ImageCount"] = "ImageMatch", ["CropImageEvent"] = "ImageMatch",
        };

        static readonly object[] pluginResultActions = new[]
        {
            VerifyActionType.NONE, VerifyActionType.PLAY, VerifyActionType.PAUSE, VerifyActionType.REPLAY, VerifyActionType.PROCESS_RESTART,
            VerifyActionType.END_PASS, VerifyActionType.JUMP_STEP, VerifyActionType.ui_SLEEP, VerifyActionType.ui_OBJECT_CLICK,
            VerifyActionType.ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE, VerifyActionType.AI_ROUTINEBBACK_CLICK
        }.Select(a => (object)a.GetStringValue()).ToArray();

        void addToolItems(ToolStrip tool)
        {
            var record = new ToolStripButton("Record") { CheckOnClick = true };
            record.Click += (s, e) => { if (record.Checked) startRecording(); else stopRecording(); };
            var server = new ToolStripDropDownButton("Server");
            server.DropDownItems.Add(Resource.TextLib.Save, null, (s, e) => saveToServer());
            var open = new ToolStripMenuItem(Resource.TextLib.Open);
            // The company's scenarios are listed when the menu opens (the empty entry makes it one that opens).
            open.DropDownItems.Add("");
            open.DropDownOpening += (s, e) =>
            {
                open.DropDownItems.Clear();
                JToken list;
                foreach (Scenario listed in ScenarioApi.listScenario(loginCompany, out list).scenarioList)
                {
                    string hashKey = listed.hashKey;
                    open.DropDownItems.Add(listed.name, null, (s2, e2) => { if (confirmDropChanges()) loadFromServer(hashKey); });
                }
            };
            server.DropDownItems.Add(open);
            // The scenario's browser and working folder (RunScenario's relative names), and the signed-in user's Google OCR credential.
            var settings = new ToolStripDropDownButton("Settings");
            settings.DropDownItems.Add("Browser", null, (s, e) =>
            {
                using (var form = new BrowserTypeForm(scenario.browserType))
                    if (form.ShowDialog(this) == DialogResult.OK) { scenario.browserType = form.getBrowserType(); isChanged = true; }
            });
            settings.DropDownItems.Add("Working directory", null, (s, e) =>
            {
                using (var form = new ScenarioWorkingDirectoryForm(scenario.workingDirectory))
                    if (form.ShowDialog(this) == DialogResult.OK) { scenario.workingDirectory = form.getValue(); isChanged = true; }
            });
            settings.DropDownItems.Add("Google Cloud Vision credential", null, (s, e) =>
            {
                using (var form = new GoogleCloudVisionCredentialForm((string)Options.getOptionValueByUserToRegistry(Options.userId, "Google Cloud Vision API credential path", ""), Options.userId))
                    form.ShowDialog(this);
            });
            tool.Items.Add(record);
            tool.Items.Add(server);
            tool.Items.Add(settings);
        }

        /// <summary>The signed-in user's company (the ID login gives its codes, the web sign-in its companies); else the scenario's.</summary>
        string loginCompany => Program.loginUserInfo?.grantCompanyCodes?.FirstOrDefault() ?? Program.loginUserInfo?.grantCompanyInfos?.FirstOrDefault()?.companyCode ?? scenario.company;

        int orderOf(int itemIndex) => currentStep.items.FindIndex(i => i.index == itemIndex) + 1;
        int indexOf(int itemOrder) => itemOrder > 0 && itemOrder <= currentStep.items.Count ? currentStep.items[itemOrder - 1].index : itemOrder;

        /// <summary>The action control of the other kinds, filled from the operation; null for a kind without one.</summary>
        Control actionControlOf(ScenarioItem item)
        {
            editedPlugin = null;
            editedVariable = null;
            if (item.eventType == EventType.CaseEvent.ToString())
            {
                var c = new CaseHandlerControl();
                c.setVerifyActionTypes(nextActions);
                c.setStepList(scenario.stepList);
                c.InitializeControl();
                c.SetUserVariableList(scenario.userVariableList);
                if (item.caseAction != null) c.setData(item.caseAction, orderOf);
                return c;
            }
            if (item.eventType == EventType.ClearCache.ToString())
            {
                var c = new ClearCacheForm();
                c.InitializeControl();
                if (item.clearCache != null)
                {
                    c.IsClearInternetTemp = item.clearCache.bClearInternetTemp;
                    c.IsClearCookie = item.clearCache.bClearCookie;
                }
                return c;
            }
            if (item.eventType == EventType.BlockInputPFhdSdk.ToString())
            {
                var c = new BlockUserInputControl();
                c.SetLocaleText();
                c.InitializeInputControl();
                if (item.blockUserInput != null) c.SetOnOffValue(item.blockUserInput.bBlockUserInput);
                return c;
            }
            if (item.eventType == EventType.TypeKeys.ToString())
            {
                var c = new TypeKeyCodeForm();
                c.InitializeControl();
                if (item.typeKeys != null) c.checkBoxList.Add((KeyCodeItem)item.typeKeys.Clone());
                return c;
            }
            if (item.eventType == EventType.SetVariable.ToString())
            {
                var c = new SetVariableControl();
                c.SetUserVariable(scenario.userVariableList);
                if (item.setVariable != null)
                {
                    c.SetTextBox(new UserStructer(item.setVariable.GroupName, item.setVariable.VariableName, item.setVariable.IsArray, null), item.setVariable.textValue, item.setVariable.valueFromType);
                    c.SetCheckBox(item.setVariable.removeLastLineFeed);
                }
                return c;
            }
            if (item.verifyType == VerifyType.Condition.ToString())
            {
                var c = new CompareTextControl();
                c.SetLocaleText();
                c.InitializeInputControl();
                c.SetUserVariableList(scenario.userVariableList);
                if (item.compareText != null) c.setInputData(item.compareText);
                return c;
            }
            if (item.itemDivisionType == ItemDivisionType.Plugin.ToString() && !string.IsNullOrEmpty(item.pluginDumpspec))
            {
                editedPlugin = new PluginJsonParser(item.pluginDumpspec).getPlugin();
                var c = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                addPluginRows(c, Plugin.ArgumentType.param, editedPlugin.parameters);
                addPluginRows(c, Plugin.ArgumentType.option, editedPlugin.options);
                // A new plug-in operation handles success (0) and failure (1), each with the first action.
                foreach (PluginResultAction action in item.pluginResultCodeHandlerList ?? new List<PluginResultAction> { new PluginResultAction { resultCode = 0, actionType = null }, new PluginResultAction { resultCode = 1, actionType = null } })
                {
                    var row = new PluginResultHandler(action.resultCode) { AutoSize = false, Width = 500 };
                    row.setResultActionType(pluginResultActions);
                    row.setDatabindStepComboBox(scenario.stepList);
                    c.Controls.Add(row);
                    action.step = scenario.stepList.Find(s => s.index == action.stepNum);
                    if (action.actionType != null) row.setVerifyResultActionData(action, orderOf);
                }
                return c;
            }
            if (item.eventType == EventType.UserModule.ToString() || item.eventType == EventType.RunModule.ToString())
            {
                var c = new UserModuleForm();
                if (item.moduleInfo != null) c.SetSelectUserModule(item.moduleInfo);
                return c;
            }
            return dataControlOf(item);
        }

        /// <summary>
        /// The data of the other kinds in the property grid (made when the operation has none yet); for an image kind, above it
        /// the image (a click takes it from a file) and the Advanced line that shows the grid, and for the image-text kind its
        /// engine and variable. Null for a kind without data.
        /// </summary>
        Control dataControlOf(ScenarioItem item)
        {
            string type;
            if (!dataTypeOfKind.TryGetValue(item.itemNameEx ?? "", out type)) type = item.itemNameEx;
            PropertyInfo member = typeof(ScenarioItem).GetProperties().FirstOrDefault(p => p.PropertyType.Name == type);
            if (member == null) return null;
            object data = member.GetValue(item) ?? (type == "ImageMatch" ? new ImageMatch((ItemDivisionType)Enum.Parse(typeof(ItemDivisionType), item.itemDivisionType)) : Activator.CreateInstance(member.PropertyType));
            member.SetValue(item, data);
            var panel = new Panel();
            var grid = new ReadOnlyPropertyGrid(new Container()) { Dock = DockStyle.Fill, ReadOnly = false, SelectedObject = data };
            grid.PropertyValueChanged += (s, e) => isChanged = true;
            panel.Controls.Add(grid);
            var match = data as ImageMatch;
            if (match == null) return panel;
            // Docked controls added later lie above: each label goes above its control.
            Action<Control, string> addTop = (c, text) => { c.Dock = DockStyle.Top; panel.Controls.Add(c); panel.Controls.Add(new Label { Text = text, Dock = DockStyle.Top, Height = 18 }); };
            var advanced = new AdvencedLine { Dock = DockStyle.Top, Title = "Advanced", IsOpen = grid.Visible = match.isShownAdv };
            advanced.isOpenChanged += open => grid.Visible = match.isShownAdv = open;
            panel.Controls.Add(advanced);
            if (item.eventType == EventType.ReadImageText.ToString())
            {
                editedVariable = new VariableComboBox { HowToUseVariables = VariableComboBox.ComboBoxType.WriteToVar };
                editedVariable.SetUserVariableList(scenario.userVariableList);
                editedVariable.setSelectedData(match.variable);
                addTop(editedVariable, "Variable");
                var engine = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                engine.Items.AddRange(Enum.GetNames(typeof(OcrLibType)));
                engine.SelectedItem = match.ocrLib;
                engine.SelectedIndexChanged += (s, e) => { match.ocrLib = (string)engine.SelectedItem; isChanged = true; grid.Refresh(); };
                addTop(engine, "Engine");
            }
            var picture = new ImageChagneEventPictureBox { Height = 120, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Image = match.getCropImage(Options.imagePath) };
            picture.setOnImageChageCallback((s, e) => { match.saveCropImage((Bitmap)picture.Image, Options.imagePath, Guid.NewGuid().ToString("N") + "_CropImage.png"); isChanged = true; grid.Refresh(); });
            picture.Click += (s, e) =>
            {
                using (var open = new OpenFileDialog { Filter = "Image (*.png;*.bmp;*.jpg)|*.png;*.bmp;*.jpg" })
                    if (open.ShowDialog(this) == DialogResult.OK) picture.Image = new Bitmap(open.FileName);
            };
            addTop(picture, "Image (click to choose a file)");
            return panel;
        }

        /// <summary>One row per argument of the spec: a number box for int arguments, a text box for the others.</summary>
        void addPluginRows(Control panel, Plugin.ArgumentType type, JArray arguments)
        {
            for (int i = 0; i < arguments.Count; i++)
            {
                bool useOption;
                string value = editedPlugin.getParamValue(type, i, out useOption);
                string name = (string)arguments[i][Plugin.PARAM_DISPLAY_NAME] ?? (string)arguments[i][Plugin.PARAM_NAME];
                if ((string)arguments[i][Plugin.PARAM_TYPE] == "int")
                {
                    var row = new PluginControlNumericBox(arguments[i][Plugin.PARAM_DEFAULT]) { Tag = Tuple.Create(type, i), Width = 500 };
                    row.setName(name);
                    row.setHelpStrging((string)arguments[i][Plugin.PARAM_HELP]);
                    row.setValue(value);
                    panel.Controls.Add(row);
                }
                else
                {
                    var row = new PluginControlTextBox(arguments[i][Plugin.PARAM_DEFAULT]) { Tag = Tuple.Create(type, i), Width = 500 };
                    row.setName(name);
                    row.setHelpStrging((string)arguments[i][Plugin.PARAM_HELP]);
                    row.setValue(value);
                    panel.Controls.Add(row);
                }
            }
        }

        /// <summary>Stores what the action control of the other kinds returns; false when it is none of them.</summary>
        bool storeActionControlOf(ScenarioItem item)
        {
            if (actionControl is CaseHandlerControl caseControl)
            {
                bool invalid;
                item.caseAction = caseControl.getData(indexOf, s => s, out invalid);
                item.isValidated = !invalid;
            }
            else if (actionControl is ClearCacheForm cache) item.clearCache = new ClearCache { bClearInternetTemp = cache.IsClearInternetTemp, bClearCookie = cache.IsClearCookie };
            else if (actionControl is BlockUserInputControl block) item.blockUserInput = new BlockUserInput { bBlockUserInput = block.GetOnOffValue() };
            else if (actionControl is SetVariableControl set)
            {
                SetVariable value = (SetVariable)set.GetVariableInfo.Clone();
                if (set.encryptText && !AESUtil.IsEncryptedPhrase(value.textValue))
                    value.textValue = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString(value.textValue, AESUtil.GetSHA256Hash(scenario.hashKey), AESUtil.getIV));
                item.setVariable = value;
            }
            else if (actionControl is CompareTextControl compare) item.compareText = compare.getInputDate();
            else if (actionControl is UserModuleForm module) item.moduleInfo = module.GetModuleInfo();
            else if (editedVariable != null) item.imageMatch.variable = editedVariable.getSelectedData();
            else if (actionControl is TypeKeyCodeForm keys)
            {
                item.typeKeys = keys.checkBoxList.FirstOrDefault();
                // The runner types one key combination per operation: the further rows become TypeKeys operations after this one.
                ScenarioStep step = currentStep;
                int at = step.items.IndexOf(item);
                foreach (KeyCodeItem key in keys.checkBoxList.Skip(1))
                {
                    var next = (ScenarioItem)item.Clone();
                    next.typeKeys = key;
                    next.index = nextItemIndex();
                    step.items.Insert(++at, next);
                }
                for (int i = 0; i < step.items.Count; i++) step.items[i].order = i;
                if (keys.checkBoxList.Count > 1)
                {
                    showItems();
                    lst_Items.SelectedItem = item;
                }
            }
            else if (editedPlugin != null && actionControl is FlowLayoutPanel rows)
            {
                foreach (Control row in rows.Controls)
                {
                    var at = row.Tag as Tuple<Plugin.ArgumentType, int>;
                    if (row is PluginControlTextBox text) editedPlugin.setParamValue(at.Item1, at.Item2, text.getValue(), text.isUseOption());
                    else if (row is PluginControlNumericBox number) editedPlugin.setParamValue(at.Item1, at.Item2, number.getValue(), number.isUseOption());
                }
                item.pluginDumpspec = editedPlugin.dumpspec.ToString(Formatting.None);
                item.pluginResultCodeHandlerList = rows.Controls.OfType<PluginResultHandler>().Select(r => r.getResultHandler(indexOf)).ToList();
            }
            else return false;
            return true;
        }

        /// <summary>Makes the palette's plug-in (by its display name) the operation's plug-in, with the spec of the listed version.</summary>
        void setPlugin(ScenarioItem item, string displayName)
        {
            Plugin plugin = pluginManager?.getPluginList()?.FirstOrDefault(p => p.display_name == displayName);
            item.pluginType = plugin?.name ?? displayName;
            item.pluginDumpspec = plugin?.dumpspec.ToString(Formatting.None);
        }

        /// <summary>Opens the scenario kept by the scenario service under the hash key.</summary>
        public void loadFromServer(string hashKey)
        {
            scenario = ScenarioApi.loadScenario(hashKey).scenario;
            filePath = null;
            isChanged = false;
            showScenario();
        }

        /// <summary>Saves the scenario to the scenario service under the user's company; a scenario the service does not know yet is registered and takes its new hash key.</summary>
        public void saveToServer()
        {
            scenario.company = loginCompany;
            if (string.IsNullOrEmpty(scenario.hashKey) || !ScenarioApi.checkScenarioHashKey(scenario.hashKey).isExist)
                scenario.hashKey = ScenarioApi.registerNewScenario(scenario).hashKey;
            else
                ScenarioApi.saveScenario(scenario);
            isChanged = false;
        }

        /// <summary>Starts recording: the browser's actions reach this process's recording through the recorder's web service.</summary>
        public void startRecording()
        {
            if (recordServer == null) recordServer = new ArgosIpcServer();
            new ArgosIpcClient().clearList();
            recorder = new BrowserWebService();
            recorder.Start();
        }

        /// <summary>Stops recording, shows the recorded actions for review and adds those kept to the scenario.</summary>
        public void stopRecording()
        {
            recorder?.Stop();
            recorder = null;
            var client = new ArgosIpcClient();
            List<ActionValue> kept;
            using (var dialog = new RecordResult(client.getActionList()))
            {
                dialog.ShowDialog(this);
                kept = dialog.getActionValues();
            }
            client.clearList();
            if (kept != null) addRecordedActions(kept);
        }

        /// <summary>
        /// Adds recorded actions to the selected step as operations; a step divider starts a new step. Clicks without
        /// the clicked element and actions of other kinds (scroll, window) are left out.
        /// </summary>
        public void addRecordedActions(List<ActionValue> actions)
        {
            ScenarioStep step = currentStep;
            int index = nextItemIndex();
            foreach (ActionValue action in actions)
            {
                var items = new List<ScenarioItem>();
                switch (action.actionType)
                {
                    case ActionType.StepDivide:
                        step = new ScenarioStep { index = scenario.stepList.Select(s => s.index + 1).DefaultIfEmpty(0).Max(), order = scenario.stepList.Count, name = "Step " + (scenario.stepList.Count + 1) };
                        scenario.stepList.Add(step);
                        continue;
                    case ActionType.Navigate:
                        items.Add(new ScenarioItem { eventType = EventType.Navigate.ToString(), navigate = new Navigate { URL = action.URL } });
                        break;
                    // A click is recorded with its screenshot; the browser adds the clicked element, which the operation finds.
                    case ActionType.SearchImage:
                    case ActionType.MouseClick:
                    case ActionType.HTMLAction:
                        if (string.IsNullOrEmpty(action.tagName)) break;
                        var html = new HTMLAction { tagName = action.tagName, frameName = action.frameName, sendValue = action.actionType == ActionType.HTMLAction ? action.value : null };
                        html.attName = !string.IsNullOrEmpty(action.id) ? "id" : !string.IsNullOrEmpty(action.attName) ? "name" : "class";
                        html.attValue = !string.IsNullOrEmpty(action.id) ? action.id : !string.IsNullOrEmpty(action.attName) ? action.attName : action.className;
                        items.Add(new ScenarioItem { eventType = EventType.HTMLAction.ToString(), htmlAction = html });
                        break;
                    case ActionType.TypeText:
                        items.Add(new ScenarioItem { eventType = EventType.InputKey.ToString(), typeText = new TypeText { keyValue = action.value } });
                        break;
                    case ActionType.TypeKeys:
                        foreach (KeyCodeItem key in action.keyCodeList ?? new List<KeyCodeItem>())
                            items.Add(new ScenarioItem { eventType = EventType.TypeKeys.ToString(), typeKeys = key });
                        break;
                }
                foreach (ScenarioItem item in items)
                {
                    item.itemDivisionType = ItemDivisionType.Event.ToString();
                    item.index = index++;
                    item.order = step.items.Count;
                    step.items.Add(item);
                    isChanged = true;
                }
            }
            showScenario();
        }
    }
}
