using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace net.jalbevio.forms
{
    /// <summary>
    /// One row of UserInputForm: the variable's label, its value (a text box, or a combo box of the
    /// choices in valueList) and a clear button that puts the default value back and marks the
    /// stored value for removal.
    /// </summary>
    public class VariableRow : UserControl
    {
        private Label lbl_name = new Label();
        private Control txt_value;
        private Button btn_clear = new Button();
        private string defaultValue;

        public string VariableName { get; private set; }

        public string VariableValue { get { return txt_value.Text; } }

        /// <summary>
        /// True once the clear button was used.
        /// </summary>
        public bool bClearButtonUse { get; private set; }

        public VariableRow(string variableName, string defaultValue, string description, string labelText, List<string> valueList)
        {
            this.VariableName = variableName;
            this.defaultValue = defaultValue ?? "";

            if (valueList != null && valueList.Count > 0)
            {
                ComboBox cb = new ComboBox();
                cb.Items.AddRange(valueList.ToArray());
                txt_value = cb;
            }
            else
            {
                txt_value = new TextBox();
            }
            txt_value.Text = this.defaultValue;

            Dock = DockStyle.Top;
            Height = 56;
            lbl_name.Text = labelText;
            lbl_name.ForeColor = Color.FromArgb(74, 74, 74);
            lbl_name.SetBounds(10, 4, 400, 18);
            txt_value.SetBounds(10, 26, 340, 22);
            btn_clear.Text = "Clear";
            btn_clear.SetBounds(356, 25, 60, 24);
            btn_clear.Enabled = false;
            btn_clear.Click += btn_clear_Click;
            Controls.AddRange(new Control[] { lbl_name, txt_value, btn_clear });

            CommonFunction commonFunc = new CommonFunction();
            commonFunc.SetToolTip(lbl_name, string.IsNullOrWhiteSpace(description) ? labelText : description);
        }

        /// <summary>
        /// A stored value other than the default can be cleared; a combo box gets it as a choice.
        /// </summary>
        public void CheckDefaultValue(string value)
        {
            btn_clear.Enabled = value != defaultValue;
            ComboBox cb = txt_value as ComboBox;
            if (cb != null && !cb.Items.Contains(value))
            {
                cb.Items.Add(value);
            }
        }

        public void SetValueText(string value)
        {
            txt_value.Text = value;
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            bClearButtonUse = true;
            txt_value.Text = defaultValue;
            btn_clear.Enabled = false;
        }
    }
}
