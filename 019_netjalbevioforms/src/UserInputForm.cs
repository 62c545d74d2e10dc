/*
 * Collects values for one group of variables in a dialog, remembers them per scenario in a YAML
 * file, and can close itself before it is seen when earlier saved values cover every row. The
 * constructor settles the file location, then the caller adds one VariableRow per variable through
 * AddUserInput. The Load event reads the saved file and either prefills those rows or finishes at
 * once with DialogResult OK. Either button copies row values into the parallel names and values
 * lists that the caller reads back, and writes or trims the YAML file through UserInputYamlUtil.
 * Rows must be added before the form loads, because the saved-file check matches entries against
 * panel rows and against the group name set by the first AddUserInput.
 */
using net.beltero.bsl.utils;
using net.beltero.WinApis;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using YamlDotNet.RepresentationModel;
using YamlDotNet.Serialization.NamingConventions;

namespace net.jalbevio.forms
{
    public partial class UserInputForm : RadForm
    {
        #region 멤버필드
        string scenarioName = null;
        string hashkey = null;
        string scenarioID = null;
        string shortPath = null;
        string sid = null;
        string fileName = null;
        /// <summary>
        /// True when no working directory was passed; only then is a file under the current
        /// directory treated as an old save to copy over.
        /// </summary>
        bool bNotSetWorkingDirectory = false;
        bool bAlwaysDefaultValue = false;
        /// <summary>
        /// Next tab index to hand out; it starts at the variable count minus one and drops by one
        /// per added row, so the first row added gets the highest index.
        /// </summary>
        int tabIndex = 0;
        /// <summary>
        /// Parallel lists: values[i] belongs to names[i]. They are filled from the saved file
        /// during Load, or from the rows after a button click, and are read through the two array
        /// properties.
        /// </summary>
        List<string> names = new List<string>();
        List<string> values = new List<string>();
        string oldFileName = "";
        /// <summary>
        /// Lets only the first AddUserInput call set the heading and the group name.
        /// </summary>
        bool bFirst = true;
        #endregion

        #region 프로퍼티
        /// <summary>
        /// Set from the groupName of the first AddUserInput call; saved entries with any other
        /// group are ignored when loading and saving.
        /// </summary>
        public string GetUserInputGroupName { get; set; }

        public string[] GetUserInputNames
        {
            get
            {
                // ToArray hands out a copy, so callers cannot change the internal list.
                return names.ToArray();
            }
        }
        public string[] GetUserInputValues
        {
            get
            {
                return values.ToArray();
            }
        }
        #endregion

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public UserInputForm(string scenarioName, string scenarioHashkey, string scenarioID, int variabelCount, string workingDirectory = "", bool bAlwaysDefaultValue = false)
        {
            InitializeComponent();
            WinApi.SetForegroundWindow(this.Handle);
            WinApi.SetTopMost(this.Handle);
            WinApi.BringWindowToTop(this.Handle);

            this.scenarioName = scenarioName;
            this.scenarioID = scenarioID;
            this.hashkey = scenarioHashkey;
            this.bAlwaysDefaultValue = bAlwaysDefaultValue;
            this.Load += UserInputForm_Load;

            // Without a working directory the save lives under the application data folder, and
            // the old file name uses scenarioID, or the hashkey when the ID is blank.
            if (string.IsNullOrWhiteSpace(workingDirectory))
            {
                shortPath = UserEnvironment.APP_DATA_BASE_DIR + "UserParamsInfo";
                bNotSetWorkingDirectory = true;
                string id = string.IsNullOrWhiteSpace(scenarioID) ? hashkey : scenarioID;
                oldFileName = string.Format("{0}_{1}.yaml", scenarioName, id);
            }
            else
            {
                shortPath = Environment.CurrentDirectory;
            }
            // Unlike the old name, an ID of "0" also falls back to the hashkey. For example,
            // scenario "A" with ID "0" and hashkey "h1" gives the old name A_0.yaml and the
            // current name A_h1.yaml.
            sid = (string.IsNullOrWhiteSpace(scenarioID) || scenarioID.Equals("0")) ? hashkey : scenarioID;
            fileName = string.Format("{0}_{1}.yaml", scenarioName, sid);

            // With a working directory, the current directory is kept only if it already holds
            // this scenario's file; otherwise saves go to the application data folder as well.
            if (!bNotSetWorkingDirectory
                && !File.Exists(Environment.CurrentDirectory + "\\" + fileName))
            {
                shortPath = UserEnvironment.APP_DATA_BASE_DIR + "UserParamsInfo";
            }
            Logger.Info("Shortcut run path : {0}", Environment.CurrentDirectory);

            btn_Save.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorder;
            btn_oneTime.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorder;

            tabIndex = variabelCount - 1;
        }

        private void UserInputForm_Load(object sender, EventArgs e)
        {
            // With bAlwaysDefaultValue the saved file is neither read nor copied, so rows keep the
            // defaults passed to AddUserInput.
            if (!bAlwaysDefaultValue)
            {
                CheckSaveFIleExist();
            }            
        }

        #endregion

        #region 룰려스폼 Use variable only once
        public void AddUserInput(string title, string message, string groupName, string variableName, string defaultValue, string description, List<string> valueList)
        {
            CommonFunction commonFunc = new CommonFunction();
            if (bFirst)
            {
                bFirst = false;
                // The heading shows title, or groupName when title is blank; each row's label
                // likewise falls back from message to variableName.
                this.lbl_groupName.Text = string.IsNullOrWhiteSpace(title) ? groupName : title;
                GetUserInputGroupName = groupName;
                commonFunc.SetToolTip(this.lbl_groupName, "", false); 
            }

            string labelText = string.IsNullOrWhiteSpace(message) ? variableName : message; 
            VariableRow vr = new VariableRow(variableName, defaultValue, description, labelText, valueList);
            vr.TabIndex = tabIndex--;
            this.pnl_UserInputs.Controls.Add(vr);
        }

        /// <summary>
        /// One-time use: the values go back to the caller, but the file does not receive them; only
        /// the entries of rows whose clear button was used are removed.
        /// </summary>
        private void btn_oneTime_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            ApplyData();
            SaveInputValueToYamlExceptClear();           

            this.Close();
        }

        /// <summary>
        /// Appends each row's name and value unless the name is already present, so a repeated name
        /// keeps its first value. The loop casts every panel control to VariableRow, so the panel
        /// must hold only rows added by AddUserInput.
        /// </summary>
        private void ApplyData()
        {
            foreach (VariableRow vr in this.pnl_UserInputs.Controls)
            {
                if (!names.Contains(vr.VariableName))
                {
                    names.Add(vr.VariableName);
                    values.Add(vr.VariableValue);
                }
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            ApplyData();
            SaveInputValueToYaml();

            this.Close();

        }

        /// <summary>
        /// UserInputYamlUtil loads the existing file first, so entries of other groups survive and
        /// rows already saved are updated in place. Each row is written with the current state of
        /// the do-not-show check box as its no_display.
        /// </summary>
        private void SaveInputValueToYaml()
        {
            string fullpath = shortPath + "\\" + fileName;
            FileInfo fileInfo = new FileInfo(fullpath);
            
            UserInputYamlUtil uiy = new UserInputYamlUtil(fullpath);
         
            foreach (VariableRow vr in this.pnl_UserInputs.Controls)
            {
                uiy.AddVariable(GetUserInputGroupName, vr.VariableName, vr.VariableValue, chk_notShow.Checked.ToString());
            }
            uiy.SaveYaml();
        }

        /// <summary>
        /// Copies a save from the old name in the current directory to the new name under
        /// shortPath. This happens only when no working directory was given, the old file exists
        /// and the new one does not. The old file is kept, and a failed copy is only logged.
        /// </summary>
        private void CheckOldSaveFile()
        {
            if(!bNotSetWorkingDirectory)
            {
                return;
            }
            string oldPath = Environment.CurrentDirectory + "\\" + oldFileName;
            if (!File.Exists(oldPath))
            {
                return;
            }

            string neoPath = shortPath + "\\" + fileName;
            if (File.Exists(neoPath))
            {
                return;
            }

            try
            {
                File.Copy(oldPath, neoPath);
            }
            catch (Exception ex)
            {
                Logger.Info("CheckOldSaveFile Exception : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Gathers saved values whose group and variable name match a row. noDisplay starts true
        /// and is ANDed with each match, so a single entry with False makes the form show. If every
        /// match is no-display and every row has a value, the form closes with OK and the lists
        /// stay filled for the caller. Otherwise the rows are prefilled and the lists are emptied,
        /// so a button click rebuilds them from the rows.
        /// </summary>
        private void CheckSaveFIleExist()
        {
            CheckOldSaveFile();
            string fileName = string.Format("{0}_{1}.yaml", scenarioName, sid);
            UserInputYamlUtil userInputSavedYaml = new UserInputYamlUtil(shortPath + "\\" + fileName);
            
            bool noDisplay = true;
            foreach (UserInputYamlUtil.VariableInfo vi in userInputSavedYaml.variables)
            {
                if (ValidateMatchVariable(vi))
                {
                    names.Add(vi.variable_name);
                    values.Add(vi.variable_value);
                    noDisplay = noDisplay && bool.Parse(vi.no_display);
                }
            }

            // With no matching entries the rows keep their defaults and the form is shown.
            if (names.Count == 0)
            {
                return;
            }

            Logger.Info("tester CheckSaveFIleExist is no Display ? :{0}", noDisplay);
            if (noDisplay && ValidateLoadValue())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }
            LoadSavedValue();

            names.Clear();
            values.Clear();
        }

        private bool ValidateMatchVariable(UserInputYamlUtil.VariableInfo vi)
        {
            foreach (var cont in this.pnl_UserInputs.Controls)
            {
                if (((VariableRow)cont).VariableName == vi.variable_name
                    && GetUserInputGroupName == vi.group_name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when there are exactly as many saved names as rows and each row's name is
        /// among them. For example, rows X and Y with saved X and Y give true, while saved X alone
        /// gives false.
        /// </summary>
        private bool ValidateLoadValue()
        {
            if (names.Count == this.pnl_UserInputs.Controls.Count)
            {
                foreach (VariableRow vr in this.pnl_UserInputs.Controls)
                {
                    if (!names.Contains(vr.VariableName))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        private void LoadSavedValue()
        {
            if (names.Count > 0)
            {
                foreach (VariableRow vr in this.pnl_UserInputs.Controls)
                {
                    if (names.Contains(vr.VariableName))
                    {
                        // values is parallel to names, so the row's position in names selects its
                        // saved value.
                        int index = names.IndexOf(vr.VariableName);
                        vr.CheckDefaultValue(values[index]);
                        vr.SetValueText(values[index]);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the file, deletes the entries of rows whose clear button was used, and rewrites
        /// it; no typed value is stored.
        /// </summary>
        private void SaveInputValueToYamlExceptClear()
        {
            string fullpath = shortPath + "\\" + fileName;
            FileInfo fileInfo = new FileInfo(fullpath);

            UserInputYamlUtil uiy = new UserInputYamlUtil(fullpath);

            foreach (VariableRow vr in this.pnl_UserInputs.Controls)
            {
                if (vr.bClearButtonUse)
                {
                    uiy.RemoveVariable(GetUserInputGroupName, vr.VariableName);
                }
            }
            uiy.SaveYaml();
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
            RadButton btn = (RadButton)sender;
            btn.ForeColor = CommonVariable.colorButtonForeMouseUp;
            btn.BackColor = CommonVariable.colorButtonBackMouseUp;
            btn.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorderMouseUp;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            RadButton btn = (RadButton)sender;
            btn.ForeColor = CommonVariable.colorButtonFore;
            btn.BackColor = CommonVariable.colorButtonBack;
            btn.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorder;
        }

        /// <summary>
        /// Do-not-show only takes effect through the Save button, which stores no_display, so the
        /// one-time button is disabled while the box is checked. The path shown is the file in the
        /// current directory when it exists there, otherwise the one under shortPath.
        /// </summary>
        private void chk_notShow_CheckStateChanged(object sender, EventArgs e)
        {
            if (chk_notShow.Checked)
            {
                FileInfo fileInfo = new FileInfo(this.fileName);
                string yamlFile = shortPath + "\\" + this.fileName;
                if (fileInfo.Exists)
                {
                    yamlFile = fileInfo.FullName;
                }
                MessageBox.Show(string.Format("No window will be displayed next time. It is set to the input value. :{0}", yamlFile));
            }
            this.btn_oneTime.Enabled = !chk_notShow.Checked;

            if (!this.btn_oneTime.Enabled)
            {
                // 240,240,240 equals the form's BackColor, so the disabled caption blends into the
                // background.
                btn_oneTime.ForeColor = Color.FromArgb(240, 240, 240);
            }
            else
            {
                this.btn_oneTime.ForeColor = CommonVariable.colorButtonFore;
            }
        }
        #endregion

        public class variableInfo
        {
            public string group;
            public string name;
            public string value;

            public variableInfo() { }

            public variableInfo(string g, string n, string v)
            {
                this.group = g;
                this.name = n;
                this.value = v;
            }
        }
    }
}
