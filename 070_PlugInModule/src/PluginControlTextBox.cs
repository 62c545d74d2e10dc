/*
 * Builds one input row for a plugin argument: a label, one or more text boxes, and optional parts
 * for an enable checkbox, adding boxes, browsing for files or folders, help and an invalid marker.
 * Values come in as a JSON default in the constructor or as a string through setValue, and go out
 * through getValue, with several values joined by the "|*|*|" separator. Each extra text box in
 * pnl_Text gets a matching browse button in pnl_FileOpen at the same index, and btn_FileOpen_Click
 * finds its box through that index. Hiding the row itself clears extra boxes, unchecks the option
 * and restores the default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using CommonComponent;

namespace PlugInModule {
    /// <summary>
    /// A WinForms UserControl whose height grows as boxes are added and shrinks back when they are
    /// removed.
    /// </summary>
    public class PluginControlTextBox : UserControl {
        #region extends
        [Category("ArgumentType")]
        public ArgumentType argumentType {
            get {
                return _argumentType;
            }
            // Showing pnl_UseOption raises pnl_UseOption_VisibleChanged, which enables or disables
            // the text and label panels to match the checkbox.
            set {
                _argumentType = value;
                if (value == ArgumentType.option) {
                    pnl_UseOption.Visible = true;
                }
                else {
                    pnl_UseOption.Visible = false;
                }
            }
        }
        [Category("InputMethod")]
        public InputMethod inputMethod {
            get {
                return _inputMethod;
            }
            // The field starts at none, so setting none on a new row does nothing; any other
            // change is applied to every box already in pnl_Text, and addTextBox applies it to
            // later boxes.
            set {
                if (_inputMethod != value) {
                    _inputMethod = value;
                    foreach (Control c in pnl_Text.Controls) {
                        if (c is SSTextBox) {
                            setTextBoxType(value, (SSTextBox)c);
                        }
                    }
                }
            }
        }

        public bool isMultivalue {
            get {
                return _isMultiText;
            }
            set {
                _isMultiText = value;
                pnl_Plus.Visible = value;
            }
        }

        public bool isEmptiable {
            get {
                return _isEmptiable;
            }
            set {
                _isEmptiable = value;
            }
        }

        public enum ArgumentType {
            parameter,
            option
        }

        public enum InputMethod {
            none,
            password,
            fileread,
            filewrite,
            folderread,
            folderwrite,
            dateselect
        }

        public delegate void UseOptionCheckboxClicked(string optionName, bool isChecked);

        public event UseOptionCheckboxClicked useOptionCheckboxClicked;

        private ArgumentType _argumentType;
        private InputMethod _inputMethod;
        private bool _isMultiText;
        private bool _isEmptiable;

        /// <summary>
        /// Kept so that hiding the row can restore the boxes to this default.
        /// </summary>
        private object _defaultValue;
        private string regexValidationString = "";
        private string helpString = "";
        /// <summary>
        /// Help tooltip display time in milliseconds, 10000 = 10 seconds.
        /// </summary>
        private int helpDisplayMilliseconds = 10000;
        /// <summary>
        /// Stays empty until setHelpStrging finds a [[...]] section in the help text.
        /// </summary>
        private string hint = string.Empty;
        #endregion

        public PluginControlTextBox(object defaultValue) {
            InitializeComponent();
            _defaultValue = defaultValue;
            setDefaultValue(defaultValue);
            txt_Value.BorderColor = SsSkin.borderColor;
        }

        /// <summary>
        /// Only empties txt_Value and never removes extra boxes, so callers must clear those first.
        /// Only an exact JArray or JValue is shown; any other type leaves the box empty.
        /// </summary>
        private void setDefaultValue(object defaultValue) {
            this.txt_Value.Text = "";
            if (defaultValue == null) {
                return;
            }
            // The first array element goes into txt_Value and each later one gets its own new box;
            // e.g. ["a","b","c"] gives three boxes. The direct cast throws if an element is not a
            // JValue.
            if (defaultValue.GetType() == typeof(Newtonsoft.Json.Linq.JArray)) {
                Newtonsoft.Json.Linq.JArray array = ((Newtonsoft.Json.Linq.JArray)defaultValue);
                if (array != null) {
                    Boolean isFirst = true;
                    foreach (Newtonsoft.Json.Linq.JToken token in array) {
                        Newtonsoft.Json.Linq.JValue value = (Newtonsoft.Json.Linq.JValue)token;
                        if (value != null) {
                            if (isFirst) {
                                isFirst = false;
                                this.txt_Value.Text = value.ToString();
                            }
                            else {
                                SSTextBox tbox = addTextBox(value.ToString());
                            }
                        }
                    }
                }

            }
            else if (defaultValue.GetType() == typeof(Newtonsoft.Json.Linq.JValue)) {
                String value = ((Newtonsoft.Json.Linq.JValue)defaultValue).ToString();
                this.txt_Value.Text = value;
            }
        }

        private bool _isExclusiveType = false;
        public bool isExclusiveType {
            get {
                return _isExclusiveType;
            }
            set {
                _isExclusiveType = value;
            }
        }
        /// <summary>
        /// Marks the row exclusive and hands the group name and parent control to the checkbox,
        /// which is set to exclusive mode.
        /// </summary>
        public void setExclusiveGroup(string groupName, Control parentControl) {
            _isExclusiveType = true;
            chk_UseOption.GroupName = groupName;
            chk_UseOption.ParentControl = parentControl;
            chk_UseOption.OptionButton = SSCheckBox.OptionButtonType.exclusive;
        }

        private void btn_Help_Click(object sender, EventArgs e) {
            // A new ToolTip is created on every click and shows helpString over the help button
            // for helpDisplayMilliseconds.
            ToolTip toolTip1 = new ToolTip()
            {
                InitialDelay = 0,
                AutomaticDelay = 0,
                AutoPopDelay = 0,
                ReshowDelay = 0
            };
            toolTip1.Show(helpString, this.btn_Help, helpDisplayMilliseconds);
        }

        public void setName(string name) {
            this.lbl_Name.Text = name;
        }

        /// <summary>
        /// Also sets lbl_Name's tooltip. Whitespace-only or null help text adds no tooltip and no
        /// hint.
        /// </summary>
        public void setHelpStrging(string help) {
            this.helpString = help;

            if (helpString != null && !string.IsNullOrEmpty(helpString.Trim())) {
                ToolTip tt = new ToolTip() {
                    InitialDelay = 0,
                    AutoPopDelay = 100000
                };
                tt.SetToolTip(lbl_Name, helpString);
                if (helpString.Contains("[[") && helpString.Contains("]]")) {
                    // The hint is the text between the first "[[" and the first "]]". For "Log
                    // folder [[C:\logs]]" the hint is "C:\logs" and the watermark is "e.g.
                    // C:\logs". The first "]]" must come after the first "[[", or the Substring
                    // length is negative and the call throws.
                    int startPos = helpString.IndexOf("[[") + "[[".Length;
                    int EndPos = helpString.IndexOf("]]");
                    hint = helpString.Substring(startPos, (EndPos - startPos));
                    txt_Value.Watermark = "e.g. " + hint;
                }
            }
        }

        /// <summary>
        /// A blank reason leaves any earlier tooltip on the icon in place.
        /// </summary>
        public void setInvalid(Boolean isInvalid, string reason) {
            pnl_Invalid.Visible = isInvalid;
            if (!string.IsNullOrWhiteSpace(reason)) {
                ToolTip tt = new ToolTip() {
                    InitialDelay = 500
                };
                tt.SetToolTip(pictureBox1, reason);
            }
        }

        private void chk_UseOption_CheckedChanged(object sender, EventArgs e) {
            this.pnl_Text.Enabled = this.chk_UseOption.Checked;
            this.pnl_Label.Enabled = this.chk_UseOption.Checked;
            // The label text is sent as the option name, so setName should be called before the
            // checkbox is used.
            if (useOptionCheckboxClicked != null) {
                useOptionCheckboxClicked(this.lbl_Name.Text, this.chk_UseOption.Checked);
            }
        }

        /// <summary>
        /// With no checkbox shown the row is always editable; with it shown, editing follows the
        /// checkbox.
        /// </summary>
        private void pnl_UseOption_VisibleChanged(object sender, EventArgs e) {
            if (pnl_UseOption.Visible) {
                if (this.chk_UseOption.Checked) {
                    pnl_Text.Enabled = true;
                    pnl_Label.Enabled = true;
                }
                else {
                    pnl_Text.Enabled = false;
                    pnl_Label.Enabled = false;
                }
            }
            else {
                pnl_Text.Enabled = true;
                pnl_Label.Enabled = true;
            }
        }
        public Boolean isUseOption() {
            return this.chk_UseOption.Checked;
        }

        private void btn_Plus_Click(object sender, EventArgs e) {
            addTextBox("");
        }

        /// <summary>
        /// Called only after InitializeComponent, because it reads the first child's height. Boxes
        /// added later get the bare hint without "e.g.".
        /// </summary>
        private SSTextBox addTextBox(string value) {
            int cHeight = pnl_Text.Controls[0].Height;
            int pTop = pnl_Text.Padding.Top;
            SSTextBox tbox = new SSTextBox() {
                Dock = DockStyle.Bottom,
                Text = value,
                BorderColor = SsSkin.borderColor
            };

            if (!string.IsNullOrEmpty(hint)) {
                tbox.Watermark = hint;
            }

            setTextBoxType(this._inputMethod, tbox);
            // Text boxes dock to the bottom. Adding the box here and its button in
            // addFileOpenButton keeps both panels at the same count, so index i in one panel
            // matches index i in the other.
            pnl_Text.Controls.Add(tbox);
            int count = pnl_Text.Controls.Count;
            // With txt_Value at 19 px and padding 2, two boxes give 19*2 + 2*2 = 42.
            // addFileOpenButton then sets Height again from the button panel: 24*2 + 4 = 52, and
            // that value is the one that remains.
            this.Height = (cHeight * count) + (pTop * 2);

            addFileOpenButton();

            return tbox;
        }

        private Button addFileOpenButton() {
            int cHeight = pnl_FileOpen.Controls[0].Height;
            int pTop = pnl_FileOpen.Padding.Top;
            Button button = new Button() {
                Dock = DockStyle.Bottom,
                Text = this.btn_FileOpen.Text,
                BackColor = this.btn_FileOpen.BackColor,
                UseVisualStyleBackColor = this.btn_FileOpen.UseVisualStyleBackColor
            };
            button.Click += new EventHandler(btn_FileOpen_Click);
            pnl_FileOpen.Controls.Add(button);

            int count = pnl_FileOpen.Controls.Count;
            this.Height = (cHeight * count) + (pTop * 2);

            return button;
        }

        public string getValue() {
            // After setStoreTrueType the row is just a checkbox, and the result is the bool as
            // text, "True" or "False".
            if (!pnl_Text.Visible) {
                return isUseOption() + "";
            }
            string returnValue = "";
            Boolean isFirst = true;
            // Every child of pnl_Text is an SSTextBox, so the foreach cast holds. Empty boxes are
            // skipped without adding a separator: boxes "a", "" and "b" give "a|*|*|b".
            foreach (SSTextBox tbox in pnl_Text.Controls) {
                if (!string.IsNullOrEmpty(tbox.TextWithoutWatermark)) {
                    if (isFirst) {
                        isFirst = false;
                    }
                    else {
                        returnValue += "|*|*|";
                    }
                    returnValue += tbox.TextWithoutWatermark;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Null leaves the row unchanged. Other input first drops the extra boxes, then puts the
        /// first piece into txt_Value and each later piece into a new box. For "" there is one
        /// empty piece, which clears txt_Value.
        /// </summary>
        public void setValue(string value) {
            if (value == null) {
                return;
            }
            this.removeExtraBoxes();
            string[] values = value.Split(new string[] {"|*|*|"}, StringSplitOptions.None);
            Boolean isFirst = true;
            foreach (string val in values) {
                if (isFirst) {
                    isFirst = false;
                    txt_Value.Text = val;
                }
                else {
                    SSTextBox tbox = addTextBox(val);
                }
            }

        }

        public void setStoreTrueType() {
            pnl_Text.Visible = false;
        }

        /// <summary>
        /// dateselect matches no branch, and only none undoes the password character or the browse
        /// panel, so other changes keep earlier settings.
        /// </summary>
        private void setTextBoxType(InputMethod inputMethod, SSTextBox tbox) {
            if (inputMethod == InputMethod.password) {
                tbox.UseSystemPasswordChar = true;
            }
            else if (inputMethod == InputMethod.fileread ||
                inputMethod == InputMethod.filewrite ||
                inputMethod == InputMethod.folderread ||
                inputMethod == InputMethod.folderwrite) {
                pnl_FileOpen.Visible = true;
            }
            else if (inputMethod == InputMethod.none) {
                pnl_FileOpen.Visible = false;
                tbox.UseSystemPasswordChar = false;
            }
        }

        private void btn_FileOpen_Click(object sender, EventArgs e) {
            switch (this._inputMethod) {
                case InputMethod.fileread:
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Title = "Select a file";
                    if (ofd.ShowDialog() == DialogResult.OK) {
                        // The clicked button's index in pnl_FileOpen selects the text box at the
                        // same index in pnl_Text to receive the chosen path.
                        int i = pnl_FileOpen.Controls.IndexOf((Button)sender);
                        pnl_Text.Controls[i].Text = ofd.FileName;
                    }
                    break;
                case InputMethod.filewrite:
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "Select a file";
                    if (sfd.ShowDialog() == DialogResult.OK) {
                        int i = pnl_FileOpen.Controls.IndexOf((Button)sender);
                        pnl_Text.Controls[i].Text = sfd.FileName;
                    }
                    break;
                // Both folder modes use the same browse dialog.
                case InputMethod.folderread:
                case InputMethod.folderwrite:
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (fbd.ShowDialog() == DialogResult.OK) {
                        int i = pnl_FileOpen.Controls.IndexOf((Button)sender);
                        pnl_Text.Controls[i].Text = fbd.SelectedPath;
                    }
                    break;
            }

        }

        private void PluginControlTextBox_VisibleChanged(object sender, EventArgs e) {
            // Only hiding the row itself resets it; a hidden parent (another tab shown) keeps it.
            if (!this.Visible && (this.Parent == null || this.Parent.Visible)) {
                // Unchecking here raises chk_UseOption_CheckedChanged, so listeners of
                // useOptionCheckboxClicked are told the option is off.
                this.chk_UseOption.Checked = false;

                // Must come before setDefaultValue, which adds boxes for an array default but
                // never removes any.
                this.removeExtraBoxes();

                setDefaultValue(_defaultValue);
                this.pnl_Help.Visible = false;
            }

        }

        /// <summary>
        /// Shrinks the row back to txt_Value and btn_FileOpen alone, removing the boxes and
        /// buttons a default or a value added.
        /// </summary>
        private void removeExtraBoxes() {
            // Height is reset only when extras exist, using one text box height plus padding: 19 +
            // 2*2 = 23.
            if (this.pnl_Text.Controls.Count > 1) {
                int cHeight = this.pnl_Text.Controls[0].Height;
                int pTop = this.pnl_Text.Padding.Top;
                this.Height = (cHeight * 1) + (pTop * 2);
            }

            // The extras are collected first and removed afterwards, so neither ControlCollection
            // changes while it is being looped over.
            List<Control> removeControls = new List<Control>();
            foreach (Control cont in this.pnl_Text.Controls) {
                if (cont != this.txt_Value) {
                    removeControls.Add(cont);
                }
            }
            foreach (Control cont in this.pnl_FileOpen.Controls) {
                if (cont != this.btn_FileOpen) {
                    removeControls.Add(cont);
                }
            }
            foreach (Control cont in removeControls) {
                if (this.pnl_Text.Controls.Contains(cont)) {
                    this.pnl_Text.Controls.Remove(cont);
                }
                else if (this.pnl_FileOpen.Controls.Contains(cont)) {
                    this.pnl_FileOpen.Controls.Remove(cont);
                }
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// From left to right the parts are the checkbox, label, text, browse, plus, invalid icon
        /// and help button. pnl_Text fills whatever width the side panels leave.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginControlTextBox));
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_Text = new System.Windows.Forms.Panel();
            this.txt_Value = new CommonComponent.SSTextBox();
            this.pnl_FileOpen = new System.Windows.Forms.Panel();
            this.btn_FileOpen = new System.Windows.Forms.Button();
            this.pnl_Plus = new System.Windows.Forms.Panel();
            this.btn_Plus = new System.Windows.Forms.Button();
            this.pnl_Invalid = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl_Label = new System.Windows.Forms.Panel();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.pnl_Help = new System.Windows.Forms.Panel();
            this.btn_Help = new System.Windows.Forms.Button();
            this.pnl_UseOption = new System.Windows.Forms.Panel();
            this.chk_UseOption = new CommonComponent.SSCheckBox();
            this.pnl_Main.SuspendLayout();
            this.pnl_Text.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Value)).BeginInit();
            this.pnl_FileOpen.SuspendLayout();
            this.pnl_Plus.SuspendLayout();
            this.pnl_Invalid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl_Label.SuspendLayout();
            this.pnl_Help.SuspendLayout();
            this.pnl_UseOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_Text);
            this.pnl_Main.Controls.Add(this.pnl_FileOpen);
            this.pnl_Main.Controls.Add(this.pnl_Plus);
            this.pnl_Main.Controls.Add(this.pnl_Invalid);
            this.pnl_Main.Controls.Add(this.pnl_Label);
            this.pnl_Main.Controls.Add(this.pnl_Help);
            this.pnl_Main.Controls.Add(this.pnl_UseOption);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(374, 28);
            this.pnl_Main.TabIndex = 0;
            // 
            // pnl_Text
            // 
            this.pnl_Text.Controls.Add(this.txt_Value);
            this.pnl_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Text.Location = new System.Drawing.Point(154, 0);
            this.pnl_Text.Name = "pnl_Text";
            this.pnl_Text.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Text.Size = new System.Drawing.Size(84, 28);
            this.pnl_Text.TabIndex = 3;
            // 
            // txt_Value
            // 
            this.txt_Value.AllowDrop = true;
            this.txt_Value.BorderColor = System.Drawing.Color.Empty;
            this.txt_Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Value.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt_Value.Location = new System.Drawing.Point(2, 7);
            this.txt_Value.Name = "txt_Value";
            this.txt_Value.Size = new System.Drawing.Size(80, 19);
            this.txt_Value.TabIndex = 0;
            this.txt_Value.TextWithoutWatermark = "";
            this.txt_Value.Watermark = null;
            // 
            // pnl_FileOpen
            // 
            this.pnl_FileOpen.Controls.Add(this.btn_FileOpen);
            this.pnl_FileOpen.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_FileOpen.Location = new System.Drawing.Point(238, 0);
            this.pnl_FileOpen.Name = "pnl_FileOpen";
            this.pnl_FileOpen.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_FileOpen.Size = new System.Drawing.Size(34, 28);
            this.pnl_FileOpen.TabIndex = 7;
            this.pnl_FileOpen.Visible = false;
            // 
            // btn_FileOpen
            // 
            this.btn_FileOpen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_FileOpen.Location = new System.Drawing.Point(2, 2);
            this.btn_FileOpen.Name = "btn_FileOpen";
            this.btn_FileOpen.Size = new System.Drawing.Size(30, 24);
            this.btn_FileOpen.TabIndex = 0;
            this.btn_FileOpen.Text = "...";
            this.btn_FileOpen.UseVisualStyleBackColor = true;
            this.btn_FileOpen.Click += new System.EventHandler(this.btn_FileOpen_Click);
            // 
            // pnl_Plus
            // 
            this.pnl_Plus.Controls.Add(this.btn_Plus);
            this.pnl_Plus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Plus.Location = new System.Drawing.Point(272, 0);
            this.pnl_Plus.Name = "pnl_Plus";
            this.pnl_Plus.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Plus.Size = new System.Drawing.Size(34, 28);
            this.pnl_Plus.TabIndex = 6;
            this.pnl_Plus.Visible = false;
            // 
            // btn_Plus
            // 
            this.btn_Plus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Plus.Location = new System.Drawing.Point(2, 2);
            this.btn_Plus.Name = "btn_Plus";
            this.btn_Plus.Size = new System.Drawing.Size(30, 24);
            this.btn_Plus.TabIndex = 0;
            this.btn_Plus.Text = "+";
            this.btn_Plus.UseVisualStyleBackColor = true;
            this.btn_Plus.Click += new System.EventHandler(this.btn_Plus_Click);
            // 
            // pnl_Invalid
            // 
            this.pnl_Invalid.Controls.Add(this.pictureBox1);
            this.pnl_Invalid.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Invalid.Location = new System.Drawing.Point(306, 0);
            this.pnl_Invalid.Name = "pnl_Invalid";
            this.pnl_Invalid.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Invalid.Size = new System.Drawing.Size(34, 28);
            this.pnl_Invalid.TabIndex = 4;
            this.pnl_Invalid.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnl_Label
            // 
            this.pnl_Label.Controls.Add(this.lbl_Name);
            this.pnl_Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Label.Location = new System.Drawing.Point(24, 0);
            this.pnl_Label.Name = "pnl_Label";
            this.pnl_Label.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Label.Size = new System.Drawing.Size(130, 28);
            this.pnl_Label.TabIndex = 2;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoEllipsis = true;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Name.Location = new System.Drawing.Point(2, 2);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(126, 24);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "label1";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Help
            // 
            this.pnl_Help.Controls.Add(this.btn_Help);
            this.pnl_Help.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Help.Location = new System.Drawing.Point(340, 0);
            this.pnl_Help.Name = "pnl_Help";
            this.pnl_Help.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Help.Size = new System.Drawing.Size(34, 28);
            this.pnl_Help.TabIndex = 1;
            this.pnl_Help.Visible = false;
            // 
            // btn_Help
            // 
            this.btn_Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Help.Location = new System.Drawing.Point(2, 2);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(30, 24);
            this.btn_Help.TabIndex = 0;
            this.btn_Help.Text = "?";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // pnl_UseOption
            // 
            this.pnl_UseOption.Controls.Add(this.chk_UseOption);
            this.pnl_UseOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_UseOption.Location = new System.Drawing.Point(0, 0);
            this.pnl_UseOption.Name = "pnl_UseOption";
            this.pnl_UseOption.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_UseOption.Size = new System.Drawing.Size(24, 28);
            this.pnl_UseOption.TabIndex = 5;
            this.pnl_UseOption.Visible = false;
            this.pnl_UseOption.VisibleChanged += new System.EventHandler(this.pnl_UseOption_VisibleChanged);
            // 
            // chk_UseOption
            // 
            this.chk_UseOption.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_UseOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chk_UseOption.GroupName = "";
            this.chk_UseOption.Location = new System.Drawing.Point(2, 2);
            this.chk_UseOption.Name = "chk_UseOption";
            this.chk_UseOption.OptionButton = CommonComponent.SSCheckBox.OptionButtonType.none;
            this.chk_UseOption.ParentControl = null;
            this.chk_UseOption.Size = new System.Drawing.Size(20, 24);
            this.chk_UseOption.TabIndex = 0;
            this.chk_UseOption.UseVisualStyleBackColor = true;
            this.chk_UseOption.CheckedChanged += new System.EventHandler(this.chk_UseOption_CheckedChanged);
            // 
            // PluginControlTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_Main);
            this.Name = "PluginControlTextBox";
            this.Size = new System.Drawing.Size(374, 28);
            this.VisibleChanged += new System.EventHandler(this.PluginControlTextBox_VisibleChanged);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Text.ResumeLayout(false);
            this.pnl_Text.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Value)).EndInit();
            this.pnl_FileOpen.ResumeLayout(false);
            this.pnl_Plus.ResumeLayout(false);
            this.pnl_Invalid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl_Label.ResumeLayout(false);
            this.pnl_Help.ResumeLayout(false);
            this.pnl_UseOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Panel pnl_Text;
        private System.Windows.Forms.Panel pnl_Label;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Panel pnl_Help;
        private System.Windows.Forms.Button btn_Help;
        private System.Windows.Forms.Panel pnl_Invalid;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnl_UseOption;
        /// <summary>
        /// Public, unlike the other parts, so code outside the class can reach the checkbox
        /// directly.
        /// </summary>
        public CommonComponent.SSCheckBox chk_UseOption;
        private System.Windows.Forms.Panel pnl_Plus;
        private System.Windows.Forms.Button btn_Plus;
        private System.Windows.Forms.Panel pnl_FileOpen;
        private System.Windows.Forms.Button btn_FileOpen;
        private SSTextBox txt_Value;


        #endregion


    }
}
