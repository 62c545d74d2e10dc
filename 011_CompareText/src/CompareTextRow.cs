/*
 * One editable condition row made of an And/Or combo, a left variable combo, an operator combo, a
 * right variable combo and a button. The first row hides the And/Or combo and its "+" button
 * raises addRow. Every other row shows "×" and removes itself from its parent when clicked.
 * setInputData and getInputData copy values between the controls and a CompareTextValue, and two
 * size handlers keep the left and right value panels equal in width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UserVariableControl;

namespace CompareText
{
    public partial class CompareTextRow : UserControl
    {
        public delegate void AddRow();
        public event AddRow addRow;
        private bool _isFirstRow;
        public CompareTextRow()
        {
            InitializeComponent();
            this.cbo_RelationalOperator.Items.AddRange(new string[] { "And", "Or" });
            this.cbo_RelationalOperator.SelectedIndex = 0;
            // These strings are stored unchanged in logicalOperator, so a saved value is restored
            // only if it matches one of them exactly.
            this.cbo_LogicalOperator.Items.AddRange(new string[] { "==", "!=", ">", ">=", "<", "<=", "*=", "!*" });
            this.cbo_LogicalOperator.SelectedIndex = 0;
        }

        public void dispose(bool disposing)
        {
            this.Dispose(disposing);
        }

        public CompareTextRow(bool isFirstRow) : this()
        {
            _isFirstRow = isFirstRow;
            cbo_RelationalOperator.Visible = !isFirstRow;
            if (isFirstRow)
                btn_AddButton.Text = "+";
            else
                btn_AddButton.Text = "×";
        }

        private void pnl_Main_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width left after the button, And/Or and operator panels evenly. For
            // example, with pnl_Main 400 wide and those panels 31, 55 and 50 wide, each value
            // panel gets (400-31-55-50-2)/2 = 131.
            int width = (this.pnl_Main.Width - this.pnl_AddButton.Width - this.pnl_RelationalOperator.Width - this.pnl_LogicalOperator.Width - 2) / 2;

            pnl_ReftValue.Width = width;
            pnl_RightValue.Width = width;
        }

        public void SetUserVariableList(List<UserStructer> userVariableList)
        {
            this.cbo_LeftValue.SetUserVariableList(userVariableList);
            this.cbo_RightValue.SetUserVariableList(userVariableList);
        }

        public void setInputData(CompareTextValue value)
        {
            this.cbo_RelationalOperator.SelectedItem = value.relationalOperator;
            this.cbo_LogicalOperator.SelectedItem = value.logicalOperator;
            this.cbo_LeftValue.setSelectedData(value.leftValue);
            this.cbo_RightValue.setSelectedData(value.rightValue);
        }

        public CompareTextValue getInputData()
        {
            var value = new CompareTextValue();
            // On the first row the combo is hidden, so relationalOperator stays null there.
            if (cbo_RelationalOperator.Visible)
                value.relationalOperator = (string)this.cbo_RelationalOperator.SelectedItem;
            value.logicalOperator = (string)this.cbo_LogicalOperator.SelectedItem;
            value.leftValue = this.cbo_LeftValue.getSelectedData();
            value.rightValue = this.cbo_RightValue.getSelectedData();
            return value;
        }

        private void btn_AddButton_Click(object sender, EventArgs e)
        {
            if (_isFirstRow)
            {
                // Raises the event only when a handler is attached, and CompareTextControl
                // attaches one only to the first row.
                if (this.addRow != null)
                {
                    this.addRow();
                }
            }
            else
            {
                this.Parent.Controls.Remove(this);
            }
        }

        private void cbo_RightValue_SizeChanged(object sender, EventArgs e)
        {
                // Uses the row's own width with no 2-pixel margin, then pins the button panel to
                // the right edge.
                int width = (this.Width- this.pnl_AddButton.Width - this.pnl_LogicalOperator.Width - this.pnl_RelationalOperator.Width) / 2;
                pnl_ReftValue.Width = width;
                pnl_RightValue.Width = width;
                this.pnl_AddButton.Location = new Point(this.Width - this.pnl_AddButton.Width, 0);
        }
    }
}
