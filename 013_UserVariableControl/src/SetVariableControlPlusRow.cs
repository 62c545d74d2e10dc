/*
 * A WinForms row control edits one "set variable" step. It holds a target variable chosen in a
 * VariableComboBox, an input source chosen from a combo of SetVariableType string values, a text
 * value that can be marked for encryption, and a remove-last-line-feed flag. A host passes the
 * usable variables to SetUserVariable, fills the row with setSetVariable or SetTextBox, and reads
 * it back through GetVariableInfo. Picking an input source shows only the panel that applies to
 * it. The row raises CloseRow when its X button is clicked and rowVisibleChanged when its
 * visibility changes, so a container can drop or re-lay-out rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using CommonComponent;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.bsl.utils;
using Telerik.WinControls.UI;

namespace UserVariableControl
{
    public class SetVariableControlPlusRow : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnl_LineFeed;
        private Telerik.WinControls.UI.RadCheckBox chk_RemoveLastLIneFeed;
        private System.Windows.Forms.Panel pnl_TextValue;
        private CommonComponent.SSTextBox txt_TextValue;
        private Telerik.WinControls.UI.RadLabel lbl_TextValue;
        private System.Windows.Forms.CheckBox chk_EncryptionValue;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadLabel lbl_SetType;
        private CommonComponent.SSComboBox cbo_SetType;
        private System.Windows.Forms.Panel panel2;
        private VariableComboBox var_Variable;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private CommonComponent.SSButton ssButton1;

        /// <summary>
        /// Event occurs when the close button is clicked
        /// </summary>
        [Description("Event occurs when the close button is clicked")]
        public event ClickCloseButton CloseRow;

        /// <summary>
        /// Event occurs when the visible changed
        /// </summary>
        [Description("Event occurs when the visible changed")]
        public event RowVisibleChanged rowVisibleChanged;

        public SetVariableControlPlusRow()
        {
            InitializeComponent();
            // Items must be added before initializeControl sets the combo's text, because the
            // combo is a DropDownList and can only select an entry it holds.
            InitComboBox();
            initializeControl();
            // Child controls that are given their own Font in InitializeComponent keep that font.
            // Only controls that inherit the font follow this 9-point size.
            this.Font = new Font(this.Font.FontFamily, 9);
            this.VisibleChanged += SetVariableControlPlusRow_VisibleChanged;
        }

        private void SetVariableControlPlusRow_VisibleChanged(object sender, EventArgs e)
        {
            // Raising the event is skipped when no handler is attached.
            if (rowVisibleChanged != null)
                rowVisibleChanged(this);
        }

        /// <summary>
        /// 컨트롤을 초기화 합니다.
        /// </summary>
        public void initializeControl()
        {
            //공통
            txt_TextValue.Text = "";

            // When this changes the selection, cbo_SetType_SelectedIndexChanged runs
            // initSetVariableControl, which shows the panel for that source.
            cbo_SetType.Text = SetVariableType.Text.ToString();

            lbl_TextValue.Visible = true;
            txt_TextValue.Visible = true;


            chk_RemoveLastLIneFeed.Checked = false;
            chk_EncryptionValue.Checked = false;

            // A read-only box takes the panel colour and an editable box takes the text-box
            // colour, so the background matches whether the box can be edited.
            if (txt_TextValue.ReadOnly)
            {
                txt_TextValue.BackColor = SsSkin.panelBackColor;
            }
            else
            {
                txt_TextValue.BackColor = SsSkin.textBoxBackColor;
            }

            txt_TextValue.BorderColor = SsSkin.borderColor;
        }

        public delegate string EncryptText(string phrase);

        public event EncryptText encryptText;

        /// <summary>
        /// viewer에서 init 할 경우 Variable을 넣는다.
        /// </summary>
        /// <param name="sv"></param>
        public void setSetVariable(SetVariable sv)
        {
            if (sv == null)
                return;

            encryptText = encryptText;

            // The four identifying fields are copied into a UserStructer because var_Variable
            // selects its entry from that type.
            UserStructer us = new UserStructer();
            us.GroupName = sv.GroupName;
            us.VariableName = sv.VariableName;
            us.IsArray = sv.IsArray;
            us.VariableText = sv.VariableText;

            SetTextBox(us, sv.textValue, sv.valueFromType);   //TextValue 또는 Clipboard의 TextValue,    

            // The stored flag is written directly as the checked state of the
            // remove-last-line-feed box.
            SetCheckBox(sv.removeLastLineFeed);     //Last Character
        }

        public void clearVariableComboBox()
        {
            var_Variable.clearUserVariableList();
            var_Variable.setSelectedData(null);
        }

        /// <summary>
        /// TextValue컨트롤의 값을 지운다.
        /// </summary>
        public void ClearTextValue()
        {
            this.txt_TextValue.Text = "";
        }

        //Checkbox의 값을 지운다. 
        public void ClearCheckBox()
        {
            this.chk_RemoveLastLIneFeed.Checked = false;
            chk_EncryptionValue.Checked = false;
        }

        /// <summary>
        /// ComboBox를 첫 항목으로 되돌린다.
        /// </summary>
        public void ClearComboBox()
        {
            this.cbo_SetType.SelectedIndex = 0;
        }

        /// <summary>
        /// TextBox에 값을 넣는다.
        /// </summary>
        public void SetTextBox(UserStructer variableInfo, string textValue, string valueType)
        {
            var_Variable.setSelectedData(variableInfo);

            // The checkbox is set before the text is assigned, and that order matters. Unticking
            // the box runs chk_EncryptionValue_CheckedChanged, which clears the text box. For
            // example, loading plain text into a row that was showing an encrypted value first
            // clears the box, and then the assignment below writes the new value.
            if (AESUtil.IsEncryptedPhrase(textValue))
            {
                chk_EncryptionValue.Checked = true;
                this.txt_TextValue.UseSystemPasswordChar = true;    //암호화 되어 있으면 바로 패스워드문자로 치환
            }
            else
            {
                chk_EncryptionValue.Checked = false;
                this.txt_TextValue.UseSystemPasswordChar = false;
            }

            this.txt_TextValue.Text = textValue;
            // The source type is set last, so the panel visibility follows the loaded type.
            this.cbo_SetType.Text = valueType;
        }

        public void SetUserVariable(List<UserStructer> userVariables)
        {
            //사용 가능한 UserVariable을 설정한 후에 값을 설정해주어야 한다.
            var_Variable.SetUserVariableList(userVariables);
        }

        /// <summary>
        /// 초기화된 ComboBox에 맞게 변수를 넣는다.
        /// </summary>
        public SetVariable GetVariableInfo
        {
            get
            {
                // Each read builds a new SetVariable. Every field is read whatever panels are
                // visible, so the text and the line-feed flag are returned even when their panel
                // is hidden.
                SetVariable gsv = new SetVariable();
                //textvalue txt
                if (isEncryptText && !AESUtil.IsEncryptedPhrase(this.txt_TextValue.Text))
                {
                    // Needs a handler on encryptText whenever the encryption box is checked and the
                    // text is not yet encrypted. The handler's return value is stored, not the typed text.
                    gsv.textValue = encryptText(this.txt_TextValue.Text);
                }
                else
                {
                    // This branch covers an unchecked box and text that is already an encrypted
                    // phrase, so an already-encrypted value is stored unchanged rather than passed
                    // to the handler again.
                    gsv.textValue = this.txt_TextValue.Text;
                }

                // combo
                gsv.valueFromType = this.cbo_SetType.Text;
                // With no variable selected, GroupName, IsArray, VariableName and VariableText
                // keep whatever a new SetVariable holds.
                if (var_Variable.getSelectedData() != null)
                {
                    gsv.GroupName = var_Variable.getSelectedData().GroupName;
                    gsv.IsArray = var_Variable.getSelectedData().IsArray;
                    gsv.VariableName = var_Variable.getSelectedData().VariableName;
                    gsv.VariableText = var_Variable.getSelectedData().VariableText;
                }

                //chk last line feed
                gsv.removeLastLineFeed = chk_RemoveLastLIneFeed.Checked;

                return gsv;
            }
        }

        /// <summary>
        /// 암호화여부
        /// </summary>
        public bool isEncryptText
        {
            get
            {
                return chk_EncryptionValue.Checked;
            }
        }

        /// <summary>
        /// SetVariableControl '초기화'
        /// </summary>
        private void initSetVariableControl()
        {
            // When nothing is selected, the Text entry is selected and the method returns. If that
            // changes the selection, SelectedIndexChanged calls this method again, and that second
            // pass sets the panels.
            if (cbo_SetType.SelectedItem == null)
            {
                cbo_SetType.SelectedItem = StringEnum.GetStringValue(SetVariableType.Text);
                return;
            }

            // The Text source shows only the value panel, and the Clipboard source shows only the
            // line-feed panel. Any other source hides both.
            if (cbo_SetType.SelectedItem.ToString() == StringEnum.GetStringValue(SetVariableType.Text))
            {
                pnl_TextValue.Visible = true;
                pnl_LineFeed.Visible = false;
            }
            else if (cbo_SetType.SelectedItem.ToString() == StringEnum.GetStringValue(SetVariableType.Clipboard))
            {
                pnl_LineFeed.Visible = true;
                pnl_TextValue.Visible = false;
            }
            else
            {
                pnl_TextValue.Visible = false;
                pnl_LineFeed.Visible = false;
            }
        }

        private void cbo_SetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            initSetVariableControl();
        }

        /// <summary>
        /// 콤보 박스 이벤트에 리스트 추가
        /// </summary>
        private void InitComboBox()
        {
            // Enum.GetValues orders the members by underlying value, so index 0 is the member with
            // the lowest value. ClearComboBox resets to that entry.
            foreach (SetVariableType stype in Enum.GetValues(typeof(SetVariableType)))
                cbo_SetType.Items.Add(StringEnum.GetStringValue(stype));
        }

        /// <summary>
        /// CheckBox에 값을 넣는다.
        /// </summary>
        /// <param name="includeLineFeed"></param>
        public void SetCheckBox(Boolean includeLineFeed)
        {
            this.chk_RemoveLastLIneFeed.Checked = includeLineFeed;
        }

        /// <summary>
        /// Ticking the box masks the text without changing it. Unticking clears the text box and
        /// unmasks it, so the value has to be typed again.
        /// </summary>
        private void chk_EncryptionValue_CheckedChanged(object sender, EventArgs e)
        {

            if (chk_EncryptionValue.Checked)
            {
                this.txt_TextValue.UseSystemPasswordChar = true;
            }
            else
            {
                this.txt_TextValue.Text = "";
                this.txt_TextValue.UseSystemPasswordChar = false;
            }
        }
        /// <summary>
        /// String enums
        /// </summary>
        internal static class StringEnum
        {
            /// <summary>
            /// The method returns the Value of the member's StringValue attribute when the member
            /// has one, and otherwise the member's name. A null argument returns null.
            /// </summary>
            public static string GetStringValue(Enum value)
            {
                if (value == null)
                {
                    return null;
                }

                string output = null;
                Type type = value.GetType();

                //Look for our 'StringValueAttribute' 

                //in the field's custom attributes
                FieldInfo fi = type.GetField(value.ToString());
                // GetCustomAttributes with a type argument returns an array of that type, so the
                // cast holds. Passing false means inherited attributes are not searched.
                StringValue[] attrs =
                   fi.GetCustomAttributes(typeof(StringValue),
                                           false) as StringValue[];
                if (attrs.Length > 0)
                {
                    // When several attributes are present, the first one returned wins.
                    output = attrs[0].Value;
                }
                else
                {
                    //이놈이 편집창에 나온다.
                    output = value.ToString();
                }
                return output;
            }

            //Simple attribute class for storing String Values
            internal class StringValue : System.Attribute
            {
                private string _value;

                public StringValue(string value)
                {
                    _value = value;
                }

                public string Value
                {
                    get { return _value; }
                }
            }
        }
        public delegate void ClickCloseButton(SetVariableControlPlusRow userInputPopupControlRow);
        public delegate void RowVisibleChanged(SetVariableControlPlusRow userInputPopupControlRow);

        /// <summary>
        /// The row does not remove itself. Removing it is left to whatever handles CloseRow, and
        /// without a handler a click does nothing.
        /// </summary>
        private void ssButton1_Click(object sender, EventArgs e)
        {
            if (CloseRow != null)
                CloseRow(this);
        }

        /// <summary>
        /// The designer's components container is disposed along with the control's children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of addition. Inside panel1, panel2 (the
        /// variable) is therefore on top, followed by panel4 (the source), pnl_TextValue and
        /// pnl_LineFeed, while panel5 holds the X button on the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetVariableControlPlusRow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnl_LineFeed = new System.Windows.Forms.Panel();
            this.chk_RemoveLastLIneFeed = new Telerik.WinControls.UI.RadCheckBox();
            this.pnl_TextValue = new System.Windows.Forms.Panel();
            this.lbl_TextValue = new Telerik.WinControls.UI.RadLabel();
            this.chk_EncryptionValue = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_SetType = new Telerik.WinControls.UI.RadLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txt_TextValue = new CommonComponent.SSTextBox();
            this.cbo_SetType = new CommonComponent.SSComboBox();
            this.var_Variable = new VariableComboBox();
            this.ssButton1 = new CommonComponent.SSButton();
            this.panel1.SuspendLayout();
            this.pnl_LineFeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_RemoveLastLIneFeed)).BeginInit();
            this.pnl_TextValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TextValue)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SetType)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TextValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.pnl_LineFeed);
            this.panel1.Controls.Add(this.pnl_TextValue);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(311, 128);
            this.panel1.TabIndex = 0;
            // 
            // pnl_LineFeed
            // 
            this.pnl_LineFeed.Controls.Add(this.chk_RemoveLastLIneFeed);
            this.pnl_LineFeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_LineFeed.Location = new System.Drawing.Point(0, 97);
            this.pnl_LineFeed.Name = "pnl_LineFeed";
            this.pnl_LineFeed.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.pnl_LineFeed.Size = new System.Drawing.Size(311, 31);
            this.pnl_LineFeed.TabIndex = 18;
            // 
            // chk_RemoveLastLIneFeed
            // 
            this.chk_RemoveLastLIneFeed.Location = new System.Drawing.Point(139, 8);
            this.chk_RemoveLastLIneFeed.Margin = new System.Windows.Forms.Padding(4);
            this.chk_RemoveLastLIneFeed.Name = "chk_RemoveLastLIneFeed";
            this.chk_RemoveLastLIneFeed.Size = new System.Drawing.Size(127, 18);
            this.chk_RemoveLastLIneFeed.TabIndex = 7;
            this.chk_RemoveLastLIneFeed.Text = "Remove last line feed";
            // 
            // pnl_TextValue
            // 
            this.pnl_TextValue.Controls.Add(this.txt_TextValue);
            this.pnl_TextValue.Controls.Add(this.lbl_TextValue);
            this.pnl_TextValue.Controls.Add(this.chk_EncryptionValue);
            this.pnl_TextValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TextValue.Location = new System.Drawing.Point(0, 66);
            this.pnl_TextValue.Name = "pnl_TextValue";
            this.pnl_TextValue.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.pnl_TextValue.Size = new System.Drawing.Size(311, 31);
            this.pnl_TextValue.TabIndex = 17;
            // 
            // lbl_TextValue
            // 
            this.lbl_TextValue.AutoSize = false;
            this.lbl_TextValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_TextValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TextValue.Location = new System.Drawing.Point(0, 5);
            this.lbl_TextValue.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_TextValue.Name = "lbl_TextValue";
            this.lbl_TextValue.Size = new System.Drawing.Size(115, 26);
            this.lbl_TextValue.TabIndex = 4;
            this.lbl_TextValue.Text = "Input Value";
            // 
            // chk_EncryptionValue
            // 
            this.chk_EncryptionValue.AutoSize = true;
            this.chk_EncryptionValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.chk_EncryptionValue.Image = ((System.Drawing.Image)(resources.GetObject("chk_EncryptionValue.Image")));
            this.chk_EncryptionValue.Location = new System.Drawing.Point(275, 5);
            this.chk_EncryptionValue.Margin = new System.Windows.Forms.Padding(4);
            this.chk_EncryptionValue.Name = "chk_EncryptionValue";
            this.chk_EncryptionValue.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.chk_EncryptionValue.Size = new System.Drawing.Size(31, 26);
            this.chk_EncryptionValue.TabIndex = 8;
            this.chk_EncryptionValue.UseVisualStyleBackColor = true;
            this.chk_EncryptionValue.CheckedChanged += new System.EventHandler(this.chk_EncryptionValue_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.lbl_SetType);
            this.panel4.Controls.Add(this.cbo_SetType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(311, 31);
            this.panel4.TabIndex = 16;
            // 
            // lbl_SetType
            // 
            this.lbl_SetType.AutoSize = false;
            this.lbl_SetType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_SetType.Location = new System.Drawing.Point(0, 0);
            this.lbl_SetType.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SetType.Name = "lbl_SetType";
            this.lbl_SetType.Size = new System.Drawing.Size(115, 31);
            this.lbl_SetType.TabIndex = 3;
            this.lbl_SetType.Text = "Input source";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.var_Variable);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(311, 35);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(306, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0, 25);
            this.panel3.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ssButton1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(311, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(2);
            this.panel5.Size = new System.Drawing.Size(25, 128);
            this.panel5.TabIndex = 1;
            // 
            // txt_TextValue
            // 
            this.txt_TextValue.AllowDrop = true;
            this.txt_TextValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_TextValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_TextValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_TextValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txt_TextValue.invalidate = false;
            this.txt_TextValue.Location = new System.Drawing.Point(115, 5);
            this.txt_TextValue.Margin = new System.Windows.Forms.Padding(4);
            this.txt_TextValue.Name = "txt_TextValue";
            this.txt_TextValue.Size = new System.Drawing.Size(160, 21);
            this.txt_TextValue.TabIndex = 5;
            this.txt_TextValue.TextWithoutWatermark = "";
            this.txt_TextValue.Watermark = null;
            // 
            // cbo_SetType
            // 
            this.cbo_SetType.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbo_SetType.FormattingEnabled = true;
            this.cbo_SetType.invalidate = false;
            this.cbo_SetType.Location = new System.Drawing.Point(115, 4);
            this.cbo_SetType.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_SetType.Name = "cbo_SetType";
            this.cbo_SetType.Size = new System.Drawing.Size(140, 23);
            this.cbo_SetType.TabIndex = 6;
            this.cbo_SetType.SelectedIndexChanged += new System.EventHandler(this.cbo_SetType_SelectedIndexChanged);
            // 
            // var_Variable
            // 
            this.var_Variable.AutoSize = true;
            this.var_Variable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.var_Variable.HowToUseVariables = VariableComboBox.ComboBoxType.WriteToVar;
            this.var_Variable.invalidate = false;
            this.var_Variable.Location = new System.Drawing.Point(5, 5);
            this.var_Variable.Margin = new System.Windows.Forms.Padding(4);
            this.var_Variable.Name = "var_Variable";
            this.var_Variable.ShowHelpButton = true;
            this.var_Variable.Size = new System.Drawing.Size(301, 25);
            this.var_Variable.TabIndex = 9;
            this.var_Variable.WhatToShowList = VariableComboBox.ShowListType.All;
            // 
            // ssButton1
            // 
            this.ssButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ssButton1.Down = null;
            this.ssButton1.invalidate = false;
            this.ssButton1.Location = new System.Drawing.Point(2, 2);
            this.ssButton1.Name = "ssButton1";
            this.ssButton1.Normal = null;
            this.ssButton1.Over = null;
            this.ssButton1.Size = new System.Drawing.Size(21, 124);
            this.ssButton1.TabIndex = 1;
            this.ssButton1.Text = "X";
            this.ssButton1.UseVisualStyleBackColor = true;
            this.ssButton1.Click += new System.EventHandler(this.ssButton1_Click);
            // 
            // SetVariableControlPlusRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Name = "SetVariableControlPlusRow";
            this.Size = new System.Drawing.Size(336, 128);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_LineFeed.ResumeLayout(false);
            this.pnl_LineFeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_RemoveLastLIneFeed)).EndInit();
            this.pnl_TextValue.ResumeLayout(false);
            this.pnl_TextValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TextValue)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SetType)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_TextValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
