/*
 * A dialog for managing user variables that are sorted into named groups. It keeps three stores in
 * step: groupMap, which maps each group to a table of its variable names and is used for duplicate
 * checks; variableList, which holds one UserStructer record per variable; and the rows of the
 * grid. The caller builds the form with an in-use callback, then calls SetInitGroupList before
 * SetInitVariable, because variables whose group is not yet in groupMap are skipped. Adding,
 * editing a cell, deleting a row and the group manager dialog each update all three stores
 * straight away, and OK or Cancel only sets DialogResult and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using net.beltero.pc.scenarioeditorUtils;
using Telerik.WinControls.UI;
using System.Linq;

namespace UserVariableControl
{
    public partial class UserVariableForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Returns true when the named variable is referenced elsewhere. When it does, the edit and
        /// delete handlers cancel the action and show a warning. A null delegate turns the check
        /// off.
        /// </summary>
        public delegate bool CheckUsingVariable(string groupName, string variableName);
        public CheckUsingVariable checkUsingVariable;
        
        /// <summary>
        /// Each value is a boxed Dictionary&lt;string, object&gt; that is cast back at every use.
        /// The inner tables act only as name sets, since every value stored in them is an empty
        /// string.
        /// </summary>
        public Dictionary<string, object> groupMap = new Dictionary<string, object>(); //GroupName : Dictionary<VariableName, Value>    
        public Dictionary<string, object> variableMap = new Dictionary<string, object>();  //VariableName : Value
        /// <summary>
        /// Records are looked up by matching all three fields (see GetRowInfo) and are changed in
        /// place, so callers holding the same objects see each edit.
        /// </summary>
        public List<UserStructer> variableList = new List<UserStructer>();  //Variable 리스트
        /// <summary>
        /// Holds the group names in order; the combo box is rebuilt from it after the group manager
        /// dialog closes.
        /// </summary>
        public List<string> groupNameList = new List<string>();

        /// <summary>
        /// A single reused snapshot of the row being edited. CellBeginEdit fills it and CellEndEdit
        /// compares against it or restores from it.
        /// </summary>
        private UserStructer beforeRowInfo = new UserStructer();

        Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
        /// <summary>
        /// Order matters here. The controls must exist before InitGroupComboBox empties the combo
        /// box and groupMap, and InitControl binds the grid's group column to the combo box's
        /// items.
        /// </summary>
        public UserVariableForm(CheckUsingVariable checkUsingVariable)
        {
            InitializeComponent();

            InitGroupComboBox(new string[] { });

            InitControl();

            SsSkin.setStyle(this, new SsSkinOption { isNotMainForm = true });

            this.SetLocaleText();

            this.txt_variableName.NullText = Resource.TextLib.InputVariableName;

            this.checkUsingVariable = checkUsingVariable;

            // The designer's icons are replaced with 18x18 copies so they fit inside the 22x22
            // buttons.
            this.btn_AddVariable.Image = ImageUtilities.resizeImage(UserVariableControl.Properties.Resources.icon_add, new Size(18, 18));
            this.btn_GroupManager.Image = ImageUtilities.resizeImage(UserVariableControl.Properties.Resources.icon_setting, new Size(18, 18));
        }
        ~UserVariableForm()
        {
            this.groupNameList.Clear();
        }
        private void SetLocaleText()
        {
            this.lbl_GroupName.Text = Resource.TextLib.GroupName;
            this.lbl_VariableName.Text = Resource.TextLib.VariableName;
            this.groupBox_variableList.Text = Resource.TextLib.VariableList;
            this.check_isArray.Text = Resource.TextLib.Array;
        }

        /// <summary>
        /// Swaps in the caller's list object without touching the combo box or groupMap. The group
        /// dialog later clears and refills this same object, so the caller's list changes with it.
        /// </summary>
        public List<string> SetGroupList
        {
            set
            {
                this.groupNameList = value;
            }
        }

        /// <summary>
        /// A group is added to the combo box, groupNameList and groupMap only if the combo box does
        /// not already hold it, so repeated names in the input are skipped.
        /// </summary>
        public void SetInitGroupList(List<string> groups)
        {
            foreach(string groupname in groups)
            {
                if (!combo_groupName.Items.Contains(groupname))
                {
                    combo_groupName.Items.Add(groupname);
                    groupNameList.Add(groupname);
                    if (!groupMap.ContainsKey(groupname))
                    {
                        groupMap.Add(groupname, new Dictionary<string, object>());
                    }
                }
            }
        }

        /// <summary>
        /// Variables whose group is unknown are dropped without notice. A repeated name within one
        /// group makes Dictionary.Add throw before that record reaches the list or the grid. The
        /// parameter hides the field, which is reached through this.variableList.
        /// </summary>
        public void SetInitVariable(List<UserStructer> variableList)
        {
            foreach (UserStructer variable in variableList)
            {
                if(groupMap.ContainsKey(variable.GroupName))
                {
                    ((Dictionary<string, object>)groupMap[variable.GroupName]).Add(variable.VariableName, "");
                    this.variableList.Add(variable);
                    gridview_VariableList.Rows.Add(variable.GroupName, variable.VariableName, variable.IsArray);
                }
            }
        }
        

        /// <summary>
        /// The column order (group, name, array) must stay as it is, because every handler reads
        /// cells by index 0, 1 and 2. The group column takes the combo box's item collection as its
        /// DataSource, so its drop-down offers the current groups.
        /// </summary>
        private void InitControl()
        {
            var column0 = new GridViewComboBoxColumn();
            column0.HeaderText = Resource.TextLib.GroupName;
            column0.Name = "col_GroupName";
            column0.Width = 85;
            column0.TextAlignment = ContentAlignment.MiddleCenter;
            
            var column = new GridViewTextBoxColumn();
            column.HeaderText = Resource.TextLib.VariableName;
            column.Name = "col_VariableName";
            column.Width = 105;
            column.TextAlignment = ContentAlignment.MiddleCenter;
            column.SortOrder = Telerik.WinControls.UI.RadSortOrder.None;

            var column1 = new GridViewCheckBoxColumn();
            column1.HeaderText = Resource.TextLib.IsArray;
            column1.Name = "col_IsArray";
            column1.Width = 70;
            column1.SortOrder = Telerik.WinControls.UI.RadSortOrder.None;

            this.gridview_VariableList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { column0, column, column1 });

            column0.DataSource = this.combo_groupName.Items;

            this.gridview_VariableList.Update();

            this.gridview_VariableList.ShowGroupedColumns = true;
            
            
        }

        private void GetVariableData()
        {
            GridViewRowInfo rowInfo = gridview_VariableList.Rows.AddNew();
            rowInfo.Cells["col_Name"].Value = "123";
            rowInfo.Cells["col_IsArray"].Value = "456";

        }

        /// <summary>
        /// A name that is empty or only whitespace is ignored. If the combo box text is not a known
        /// group, or the name is already in that group's table, nothing happens and no message is
        /// shown. Unlike grid edits, the name is not trimmed here.
        /// </summary>
        private void btn_AddVariable_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txt_variableName.Text))
            {
                return;
            }

            string groupName = this.combo_groupName.Text;
            string variableName = this.txt_variableName.Text;
            if (groupMap.ContainsKey(groupName))
            {
                Dictionary<string, object> table = (Dictionary<string, object>)groupMap[groupName];
                if (!table.ContainsKey(variableName))
                {
                    UserStructer user = new UserStructer();
                    user.GroupName = this.combo_groupName.Text;
                    user.IsArray = this.check_isArray.Checked;
                    user.VariableName = this.txt_variableName.Text;
                    variableList.Add(user);
                    table.Add(variableName, "");
                    this.gridview_VariableList.Rows.Add(this.combo_groupName.Text, this.txt_variableName.Text, this.check_isArray.Checked);
                    this.txt_variableName.Text = "";
                    this.check_isArray.Checked = false;
                    this.gridview_VariableList.ClearSelection();
                    this.gridview_VariableList.CurrentRow = null;
                    this.gridview_VariableList.Update();
                }
            }
        }

        private void btn_GroupManager_Click(object sender, EventArgs e)
        {
            using (GroupManagerForm form = new GroupManagerForm())
            {
                form.SetGroupList = this.groupNameList;
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Read before the dialog opens, because the combo box is cleared afterwards and
                // the selection would otherwise be lost.
                string selectedItem = (string)this.combo_groupName.SelectedItem;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.groupNameList.Clear();
                    this.groupNameList.AddRange(form.GetGroupList);
                    this.combo_groupName.Items.Clear();
                    // Renames are replayed in order and take their variables along; groupMap then keeps
                    // exactly the groups the dialog left in groupNameList.
                    for (int i = 0; i < form.GroupEditOldList.Count; i++)
                        RenameGroup(form.GroupEditOldList[i], form.GroupEditNewList[i]);
                    // Example: groups A and B, and the dialog renames B to C and deletes A. After
                    // the rename loop groupMap holds A and C; A is then removed because
                    // groupNameList is [C], and no key is added because C already exists.
                    groupMap.Keys.Where(s => !groupNameList.Contains(s)).ToList().ForEach(s => {
                        groupMap.Remove(s);
                    });
                    groupNameList.Where(s => !groupMap.ContainsKey(s)).ToList().ForEach(s =>
                    {
                        groupMap.Add(s, new Dictionary<string, object>());
                    });
                    // The combo box is refilled in list order and the grid column is bound to its
                    // items again, so the cell drop-downs match the new groups.
                    groupNameList.ForEach(s =>
                    {
                        this.combo_groupName.Items.Add(s);
                    });
                    ((GridViewComboBoxColumn)(this.gridview_VariableList.Columns["col_GroupName"])).DataSource = this.combo_groupName.Items;
                    this.gridview_VariableList.Update();
                    
                    // Restores the earlier choice if that group survived; otherwise selects the
                    // first group, or nothing when no groups remain.
                    if(selectedItem!=null && this.combo_groupName.Items.Contains(selectedItem))
                    {
                        this.combo_groupName.SelectedItem = selectedItem;
                    }
                    else if(this.combo_groupName.Items.Count>0)
                    {
                        this.combo_groupName.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the group's whole name table under the new key, so its variables go with it. The
        /// record fields and the grid cells in column 0 are then updated. An unknown oldName is
        /// ignored, and an existing newName key has its table overwritten.
        /// </summary>
        private void RenameGroup(string oldName, string newName)
        {
            if (!groupMap.ContainsKey(oldName))
                return;
            groupMap[newName] = groupMap[oldName];
            groupMap.Remove(oldName);
            variableList.FindAll(x => x.GroupName == oldName).ForEach(x => x.GroupName = newName);
            foreach (GridViewRowInfo row in gridview_VariableList.Rows)
                if ((string)row.Cells[0].Value == oldName)
                    row.Cells[0].Value = newName;
        }

        /// <summary>
        /// Starts the combo box and groupMap from the given names. A repeated name would make
        /// groupMap.Add throw.
        /// </summary>
        private void InitGroupComboBox(string[] groups)
        {
            this.combo_groupName.Items.Clear();
            this.groupMap.Clear();
            foreach (String g in groups)
            {
                this.combo_groupName.Items.Add(g);
                this.groupMap.Add(g, new Dictionary<string, object>());
            }
        }
        private void combo_groupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetItemText receives the selected index, so the logged text is the index number
            // rather than the group name.
            string selected = this.combo_groupName.GetItemText(this.combo_groupName.SelectedIndex);
            Console.WriteLine("devuser debug comboBox : {0}", selected);
            this.gridview_VariableList.ColumnChooserSortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
        }

        /// <summary>
        /// Changes the user made are already in groupMap and variableList, so Cancel does not undo
        /// them.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Fires for any cell in the row. Rows whose group cell is null are let through without a
        /// snapshot.
        /// </summary>
        private void gridview_VariableList_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            if(e.Row.Cells[0].Value == null)
            {
                return;
            }
            if (this.checkUsingVariable != null && this.checkUsingVariable(e.Row.Cells[0].Value.ToString(), e.Row.Cells[1].Value.ToString()))
            {
                MessageBox.Show(Resource.TextLib.UsingVariableDontEdit, Resource.TextLib.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            beforeRowInfo.GroupName = e.Row.Cells[0].Value.ToString();
            beforeRowInfo.VariableName = e.Row.Cells[1].Value.ToString();
            beforeRowInfo.IsArray = (bool)e.Row.Cells[2].Value;
        }

        /// <summary>
        /// The new row values are compared against the snapshot with UserStructer.Equals. A change
        /// to the array flag alone only updates the matching record, because groupMap is keyed by
        /// name only.
        /// </summary>
        private void gridview_VariableList_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (e.Row.Cells[0].Value == null)
            {
                return;
            }
            UserStructer newRowInfo = new UserStructer();
            newRowInfo.GroupName = e.Row.Cells[0].Value.ToString();
            // Names edited in the grid are trimmed, in the cell too. An emptied cell gives null,
            // which the duplicate check rejects.
            newRowInfo.VariableName = e.Row.Cells[1].Value == null?null:e.Row.Cells[1].Value.ToString().Trim();
            e.Row.Cells[1].Value = newRowInfo.VariableName;
            newRowInfo.IsArray = (bool)e.Row.Cells[2].Value;

            if(this.beforeRowInfo.Equals(newRowInfo))
                return;

            if (this.beforeRowInfo.IsArray != newRowInfo.IsArray)
            {
                UserStructer temp = this.variableList.Find(x => x.GroupName == this.beforeRowInfo.GroupName && x.VariableName == this.beforeRowInfo.VariableName && x.IsArray == this.beforeRowInfo.IsArray);
                if (temp != null)
                    temp.IsArray = newRowInfo.IsArray;
                return;
            }

            // Example: row (G1, "a", false) is renamed to "b" while G1 already holds "b".
            // IsNoDuplicateVariableName returns false, so all three cells are restored to G1, "a",
            // false.
            if (!this.variableList.Contains(newRowInfo))
            {

                if (IsNoDuplicateVariableName(newRowInfo.GroupName, newRowInfo.VariableName))
                {
                    ReplaceValue(this.beforeRowInfo, newRowInfo);
                }
                else
                {
                    e.Row.Cells[0].Value = this.beforeRowInfo.GroupName;
                    e.Row.Cells[1].Value = this.beforeRowInfo.VariableName;
                    e.Row.Cells[2].Value = this.beforeRowInfo.IsArray;
                }
            }
            
        }

        /// <summary>
        /// Returns true only when the group exists, the name is not blank, and the group's table
        /// does not yet hold the name. An unknown group always gives false.
        /// </summary>
        private bool IsNoDuplicateVariableName(string groupName, string variableName)
        {
            if (groupMap.ContainsKey(groupName))
            {
                Dictionary<string, object> table = (Dictionary<string, object>)groupMap[groupName];

                if (string.IsNullOrWhiteSpace(variableName))
                {
                    return false;
                }
                if (!table.ContainsKey(variableName))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Removing from the old group's table and adding to the new one also covers moving a
        /// variable between groups. Both groups must exist, and a record matching oldValue must be
        /// in variableList, because the lookup result is used without a null check.
        /// </summary>
        private void ReplaceValue(UserStructer oldValue,UserStructer newValue)
        {
            ((Dictionary<string, object>)groupMap[oldValue.GroupName]).Remove(oldValue.VariableName);
            ((Dictionary<string, object>)groupMap[newValue.GroupName]).Add(newValue.VariableName,"");
            UserStructer temp = GetRowInfo(oldValue);
            temp.GroupName = newValue.GroupName;
            temp.VariableName = newValue.VariableName;
            temp.IsArray = newValue.IsArray;
        }

        /// <summary>
        /// Returns the first record that matches all three fields, or null if none does.
        /// </summary>
        private UserStructer GetRowInfo(UserStructer value)
        {
            return this.variableList.Find(x => x.GroupName == value.GroupName && x.VariableName == value.VariableName && x.IsArray == value.IsArray);
        }

        /// <summary>
        /// Handles only the first row in e.Rows. If the event is not cancelled, the grid removes
        /// the row itself after the name has been dropped from the group's table and the record
        /// removed from variableList.
        /// </summary>
        private void gridview_VariableList_UserDeletingRow(object sender, GridViewRowCancelEventArgs e)
        {
            if (e.Rows[0].Cells[0].Value == null)
            {
                return;
            }
            if (this.checkUsingVariable != null && this.checkUsingVariable(e.Rows[0].Cells[0].Value.ToString(), e.Rows[0].Cells[1].Value.ToString()))
            {
                MessageBox.Show(Resource.TextLib.UsingVariableDontDelete, Resource.TextLib.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            UserStructer rowInfo = new UserStructer();
            rowInfo.GroupName = e.Rows[0].Cells[0].Value.ToString();
            rowInfo.VariableName = e.Rows[0].Cells[1].Value.ToString();
            rowInfo.IsArray = (bool)e.Rows[0].Cells[2].Value;
            ((Dictionary<string,object>)groupMap[rowInfo.GroupName]).Remove(rowInfo.VariableName);

            UserStructer temp = GetRowInfo(rowInfo);
            this.variableList.Remove(temp);
        }
        
        private void btn_AddVariable_MouseHover(object sender, EventArgs e)
        {
            btn_AddVariable.Image = UserVariableControl.Properties.Resources.add_on_22;
        }

        private void btn_AddVariable_MouseLeave(object sender, EventArgs e)
        {
            btn_AddVariable.Image = UserVariableControl.Properties.Resources.add_off_22;
        }

        /// <summary>
        /// Wired to both the name box and the array checkbox, so pressing Enter in either one adds
        /// the variable.
        /// </summary>
        private void txt_variableName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btn_AddVariable.PerformClick();
            }
        }
    }
}
