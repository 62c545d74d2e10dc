/*
 * Edits a list of group names in a one-column grid, keeping groupList and the grid rows in step
 * and logging every accepted add, rename and delete in four public lists. Rows are loaded through
 * SetGroupList, and after OK the caller reads GetGroupList and the change lists. A name must be
 * non-blank, not already in groupList and not "Global"; rejected input leaves the list unchanged
 * and shows a note in lbl_message. Renames depend on CellBeginEdit storing the old value in
 * beforeString before CellEndEdit compares against it.
 */
using net.beltero.pc.scenarioeditorUtils;
using System.Collections.Generic;

namespace UserVariableControl
{
    public partial class GroupManagerForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Working copy of the names shown in the grid; each accepted add, rename or delete changes
        /// it together with the grid.
        /// </summary>
        private List<string> groupList = new List<string>();
        
        /// <summary>
        /// Reserved name: add and rename reject it with the same messages as a duplicate.
        /// </summary>
        private const string defaultGroupName = "Global";
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();        // VisualStudio2012DarkTheme

        #region 추가적인 내용들
        /// <summary>
        /// These lists are only appended to and never cleared, so a rename followed by a delete of
        /// the same group shows up in both logs.
        /// </summary>
        public List<string> GroupRemoveList = new List<string>();
        public List<string> GroupAddList = new List<string>();
        /// <summary>
        /// Old and new lists grow in pairs, so the same index in each gives the two sides of one
        /// rename.
        /// </summary>
        public List<string> GroupEditOldList = new List<string>();
        public List<string> GroupEditNewList = new List<string>();
        #endregion

        /// <summary>
        /// Value of the cell when editing began, written by CellBeginEdit and read by CellEndEdit.
        /// </summary>
        string beforeString = string.Empty;

        #region Initialize methods
        public GroupManagerForm()
        {
            InitializeComponent();
            InitControl();
            SsSkin.setStyle(this, null);
            SetLocaleText();
            this.btn_Add.Image = ImageUtilities.resizeImage(Properties.Resources.icon_add, new System.Drawing.Size(18, 18));
        }

        ~GroupManagerForm()
        {
            groupList = null;
            GroupRemoveList = null;
            GroupAddList = null;
            GroupEditOldList = null;
            GroupEditNewList = null;
        }
        
        private void SetLocaleText()
        {
            Text = Resource.TextLib.GroupManager;
        }
        #endregion

        #region Properties
        public List<string> GetGroupList
        {
            get
            {
                return groupList;
            }
        }

        /// <summary>
        /// Works on a copy of the caller's list, so Cancel leaves it as it was; after OK the caller
        /// reads the result from GetGroupList. Rows are appended to any already in the grid.
        /// </summary>
        public List<string> SetGroupList
        {
            set
            {
                groupList = new List<string>(value);
                groupList.ForEach((s) =>
                {
                    gridview_group.Rows.Add(new[] { s });                   
                });

                gridview_group.Update();
            }
        }

        public void InitControl()
        {
            txt_GroupName.NullText = "Please Input Name";
            gridview_group.AllowDragToGroup = false;
            // Handlers are hooked once here; the single text column is added below, and the
            // handlers read names from Cells[0].
            gridview_group.UserDeletingRow += Gridview_group_UserDeletingRow;
            gridview_group.AllowColumnResize = false;
            gridview_group.AllowCellContextMenu = false;
            gridview_group.AllowAddNewRow = false;
            gridview_group.CellEndEdit += Gridview_group_CellEndEdit;
            gridview_group.CellBeginEdit += Gridview_group_CellBeginEdit;
            
            Telerik.WinControls.UI.GridViewTextBoxColumn conGroupName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            conGroupName.HeaderText = Resource.TextLib.GroupName;
            conGroupName.Name = "col_GroupName";
            conGroupName.Width = 260;
            conGroupName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gridview_group.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { conGroupName });

        }
        #endregion

        private void Gridview_group_CellBeginEdit(object sender, Telerik.WinControls.UI.GridViewCellCancelEventArgs e)
        {
            // Captures the name before editing so CellEndEdit can compare against it and revert to
            // it.
            beforeString = e.Row.Cells[0].Value.ToString();
        }

        private void Gridview_group_CellEndEdit(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // The edited text is trimmed; an empty cell stays null.
            string inputString = e.Row.Cells[0].Value == null ? null : e.Row.Cells[0].Value.ToString().Trim();

            // Example: " A " typed over "A" trims to "A", matches, and the cell is reset to "A"
            // with nothing logged.
            if (beforeString.Equals(inputString))   // 변경점이 없으면 넘어가자.
            {
                e.Row.Cells[0].Value = beforeString;
                return;
            }

            if (string.IsNullOrWhiteSpace(inputString))   // 빈 문자면 리롤하자.
            {
                e.Row.Cells[0].Value = beforeString;
                return;
            }

            // An accepted rename removes the old name and appends the new one, so ["A","B"] with A
            // renamed to C becomes ["B","C"].
            if (!groupList.Contains(inputString) && defaultGroupName != inputString)
            {
                groupList.Remove(beforeString);
                groupList.Add(inputString);
                e.Row.Cells[0].Value = inputString;
                SetNotifyMessage(beforeString + " to " + inputString + " has been changed.");

                GroupEditOldList.Add(beforeString);
                GroupEditNewList.Add(inputString);
                return;
            }

            // Reached for a name already in the list or for "Global"; the cell goes back to its
            // old value.
            SetNotifyMessage("This name already exists.");
            e.Row.Cells[0].Value = beforeString;
            return;
        }

        private void Gridview_group_UserDeletingRow(object sender, Telerik.WinControls.UI.GridViewRowCancelEventArgs e)
        {
            // Only the first of the rows being deleted is read, and the deletion goes ahead even
            // when the name is not in groupList.
            string data = e.Rows[0].Cells[0].Value.ToString();
            if (groupList.Contains(data))
            {
                groupList.Remove(data);
                SetNotifyMessage("\"" + data + "\" Has been deleted.");

                GroupRemoveList.Add(data);
            }
        }

        private void SetNotifyMessage(string text)
        {
            lbl_message.Text = text;
        }

        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txt_GroupName.Text))
                return;

            // The text is used as typed, so "A " and "A" count as different names here.
            string inputString = txt_GroupName.Text;

            if (!groupList.Contains(inputString) && defaultGroupName != inputString)
            {
                groupList.Add(inputString);
                gridview_group.Rows.Add(new[] { inputString });
                // The box is cleared only on success; a rejected name stays in it for correction.
                txt_GroupName.Text = "";

                SetNotifyMessage("\"" + inputString + "\" Has been added.");

                GroupAddList.Add(inputString);
            }
            else
            {
                SetNotifyMessage("Duplicated name. Please use a different name.");
            }
        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes without setting DialogResult to OK; the caller's own list was copied in
            // SetGroupList, so it is untouched.
            Close();
        }

        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btn_Add_MouseHover(object sender, System.EventArgs e)
        {
            this.btn_Add.Image = Properties.Resources.add_on_22;
        }

        private void btn_Add_MouseLeave(object sender, System.EventArgs e)
        {
            this.btn_Add.Image = Properties.Resources.add_off_22;
        }

        private void txt_GroupName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the name box runs the add button with the same checks.
            if(e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btn_Add.PerformClick();
            }
        }
    }
}
