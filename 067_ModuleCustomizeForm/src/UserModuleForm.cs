/*
 * Reads module definitions from module.data into moduleList at construction and lists their names
 * in the combo box. Choosing a known name hosts a ModuleSetttingForm for that module in
 * pnl_ModuleDetail. The panel holds at most one such form, named "moduleSetting", and it is what
 * GetModuleInfo reads and what timeout edits write into. Because the file is read only once, in
 * the constructor, modules added to the file later do not appear until a new control is created.
 */
using CommonComponent;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ModuleCustomizeForm
{
    public partial class UserModuleForm : UserControl
    {
        /// <summary>
        /// Maps each moduleName to the ModuleInfo parsed from its line in the file.
        /// </summary>
        Dictionary<string, ModuleInfo> moduleList = new Dictionary<string, ModuleInfo>();
        public UserModuleForm()
        {
            InitializeComponent();
            SsSkin.setStyle(this);

            LoadModuleDataFile();
            InitComboBox();

        }

        public void ClearControl()
        {
            // Once the panel is empty, GetModuleInfo returns null until another module is
            // selected.
            pnl_ModuleDetail.Controls.Clear();

            cbo_ModuleType.Text = "please select module1";
            cbo_ModuleType.SelectedText = "please select module2";
        }

        /// <summary>
        /// Builds the detail form from the given moduleInfo, even if its name is not in moduleList.
        /// </summary>
        public void SetSelectUserModule(ModuleInfo moduleInfo)
        {
            this.cbo_ModuleType.Text = moduleInfo.moduleName;
            SetUserModuleData(moduleInfo);
        }

        public void SetUserModuleData(ModuleInfo moduleInfo)
        {
            ModuleSetttingForm msf = GetModuleDetailForm(moduleInfo);
            // A null moduleInfo produces no form, so the panel keeps its current contents.
            if (msf != null)
            {
                msf.Font = new Font(msf.Font.FontFamily, 9);
                this.pnl_ModuleDetail.Controls.Clear();
                pnl_ModuleDetail.Controls.Add(msf);
                // The form is added to the panel before the timeout text is set. Setting the text
                // fires txt_UserModuleTimeout_TextChanged, and that handler finds the form under
                // the name "moduleSetting".
                this.txt_UserModuleTimeout.Text = DateUtil.millisecondToSecond(moduleInfo.moduleTimeout).ToString();
            }
        }

        public ModuleSetttingForm GetModuleDetailForm(ModuleInfo moduleInfo)
        {
            ModuleSetttingForm msf = null;
            if (moduleInfo != null)
            {
                msf = new ModuleSetttingForm(moduleInfo);
                msf.AutoScroll = true;
                msf.Location = new System.Drawing.Point(0, 0);
                msf.MaximumSize = new System.Drawing.Size(331, 1024);
                msf.MinimumSize = new System.Drawing.Size(331, 400);
                msf.Name = "moduleSetting";
                msf.Size = new System.Drawing.Size(331, 500);
                msf.TabIndex = 2;
            }

            return msf;
        }

        public ModuleInfo GetModuleInfo()
        {
            // The panel is empty before any selection and after ClearControl.
            if (this.pnl_ModuleDetail.Controls.Count == 0)
            {
                return null;
            }

            System.Console.WriteLine("devuser debug count check this.pnl_ModuleDetail.Controls.Count : {0}", this.pnl_ModuleDetail.Controls.Count);

            // Child 0 is cast to ModuleSetttingForm because SetUserModuleData is the only code
            // here that adds to the panel.
            ModuleSetttingForm ctrl = (ModuleSetttingForm)this.pnl_ModuleDetail.Controls[0];
            return ctrl.getModuleInfoWhenUsingApplyAtItemList();
        }

        private void LoadModuleDataFile()
        {
            // module.data must sit beside the assembly.
            DirectoryInfo binDir = new DirectoryInfo(Assembly.GetExecutingAssembly().Location);
            // The path points at the assembly file, so GetDirectoryName reduces it to the folder
            // that holds the assembly.
            string fileName = Path.Combine(Path.GetDirectoryName(binDir.FullName), "module.data");

            System.Console.WriteLine("devuser debug ::fileName  {0}", fileName);

            FileInfo fi = new FileInfo(fileName);
            // If the file is missing, moduleList stays empty and the combo box lists nothing.
            if (fi.Exists)
            {
                using (StreamReader sr = new StreamReader(fi.FullName, Encoding.UTF8, true))
                {
                    string line = "";
                    while (sr.EndOfStream == false)   //1줄씩 읽기
                    {
                        line = sr.ReadLine();   //1줄을 읽어서 line 변수에 입력
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            // Each non-blank line must hold one complete JSON ModuleInfo object.
                            ModuleInfo info = Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleInfo>(line);

                            // A repeated moduleName makes Dictionary.Add throw, which ends the
                            // load and the constructor.
                            moduleList.Add(info.moduleName, info);
                        }
                    }
                }
            }
        }

        private void InitComboBox()
        {
            this.cbo_ModuleType.Controls.Clear();
            foreach (string key in moduleList.Keys)
            {
                this.cbo_ModuleType.Items.Add(key);
            }
        }

        private void cbo_ModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup uses the displayed text, so text that matches no module name is ignored.
            string key = this.cbo_ModuleType.Text;

            if (moduleList.ContainsKey(key))
            {
                this.SetUserModuleData((ModuleInfo)moduleList[key].Clone());
            }
        }

        private void txt_UserModuleTimeout_TextChanged(object sender, EventArgs e)
        {
            string key = this.cbo_ModuleType.Text;

            if (moduleList.ContainsKey(key))
            {
                // The hosted form's original ModuleInfo receives the new timeout, not the entry in
                // moduleList.
                ModuleInfo moduleInfo = ((ModuleSetttingForm)pnl_ModuleDetail.Controls["moduleSetting"]).getOrgModuleInfo();

                double to = 0;
                // Text that does not parse as a double leaves the timeout unchanged. Text that
                // does parse is read as seconds and stored in milliseconds.
                if (Double.TryParse(this.txt_UserModuleTimeout.Text, out to))
                {
                    moduleInfo.moduleTimeout = DateUtil.secondToMillisecond(to);
                }

            }
        }
    }
}
