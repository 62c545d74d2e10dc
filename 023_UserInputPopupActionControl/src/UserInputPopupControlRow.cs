using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonComponent;
using UserVariableControl;

namespace UserInputPopupActionControl {
    public delegate void CloseRowEventHandler(UserInputPopupControlRow row);

    /// <summary>
    /// One requested value of the prompt, laid out under the header of UserInputPopupControl:
    /// variable name | use case "{{group.name}}", message shown in the popup | description, then the
    /// default value and, when UseSelector is checked, the array variable whose values are offered.
    /// </summary>
    public class UserInputPopupControlRow : UserControl {
        public event CloseRowEventHandler CloseRow;

        private string groupName;
        private readonly SSTextBox txt_VariableName = new SSTextBox();
        private readonly Label lbl_UseCase = new Label();
        private readonly SSTextBox txt_Message = new SSTextBox();
        private readonly SSTextBox txt_Description = new SSTextBox();
        private readonly SSTextBox txt_DefaultValue = new SSTextBox();
        private readonly SSCheckBox chk_UseSelector = new SSCheckBox();
        private readonly VariableComboBox cbo_SelectorVariable = new VariableComboBox();
        private readonly SSButton btn_Close = new SSButton();

        public UserInputPopupControlRow(string groupName) {
            this.groupName = groupName;
            Size = new Size(332, 90);
            place(txt_VariableName, 4, 3, 125);
            place(lbl_UseCase, 135, 3, 183);
            place(txt_Message, 4, 32, 125);
            place(txt_Description, 135, 32, 183);
            place(txt_DefaultValue, 4, 61, 125);
            place(chk_UseSelector, 135, 61, 55);
            place(cbo_SelectorVariable, 192, 61, 126);
            place(btn_Close, 319, 3, 13);
            lbl_UseCase.TextAlign = ContentAlignment.MiddleLeft;
            btn_Close.Text = "×";
            cbo_SelectorVariable.HowToUseVariables = VariableComboBox.ComboBoxType.DropdownList;
            cbo_SelectorVariable.WhatToShowList = VariableComboBox.ShowListType.Variable;
            cbo_SelectorVariable.Enabled = false;
            txt_VariableName.TextChanged += (s, e) => updateUseCase(this.groupName);
            chk_UseSelector.CheckedChanged += (s, e) => cbo_SelectorVariable.Enabled = chk_UseSelector.Checked;
            btn_Close.Click += (s, e) => CloseRow?.Invoke(this);
            SetLocaleText();
        }

        private void place(Control control, int x, int y, int width) {
            control.Location = new Point(x, y);
            control.Width = width;
            Controls.Add(control);
        }

        public void SetLocaleText() {
            chk_UseSelector.Text = "List";
        }

        public void SetUserVariableList(List<UserStructer> userVariableList) {
            cbo_SelectorVariable.SetUserVariableList(userVariableList);
        }

        public string VariableName { get { return txt_VariableName.Text; } set { txt_VariableName.Text = value; } }
        public string Message { get { return txt_Message.Text; } set { txt_Message.Text = value; } }
        public string Description { get { return txt_Description.Text; } set { txt_Description.Text = value; } }
        public string DefaultValue { get { return txt_DefaultValue.Text; } set { txt_DefaultValue.Text = value; } }
        public bool UseSelector { get { return chk_UseSelector.Checked; } set { chk_UseSelector.Checked = value; } }
        public UserStructer SelectedVariable { get { return cbo_SelectorVariable.getSelectedData(); } set { cbo_SelectorVariable.setSelectedData(value); } }

        /// <summary>
        /// Shows where the value lands: "{{group.name}}", or nothing while the name is empty.
        /// </summary>
        public void updateUseCase(string groupName) {
            this.groupName = groupName;
            lbl_UseCase.Text = string.IsNullOrEmpty(VariableName) ? "" : "{{" + groupName + "." + VariableName + "}}";
        }

        /// <summary>
        /// As UserInputPopupControl does for its group name: empty text (or the watermark) shows
        /// the watermark, other text is kept with the box out of watermark state.
        /// </summary>
        public void setWatermarkAutomatically() {
            foreach (SSTextBox box in new[] { txt_VariableName, txt_Message, txt_Description, txt_DefaultValue }) {
                if (string.IsNullOrEmpty(box.Text) || box.Text == box.Watermark) {
                    box.setWatermarkState(true);
                } else {
                    string tmpText = box.Text;
                    box.Text = box.Watermark;
                    box.setWatermarkState(false);
                    box.Text = tmpText;
                }
            }
        }
    }
}
