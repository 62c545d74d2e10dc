/*
 * Manages a fixed pool of sixteen SetVariableControlPlusRow rows in pnl_Row, showing and hiding
 * them rather than creating or disposing controls. setSetVariableList fills free rows from
 * SetVariable entries, and getSetVariableList reads back only the visible ones. Closing a row just
 * hides it, and each visibility change recounts the rows to relabel and enable or disable the add
 * button. SetUserVariable should come before rows are added, because addRow hands the stored
 * userVariableList to each row it reveals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonComponent;
using Resource;

namespace UserVariableControl
{
    public partial class SetVariableControlPlus : UserControl
    {
        private List<UserStructer> userVariableList;


        public SetVariableControlPlus()
        {
            // InitializeComponent creates the sixteen rows and hooks their CloseRow,
            // rowVisibleChanged and encryptText events to this control's handlers, so it must run
            // before anything touches pnl_Row.
            InitializeComponent();
            Font = new System.Drawing.Font(Font.FontFamily, 9);
            btn_Add.Text = TextLib.AddItem;
        }

        public delegate string EncryptText(string phrase);
        public event EncryptText encryptText;

        public void initializeControl()
        {
            this.SuspendLayout();
            // Hides every row but leaves it in pnl_Row, so it can be reused by addRow.
            clearControlList();
            this.ResumeLayout();
            this.PerformLayout();
        }

        private void clearControlList()
        {
            if (pnl_Row.Controls.Count > 0)
            {
                for (int i = pnl_Row.Controls.Count - 1; i >= 0; i--)
                {
                    // The cast assumes pnl_Row holds only rows; any other child would throw here.
                    SetVariableControlPlusRow row = (SetVariableControlPlusRow)pnl_Row.Controls[i];
                    removeRow(row);
                }
            }
        }

        public void setSetVariableList(List<SetVariable> setVariableList)
        {
            this.SuspendLayout();
            
            // Rows already visible stay, so new entries are appended; call initializeControl first
            // to replace the list. Entries beyond the free rows get a null row and are skipped.
            foreach (SetVariable setVariable in setVariableList) {
                SetVariableControlPlusRow row = addRow();
                if (row != null)
                {
                    row.setSetVariable(setVariable);
                }
            }
            
            this.ResumeLayout();
            this.PerformLayout();
        }

        public List<SetVariable> getSetVariableList() {
            List<SetVariable> setVariableList = new List<SetVariable>();
            foreach (Control item in pnl_Row.Controls)
            {
                // Hidden rows are pooled slots, not data, so they are skipped.
                if (item is SetVariableControlPlusRow && item.Visible)
                {
                    SetVariableControlPlusRow row = item as SetVariableControlPlusRow;
                    setVariableList.Add(row.GetVariableInfo);
                }
            }
            return setVariableList;
        }
        
        /// <summary>
        /// Rows are reused, not created, so every earlier value is cleared before one is shown. If
        /// all sixteen are visible this returns null, disables the add button and the entry is
        /// dropped.
        /// </summary>
        private SetVariableControlPlusRow addRow()
        {
            // 안 보이는 ROW 를 찾아서 첫번 째 ROW 보여줘야 함
            SetVariableControlPlusRow row = getAvailableRow();
            // 다 차 있는 경우
            if (row == null)
            {
                btn_Add.Enabled = false;
                return null;
            }

            row.clearVariableComboBox();
            row.ClearCheckBox();
            row.ClearTextValue();
            row.ClearComboBox();
            row.setSetVariable(null);

            row.SetUserVariable(userVariableList);
            row.Visible = true;
            // SendToBack moves the row to the end of pnl_Row.Controls, so among the bottom-docked
            // rows it is laid out lowest, and getSetVariableList reads it last.
            row.SendToBack();
            return row;
        }

        private SetVariableControlPlusRow getAvailableRow()
        {
            foreach (SetVariableControlPlusRow item in pnl_Row.Controls)
            {
                if(!item.Visible)
                return item;
            }
            return null;
        }

        private void removeRow(SetVariableControlPlusRow row)
        {
            row.Visible = false;
        }

        private void rowVisibleChanged(SetVariableControlPlusRow row)
        {
            // For example, 5 visible of 16 gives "Add item (5 / 16)" with the button enabled; 16
            // of 16 disables it.
            int totalCount = pnl_Row.Controls.Count;
            int useCount = 0;
            foreach (object control in pnl_Row.Controls)
            {
                if (((SetVariableControlPlusRow)control).Visible)
                    useCount++;
            }
            btn_Add.Text = string.Format("{2} ({0} / {1})", useCount, totalCount, "Add item");
            if (useCount == totalCount) {
                btn_Add.Enabled = false;
            }
            else {
                btn_Add.Enabled = true;
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Relies on the button being disabled when all rows are visible, since addRow then
            // returns null.
            addRow().Focus();
            this.ResumeLayout();
            this.PerformLayout();
        }

        public void SetUserVariable(List<UserStructer> userVariableList)
        {
            // Kept so rows revealed later by addRow get the same list.
            this.userVariableList = userVariableList;
            foreach (Control control in pnl_Row.Controls)
            {
                if (control is SetVariableControlPlusRow)
                {
                    (control as SetVariableControlPlusRow).SetUserVariable(userVariableList);
                }
            }
        }


        private string encryptTextRow(string ph)
        {
            // Rows get their encrypted text from whichever handler is subscribed to encryptText.
            return encryptText(ph);
        }

      
    }
}
