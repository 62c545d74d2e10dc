/*
 * Provides a Windows Forms user control for choosing a target variable and the source of its
 * value. The constructor fills the source combo box from the SetVariableType enum and resets the
 * inputs. Callers load data with SetUserVariable and SetTextBox, then read it back through
 * GetVariableInfo, which copies the current control state into the shared variableInfo object.
 * Choosing a source switches which panel is visible: the value panel for Text, the line-feed panel
 * for Clipboard, and neither for any other source. The encryption checkbox masks the value box,
 * and unchecking it empties that box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CommonComponent;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using net.beltero.bsl.utils;
using Telerik.WinControls.Themes;
using net.beltero.pc.scenarioeditorUtils;

namespace UserVariableControl
{
    public partial class SetVariableControl : UserControl
    {
        /// <summary>
        /// A single instance is changed by SetTextBox, btn_select_Click and the GetVariableInfo
        /// getter, so a reference returned earlier still reflects later edits.
        /// </summary>
        private SetVariable variableInfo = new SetVariable();
        /// <summary>
        /// Holds the row last chosen in the list dialog so the dialog can preselect it the next
        /// time it opens.
        /// </summary>
        private UserStructer slectedVariableInfo = new UserStructer();
        private List<string> groupList = new List<string>();
        /// <summary>
        /// Holds the same list reference passed to SetUserVariable, not a copy.
        /// </summary>
        private List<UserStructer> userVariableList = new List<UserStructer>();

        public SetVariableControl()
        {
            InitializeComponent();
            // The combo items must exist before initializeControl assigns cbo_SetType.Text, so
            // that the assignment can match an item.
            InitComboBox();
            initializeControl();
            this.Font = new System.Drawing.Font(this.Font.FontFamily, 9f);
			// Replaces the designer images with 18x18 copies that fit inside the 22x25 button.
			btn_setting.Image = net.beltero.pc.scenarioeditorUtils.ImageUtilities.resizeImage(UserVariableControl.Properties.Resources.icon_setting, new Size(18, 18));
            btn_select.Image = net.beltero.pc.scenarioeditorUtils.ImageUtilities.resizeImage(UserVariableControl.Properties.Resources.icon_list, new Size(18, 18));
        }

        /// <summary>
        /// Resets the value fields and checkboxes and restores the default source. Each text box
        /// gets the panel colour when read-only and the text-box colour otherwise.
        /// </summary>
        public void initializeControl()
        {
            txt_TextValue.Text = "";
            txt_variable.Text = "";
            cbo_SetType.Text = SetVariableType.Text.ToString();
            lbl_TextValue.Visible = true;
            txt_TextValue.Visible = true;
            chk_RemoveLastLIneFeed.Checked = false;
            // If the box was checked, this raises chk_EncryptionValue_CheckedChanged, which clears
            // txt_TextValue again and turns off masking.
            chk_EncryptionValue.Checked = false;

            if (txt_TextValue.ReadOnly)
            {
                txt_TextValue.BackColor = SsSkin.panelBackColor;
            }
            else
            {
                txt_TextValue.BackColor = SsSkin.textBoxBackColor;
            }
            txt_TextValue.BorderColor = SsSkin.borderColor;

            if (txt_variable.ReadOnly)
            {
                txt_variable.BackColor = SsSkin.panelBackColor;
            }
            else
            {
                txt_variable.BackColor = SsSkin.textBoxBackColor;
            }
            txt_variable.BorderColor = SsSkin.borderColor;

        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes, whether or not OK was pressed.
            using (UserVariableListForm form = new UserVariableListForm(false))
            {
                form.SetVariableList(userVariableList);
                form.SetSelectRow(slectedVariableInfo);
                if (DialogResult.OK == form.ShowDialog())
                {
                    variableInfo.GroupName = form.selectRow.GroupName;
                    variableInfo.VariableName = form.selectRow.VariableName;
                    variableInfo.IsArray = form.selectRow.IsArray;
                    slectedVariableInfo = form.selectRow;
                    // For example, group "G" and variable "V" display as "{{G.V}}".
                    txt_variable.Text = "{{" + string.Format("{0}.{1}", form.selectRow.GroupName, form.selectRow.VariableName, form.selectRow.IsArray ? "O" : "X") + "}}";
                }
            }
        }

        /// <summary>
        /// Clears only the combo's list and selection; userVariableList keeps its contents.
        /// </summary>
        public void clearVariableComboBox()
        {
            var_Variable.clearUserVariableList();
            var_Variable.setSelectedData(null);
        }
        public void ClearTextBox()
        {
            txt_variable.Text = "";
        }
        public void ClearCheckBox()
        {
            chk_RemoveLastLIneFeed.Checked = false;
        }

        /// <summary>
        /// Loads saved settings into the control. A value that AESUtil recognises as an encrypted
        /// phrase turns on the encryption checkbox and masks the text box.
        /// </summary>
        public void SetTextBox(UserStructer variableInfo, string textValue, string valueType)
        {
            this.variableInfo.GroupName = variableInfo.GroupName;
            this.variableInfo.VariableName = variableInfo.VariableName;
            this.variableInfo.IsArray = variableInfo.IsArray;
            var_Variable.setSelectedData(variableInfo);
            if (AESUtil.IsEncryptedPhrase(textValue))
            {
                chk_EncryptionValue.Checked = true;
                txt_TextValue.UseSystemPasswordChar = true;
            }
            else
            {
                chk_EncryptionValue.Checked = false;
                txt_TextValue.UseSystemPasswordChar = false;
            }

            // The text is assigned after the checkbox because unchecking it runs the handler that
            // empties txt_TextValue. Assigning the text earlier would let that handler erase it.
            this.variableInfo.textValue = textValue;
            this.variableInfo.valueFromType = valueType;
            txt_TextValue.Text = textValue;
            // When this changes the selected item, SelectedIndexChanged fires and the panel
            // visibility updates.
            cbo_SetType.Text = valueType;
        }

        private void Txt_variable_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = txt_variable.Text;
        }

        /// <summary>
        /// Reads the controls on every access. The variable fields are overwritten only when the
        /// combo has a selection; otherwise they keep the values from SetTextBox or
        /// btn_select_Click. VariableText is set only from the combo.
        /// </summary>
        public SetVariable GetVariableInfo
        {
            get
            {
                variableInfo.textValue = txt_TextValue.Text;
                variableInfo.valueFromType = cbo_SetType.Text;
                variableInfo.removeLastLineFeed = chk_RemoveLastLIneFeed.Checked;
                if (var_Variable.getSelectedData() != null)
                {
                    variableInfo.GroupName = var_Variable.getSelectedData().GroupName;
                    variableInfo.VariableName = var_Variable.getSelectedData().VariableName;
                    variableInfo.IsArray = var_Variable.getSelectedData().IsArray;
                    variableInfo.VariableText = var_Variable.getSelectedData().VariableText;
                }

                return variableInfo;
            }
        }
        public bool encryptText
        {
            get { return chk_EncryptionValue.Checked; } 
        }

        private void btn_setting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The combo and this control share one list, which the list dialog and GetUserVariableList
        /// also use.
        /// </summary>
        public void SetUserVariable(List<UserStructer> userVariables)
        {
            var_Variable.SetUserVariableList(userVariables);
            userVariableList = userVariables;
        }

        public List<string> GetGroupList
        {
            get
            {
                return groupList;
            }
        }

        public List<UserStructer> GetUserVariableList
        {
            get
            {
                return userVariableList;
            }
        }

        private void cbo_SetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            initSetVariableControl();
        }

        /// <summary>
        /// With no selection, the default Text item is selected. That raises SelectedIndexChanged
        /// again, and the second pass reaches the else branch and sets the panels.
        /// </summary>
        private void initSetVariableControl()
        {
            if (cbo_SetType.SelectedItem == null)
            {
                cbo_SetType.SelectedItem = StringEnum.GetStringValue(SetVariableType.Text);
            }
            else
            {
                // For example, Text shows the value panel and hides the line-feed panel, Clipboard
                // does the reverse, and any other source hides both.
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
        }

        /// <summary>
        /// Adds one display string per enum value, in the order Enum.GetValues returns them.
        /// </summary>
        private void InitComboBox()
        {
            foreach (var enumData in Enum.GetValues(typeof(SetVariableType)))
            {
                cbo_SetType.Items.Add(StringEnum.GetStringValue((Enum)enumData));
            }
        }

        private void btn_SystemVariable_Click(object sender, EventArgs e)
        {
        }

        private void btn_select_MouseHover(object sender, EventArgs e)
        {
            btn_select.Image = UserVariableControl.Properties.Resources.list_on;
        }

        private void btn_select_MouseLeave(object sender, EventArgs e)
        {
            btn_select.Image = UserVariableControl.Properties.Resources.list_off;
        }

        private void btn_setting_MouseHover(object sender, EventArgs e)
        {
            btn_setting.Image = UserVariableControl.Properties.Resources.setting_on;
        }

        private void btn_setting_MouseLeave(object sender, EventArgs e)
        {
            btn_setting.Image = UserVariableControl.Properties.Resources.setting_off;
        }

        /// <summary>
        /// Copies the argument directly into the remove-last-line-feed checkbox.
        /// </summary>
        public void SetCheckBox(bool includeLineFeed)
        {
            chk_RemoveLastLIneFeed.Checked = includeLineFeed;
        }

        /// <summary>
        /// Checking the box masks the value. Unchecking it also clears the text, so a value entered
        /// while masked is not left showing in plain text.
        /// </summary>
        private void chk_EncryptionValue_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_EncryptionValue.Checked == true)
            {
                txt_TextValue.UseSystemPasswordChar = true;
            }
            else
            {
                txt_TextValue.Text = "";
                txt_TextValue.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Maps an enum value to the text of its StringValue attribute, falling back to the value's
        /// name. For example, a member marked [StringValue("X")] returns "X", a member with no
        /// attribute returns its own name, and null returns null.
        /// </summary>
        internal static class StringEnum
        {
            public static string GetStringValue(Enum value)
            {
                // Get the type
                if (value == null)
                    return null;

                Type type = value.GetType();
                string output = null;

                StringValue[] stringValues =
                        type.GetField(value.ToString()).GetCustomAttributes(typeof(StringValue), false) as StringValue[];
                if (stringValues.Length > 0)
                {
                    output = stringValues[0].Value;
                }
                else
                {
                    output = value.ToString();
                }

                return output;
            }

            /// <summary>
            /// Only the first instance found on a member is used by GetStringValue.
            /// </summary>
            internal class StringValue : Attribute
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
    }
}
