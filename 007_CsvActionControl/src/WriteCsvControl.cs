/*
 * Shows one removable row in which the caller supplies the variable list, then sets or reads the
 * chosen variable through the combo box, and the delete button takes the row out of its container.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;
using UserVariableControl;

namespace CsvActionControl
{
    public partial class WriteCsvControl : UserControl
    {
        public WriteCsvControl()
        {
            InitializeComponent();
        }

        public void SetUserVariableListToComboBox(List<UserStructer> userVariableList)
        {
            cbo_SelectVariable.SetUserVariableList(userVariableList);
        }

        public void setInputData(UserStructer us)
        {
            cbo_SelectVariable.setSelectedData(us);
        }

        public UserStructer getInputData()
        {
            return cbo_SelectVariable.getSelectedData();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Removing the row from its parent's Controls collection detaches it without disposing
            // it.
            this.Parent.Controls.Remove(this);
        }
    }
}
