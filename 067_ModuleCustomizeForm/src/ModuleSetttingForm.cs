/*
 * A settings panel for one module: it shows the module name, output file type and output file name
 * read-only, and adds one editor row per module property under them. Data comes either as a
 * ModuleInfo object or from a file of JSON lines, and both paths end in SetModuleData.
 * SetModuleData keeps the given object as the original and a clone as the saved copy. On OK, or
 * through getModuleInfoWhenUsingApplyAtItemList, the control tree is walked and each property
 * row's value is written into the original. A row is matched to its property by its control Name,
 * so rows must exist before values are collected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    public partial class ModuleSetttingForm : UserControl
    {
        /// <summary>
        /// Holds the clone until OK or the apply method runs, then refers to the same object as
        /// orgModuleInfo, so getModuleInfo returns untouched data before that and edited data
        /// after.
        /// </summary>
        private ModuleInfo saveModuleInfo = null;
        /// <summary>
        /// The object that edits are written into, since the property rows are built from its own
        /// propertyList.
        /// </summary>
        private ModuleInfo orgModuleInfo = null;

        /// <summary>
        /// Next TabIndex for a property row; it only grows, so rows added by a later SetModuleData
        /// continue the count.
        /// </summary>
        private int addControlTabIdx = 0;

        public ModuleSetttingForm()
        {
            // InitControlSize subscribes to designer labels, so they must be created first.
            InitializeComponent();
            InitControlSize();
            net.beltero.pc.scenarioeditorUtils.SsSkin.setStyle(this, null);
        }

        public ModuleSetttingForm(ModuleInfo moduleInfo) : this()
        {
            // Chaining to this() builds the controls before the data fills them.
            SetModuleData(moduleInfo);
        }

        public ModuleSetttingForm(string moduleInfoFilePath) : this()
        {
            // A null path falls back to module.data beside the assembly.
            LoadModuleDataFile(moduleInfoFilePath);
        }

        private void LoadModuleDataFile(string moduleInfoFilePath)
        {
            // Without a given path, strips the assembly file name to get its folder, e.g.
            // "C:\app\Editor.dll" becomes "C:\app\module.data".
            var info = new System.IO.DirectoryInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var fileName = moduleInfoFilePath ?? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(info.FullName), "module.data");
            Console.WriteLine("devuser debug ::fileName  {0}", fileName);
            var fileInfo = new System.IO.FileInfo(fileName);
            // With no file, both ModuleInfo fields stay null and no rows are added, so
            // getModuleInfo returns null.
            if (fileInfo.Exists == true)
            {
                ModuleInfo moduleInfo = null;
                using (System.IO.StreamReader stream = new System.IO.StreamReader(fileInfo.FullName, System.Text.Encoding.UTF8, true))
                {
                    String dataString = "";
                    // Each nonblank line is a whole ModuleInfo and is applied in turn;
                    // pnlProperties is never cleared, so two lines of three properties each give
                    // six rows, while the fields and text boxes reflect only the last line.
                    while (!stream.EndOfStream)
                    {
                        dataString = stream.ReadLine();
                        if (!String.IsNullOrWhiteSpace(dataString) )
                        {
                            moduleInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ModuleInfo>(dataString);
                            SetModuleData(moduleInfo);
                        }
                    }
                }
            }
        }

        private void SetModuleData(ModuleInfo moduleInfo)
        {
            orgModuleInfo = moduleInfo;
            // The clone is taken before addProperties runs, so a DateTime value rewritten there
            // changes only the original.
            saveModuleInfo = (ModuleInfo)moduleInfo.Clone();
            this.txtOutputFileType.Text = moduleInfo.outputType;
            this.txtOutputFileName.Text = moduleInfo.outputFile;
            this.txtModuleName.Text = moduleInfo.moduleName;
            addProperties(moduleInfo.propertyList);
        }

        private void InitControlSize()
        {
            this.lblModuleName.SizeChanged += LblModuleName_SizeChanged;
            this.lblOutputType.SizeChanged += LblOutputType_SizeChanged;
            this.lblOutputFileType.SizeChanged += LblOutputFileType_SizeChanged;
        }

        /// <summary>
        /// Puts the text box 10 px right of its label and sizes it from pnlTop's width; e.g. pnlTop
        /// 331 wide and label 101 at x 3 give x = 114 and width 321 - 101 = 220. All docked panels
        /// share pnlRoot's width, so pnlTop's width serves for each row.
        /// </summary>
        private void LblOutputFileType_SizeChanged(object sender, EventArgs e)
        {
            int width = pnlTop.Width - 10;
            this.txtOutputFileName.Location = new Point(lblOutputFileType.Location.X + lblOutputFileType.Width + 10, this.txtOutputFileName.Location.Y);
            this.txtOutputFileName.Size = new Size(width - lblOutputFileType.Width, this.txtOutputFileName.Size.Height);
        }

        private void LblOutputType_SizeChanged(object sender, EventArgs e)
        {
            int width = pnlTop.Width - 10;
            this.txtOutputFileType.Location = new Point(lblOutputType.Location.X + lblOutputType.Width + 10, this.txtOutputFileType.Location.Y);
            this.txtOutputFileType.Size = new Size(width - lblOutputType.Width, this.txtOutputFileType.Size.Height);
        }

        private void LblModuleName_SizeChanged(object sender, EventArgs e)
        {
            int width = pnlTop.Width - 10;
            this.txtModuleName.Location = new Point(lblModuleName.Location.X + lblModuleName.Width + 10, this.txtModuleName.Location.Y);
            this.txtModuleName.Size = new Size(width - lblModuleName.Width, this.txtModuleName.Size.Height);
        }

        public void addProperties(List<ModuleProperty> properties)
        {
            properties.ForEach(t => addProperty(t));
        }

        /// <summary>
        /// Picks the row kind by comparing the type string with PropertyDataType names, e.g.
        /// "Select" gives a combo box; a type matching none of the five gets no row and so never
        /// has its value collected.
        /// </summary>
        public void addProperty(ModuleProperty property)
        {
            if (property.type == global::ModuleInfo.PropertyDataType.String.ToString())
            {
                addLabelTextbox(property.name, property.title, (String)property.value);
            }
            else if (property.type == global::ModuleInfo.PropertyDataType.Select.ToString())
            {
                addLabelComboBox(property.name, property.title, property.selectableItems, property.placeHolder, (String)property.value);
            }
            else if (property.type == global::ModuleInfo.PropertyDataType.MultiSelect.ToString())
            {
                addLabelCheckedComboBox(property.name, property.title, property.selectableItems, property.placeHolder, (String)property.value);
            }
            else if (property.type == global::ModuleInfo.PropertyDataType.FilePath.ToString())
            {
                addLabelFileSelectBox(property.name, property.title, (String)property.value);
            }
            else if (property.type == global::ModuleInfo.PropertyDataType.DateTime.ToString())
            {
                // Normalises the value to a Unix timestamp: null becomes the current UTC time and
                // a DateTime is converted. Either way the property object is changed even if OK is
                // never pressed.
                if (property.value == null)
                {
                    property.value = TimeUtil.GetUnixTimeStamp(DateTime.UtcNow);
                }
                if (property.value.GetType() == typeof(DateTime))
                {
                    property.value = TimeUtil.GetUnixTimeStamp((DateTime)property.value);
                }

                Console.WriteLine("devuser debug : {0} // {1} // {2}", property.name, property.title, property.value);
                addLabelDateTimePicker(property.name, property.title, (long)property.value);
            }
        }

        /// <summary>
        /// Each add method follows the same pattern, and its Name becomes the key getControlValue
        /// uses to find the property; the 383 width is overridden by Dock Top, which stretches the
        /// row across the panel.
        /// </summary>
        public void addLabelCheckedComboBox(String name, String label, List<string> textValueList, String selectOneText, String selectedText)
        {
            Control panel = pnlProperties;
            LabelCheckedComboBox lableCheckedCombo = new LabelCheckedComboBox(label, textValueList, selectOneText, selectedText);
            lableCheckedCombo.Dock = DockStyle.Top;
            lableCheckedCombo.Location = new Point(0, 0);
            lableCheckedCombo.Size = new Size(383, 26);
            lableCheckedCombo.Name = name;
            lableCheckedCombo.TabIndex = addControlTabIdx++;
            panel.Controls.Add(lableCheckedCombo);
            // Docked controls lay out from the highest child index down, so moving each new row to
            // index 0 docks it last, placing rows top to bottom in the order added.
            panel.Controls.SetChildIndex(lableCheckedCombo, 0);
        }

        public void addLabelComboBox(String name, String label, List<string> textValueList, String selectOneText, String selectedText)
        {
            Control panel = pnlProperties;
            LabelComboBox lableCombo = new LabelComboBox(label, textValueList, selectOneText, selectedText);
            lableCombo.Dock = DockStyle.Top;
            lableCombo.Location = new Point(0, 0);
            lableCombo.Size = new Size(383, 26);
            lableCombo.Name = name;
            lableCombo.TabIndex = addControlTabIdx++;
            panel.Controls.Add(lableCombo);
            panel.Controls.SetChildIndex(lableCombo, 0);
        }

        public void addLabelDateTimePicker(String name, String labelTitle, long selectedDateTime)
        {
            Control panel = pnlProperties;
            LabelDateTimePicker lableDateTimePicker = new LabelDateTimePicker(labelTitle, selectedDateTime);
            lableDateTimePicker.Dock = DockStyle.Top;
            lableDateTimePicker.Location = new Point(0, 0);
            lableDateTimePicker.Size = new Size(383, 26);
            lableDateTimePicker.Name = name;
            lableDateTimePicker.TabIndex = addControlTabIdx++;
            panel.Controls.Add(lableDateTimePicker);
            panel.Controls.SetChildIndex(lableDateTimePicker, 0);
        }

        /// <summary>
        /// fileName defaults to an empty string when omitted.
        /// </summary>
        public void addLabelFileSelectBox(String name, String labelTitle, String fileName = "")
        {
            Control panel = pnlProperties;
            LabelFileSelectBox lableFileSelect = new LabelFileSelectBox(labelTitle, fileName);
            lableFileSelect.Dock = DockStyle.Top;
            lableFileSelect.Location = new Point(0, 0);
            lableFileSelect.Size = new Size(383, 26);
            lableFileSelect.Name = name;
            lableFileSelect.TabIndex = addControlTabIdx++;
            panel.Controls.Add(lableFileSelect);
            panel.Controls.SetChildIndex(lableFileSelect, 0);
        }

        public void addLabelTextbox(String name, String labelTitle, String txtBoxvalue = "")
        {
            Control panel = pnlProperties;
            LabelTextbox lableTxtBox = new LabelTextbox(labelTitle, txtBoxvalue);
            lableTxtBox.Dock = DockStyle.Top;
            lableTxtBox.Location = new Point(0, 0);
            lableTxtBox.Size = new Size(383, 26);
            lableTxtBox.Name = name;
            lableTxtBox.TabIndex = addControlTabIdx++;
            panel.Controls.Add(lableTxtBox);
            panel.Controls.SetChildIndex(lableTxtBox, 0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Values must be copied into the original before the saved reference is switched to
            // it.
            getControlValue(this);
            this.saveModuleInfo = this.orgModuleInfo;
        }

        /// <summary>
        /// Walks the tree depth first from the given control. Every property whose name equals an
        /// IPropertyControl's Name receives its value, so two properties with one name both get it.
        /// A row with no matching property is skipped, and children of property rows are searched
        /// too.
        /// </summary>
        private void getControlValue(Control ctl)
        {
            if (ctl is IPropertyControl)
            {
                IPropertyControl control = ctl as IPropertyControl;
                orgModuleInfo.propertyList.ForEach(module =>
                {
                    if (module.name == ctl.Name)
                    {
                        module.value = control.getValue();
                    }
                });
            }
            if (ctl.HasChildren)
            {
                foreach (Control child in ctl.Controls)
                {
                    getControlValue(child);
                }
            }
        }

        /// <summary>
        /// Returns the clone until OK or the apply method has run, the edited original afterwards.
        /// </summary>
        public ModuleInfo getModuleInfo()
        {
            return this.saveModuleInfo;
        }

        public ModuleInfo getOrgModuleInfo()
        {
            return this.orgModuleInfo;
        }


        /// <summary>
        /// Does what OK does without a click and returns the edited original directly.
        /// </summary>
        public ModuleInfo getModuleInfoWhenUsingApplyAtItemList()
        {
            getControlValue(this);
            saveModuleInfo = orgModuleInfo;
            return orgModuleInfo;
        }

        /// <summary>
        /// Leaves both fields as they are, so a cancelled form still reports the clone from
        /// getModuleInfo.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
    }
}
