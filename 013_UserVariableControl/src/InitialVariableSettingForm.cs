/*
 * Shows the initial variables in an editable grid, lets the user add rows and writes the list back
 * on Save. The constructor loads the list through InitialVariableUtil and binds it to the grid;
 * once binding finishes, the grid relabels, hides and groups columns. New rows get a group and a
 * free variable name filled in, and Save hands the same bound list to
 * InitialVariableUtil.saveVariablesToFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Resource;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace UserVariableControl
{
    public partial class InitialVariableSettingForm : Form
    {
        /// <summary>
        /// Same list object the grid is bound to, searched for free names and written out on Save.
        /// </summary>
        private List<UserStructer> variableList;

        public InitialVariableSettingForm()
        {
            InitializeComponent();
            variableList = InitialVariableUtil.getInitVariableList();
            variableGridView.DataSource = variableList;
            variableGridView.BestFitColumns();
        }

        private void variableGridView_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // Column keys here must match the bound property names, since columns are looked up by
            // name.
            variableGridView.Columns["IsArray"].HeaderText = "Array";
            variableGridView.Columns["varFormattedText"].HeaderText = "UseCase";
            variableGridView.Columns["varFormattedText"].ReadOnly = true;
            variableGridView.Columns["InitialValue"].IsVisible = true;
            variableGridView.Columns["IsNotEditable"].IsVisible = false;
            variableGridView.Columns["VariableText"].IsVisible = false;
            variableGridView.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // Grouping on GroupName puts the rows under one header per group.
            GroupDescriptor groupDescriptor1 = new GroupDescriptor();
            groupDescriptor1.GroupNames.AddRange(new SortDescriptor[] { new SortDescriptor()
            {
                PropertyName = "GroupName"
            } });
            variableGridView.MasterTemplate.GroupDescriptors.AddRange(new GroupDescriptor[] { groupDescriptor1 });
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Close runs only after a successful write; on failure the message is shown and
                // the form stays open with its edits.
                InitialVariableUtil.saveVariablesToFile(variableList);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, TextLib.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void variableGridView_DefaultValuesNeeded(object sender, GridViewRowEventArgs e)
        {
            // A new row gets the fixed group "group" and the first free "variableN" name;
            // AddWithDefaultValues is set only when the args are the DefaultValuesNeededEventArgs
            // subtype.
            e.Row.Cells["GroupName"].Value = "group";
            e.Row.Cells["VariableName"].Value = getDefaultVariableName();
            DefaultValuesNeededEventArgs ex = e as DefaultValuesNeededEventArgs;
            if (ex == null)
                return;
            ex.AddWithDefaultValues = true;
        }

        private string getDefaultVariableName()
        {
            // Only names are compared, across all groups. Example: with variable1 and variable3
            // present, variable1 matches so num becomes 2, and variable2 is free, so variable2 is
            // returned.
            string variableName = "variable";
            int num = 1;
            if (variableList == null || variableList.Count == 0)
                return variableName + num;
            while (true)
            {
                string x = variableName + num;
                if (variableList.Find(x1 => x1.VariableName == x) != null)
                    ++num;
                else
                    break;
            }
            return variableName + num;
        }
    }
}
