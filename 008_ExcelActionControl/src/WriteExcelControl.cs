/*
 * A user control that edits one Excel write entry: the variable to write, its start cell and
 * whether data runs horizontally or vertically. setInputData loads an ExcelValueItem into the
 * controls, getInputData builds a new one from them, and isValidate lists the controls still
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using UserVariableControl;
using Telerik.WinControls.UI;

namespace ExcelActionControl {
    public partial class WriteExcelControl : UserControl {

        #region Initailize

        public WriteExcelControl() {
            InitializeComponent();
            SsSkin.setStyle(this, null);

            // New rows default to vertical, so one orientation is always chosen.
            this.rdo_col.IsChecked = true;
        }

        public void dispose(bool disposing) {
            this.Dispose(disposing);
        }

        public void SetUserVariableListToComboBox(List<UserStructer> userVariableList) {
            this.cbo_SelectVariable.SetUserVariableList(userVariableList);  
        }

        public void setInputData(ExcelValueItem item) {
            this.cbo_SelectVariable.setSelectedData(item.variable);
            this.txt_StartCellPosition.Text = item.cellRange;
            // A dataDirection other than "row" or "col" leaves both buttons unchecked.
            this.rdo_row.IsChecked = item.dataDirection == @"row";
            this.rdo_col.IsChecked = item.dataDirection == @"col";
        }

        #endregion

        #region OutputInputData

        public ExcelValueItem getInputData() {
            ExcelValueItem item = new ExcelValueItem();
            item.variable = this.cbo_SelectVariable.getSelectedData();
            item.cellRange = this.txt_StartCellPosition.Text;
            // Any state other than a checked vertical button, including both unchecked, yields
            // "row".
            item.dataDirection = this.rdo_col.CheckState == System.Windows.Forms.CheckState.Checked ? "col" : "row";
            return item;
        }

        #endregion

        #region Validate

        public List<Control> isValidate() {
            List<Control> resultList = new List<Control>();

            // Only emptiness is checked; text such as "B2" is not parsed here.
            if (string.IsNullOrEmpty(txt_StartCellPosition.Text))
                resultList.Add(this.txt_StartCellPosition);
            if (this.cbo_SelectVariable.getSelectedData() == null)
                resultList.Add(this.cbo_SelectVariable);

            return resultList;
        }
        #endregion

        #region Event

        // 削除ボタン
        private void btn_Delete_Click(object sender, EventArgs e) {
            // The control is only detached from its parent, not disposed.
            this.Parent.Controls.Remove(this);
        }
        #endregion


    }
}
