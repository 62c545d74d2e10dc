/*
 * A modal dialog for editing a list of user variables in a grid, one row per variable. The caller
 * fills the grid with SetVariableList and shows the form. Save or Cancel sets the DialogResult and
 * closes the form, after which the caller reads GetVariableList and GetCurrentSelectName. Three
 * grid event handlers keep names apart: a duplicate name that is pasted or entered in a new row
 * gets a tick-count suffix, and a row change to a duplicate value is cancelled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using CommonComponent;

namespace ScenarioEditorControls
{
    /// <summary>
    /// User variable管理画面
    /// </summary>
    public class UserVariableManagerForm : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private SSComboBox comboBox1;
        private Telerik.WinControls.UI.RadGridView grid_VariableList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        public UserVariableManagerForm()
        {
            // InitGridView must come second because the grid it configures is created inside
            // InitializeComponent.
            InitializeComponent();
            InitGridView();
        }

        /// <summary>
        /// 保存データ取得
        /// </summary>
        /// <returns></returns>
        public List<UserVariableInfo> GetVariableList()
        {
            List<UserVariableInfo> result = new List<UserVariableInfo>();
            foreach (GridViewRowInfo row in grid_VariableList.Rows)
            {
                // Each row yields a new info object in grid order, and groupName is left unset.
                UserVariableInfo info = new UserVariableInfo();
                // Name and memo must be strings or null; an array flag never set (a row the user
                // added) reads as false. The Reference column is never read back.
                info.VariableName = (string)row.Cells["col_Name"].Value;
                info.IsArray = row.Cells["col_IsArray"].Value as bool? ?? false;
                info.memo = (string)row.Cells["col_Memo"].Value;
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 変数データ表示
        /// </summary>
        /// <param name="result"></param>
        /// <param name="index"></param>
        public void SetVariableList(List<UserVariableInfo> result, int index)
        {
            foreach (UserVariableInfo info in result)
            {
                // Values go in by position, so this order must match the column order set in
                // InitGridView: Name, IsArray, Reference (left blank), Memo. Existing rows are
                // kept, so a second call adds rows after them.
                grid_VariableList.Rows.Add(new object[]
                   {
                        info.VariableName,
                        info.IsArray,
                        "",
                        info.memo
                   });
            }

            // A negative index leaves the current row unchanged. Otherwise the index must be below
            // the row count.
            if (index >= 0)
            {
                grid_VariableList.CurrentRow = grid_VariableList.Rows[index];
            }
        }

        /// <summary>
        /// Grid初期化
        /// </summary>
        private void InitGridView()
        {
            // The first argument is the column name that the cell lookups elsewhere use as a key,
            // and the second is the header text.
            grid_VariableList.Columns.Add("col_Name", "Name");

            // 配列
            GridViewCheckBoxColumn col_IsArray = new GridViewCheckBoxColumn("IsArray");
            // Cell lookups use this name, so it must stay "col_IsArray".
            col_IsArray.Name = "col_IsArray";
            grid_VariableList.Columns.Add(col_IsArray);

            grid_VariableList.Columns.Add("col_Reference", "Reference");
            grid_VariableList.Columns.Add("col_Memo", "Memo");

            // グルーピングを禁止する。
            grid_VariableList.EnableGrouping = false;

            // 行追加イベント
            grid_VariableList.UserAddedRow += Grid_VariableList_UserAddedRow;
            grid_VariableList.RowsChanging += Grid_VariableList_RowsChanging;
            grid_VariableList.PastingCellClipboardContent += Grid_VariableList_PastingCellClipboardContent;
        }

        /// <summary>
        /// CTRL+Vで値をコピーした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_VariableList_PastingCellClipboardContent(object sender, GridViewCellValueEventArgs e)
        {
            foreach (GridViewRowInfo row in grid_VariableList.Rows)
            {
                // Skip the row being pasted into so it does not match itself. Only a name pasted
                // into the name column is checked; the grid stores e.Value after this handler.
                if (row.Index != e.RowIndex && e.Column.Name == "col_Name")
                {
                    // Example: pasting "x" while another row holds "x" stores "x_" plus the
                    // current tick count, such as "x_123". The suffixed value is not checked
                    // again.
                    if ((string)row.Cells["col_Name"].Value == e.Value as string)
                    {
                        MessageBox.Show("Duplicate name. The name is automatically changed.");
                        e.Value = e.Value + "_" + System.DateTime.Now.Ticks;
                    }
                }
            }
        }

        /// <summary>
        /// Setting e.Cancel to true here stops the row collection change before it is applied.
        /// </summary>
        private void Grid_VariableList_RowsChanging(object sender, GridViewCollectionChangingEventArgs e)
        {
            // The check runs only when the changed item is a data row; otherwise the change passes
            // unchecked.
            var row = e.NewItems[0] as GridViewDataRowInfo;

            if (row == null)
            {
                return;
            }

            foreach (GridViewRowInfo r in grid_VariableList.Rows)
            {
                if (r.Index != row.Index)
                {
                    Console.WriteLine("{0}", e.NewValue);
                    Console.WriteLine("{0}", e.OldValue);

                    // object.Equals works on the boxed cell values, so two null names count as
                    // equal and trigger the cancel.
                    if (object.Equals(r.Cells["col_Name"].Value, e.NewValue))
                    {
                        MessageBox.Show("Duplicate name. Cancel the change.");
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The new row is already in Rows when this runs, which is why it is excluded by reference.
        /// </summary>
        private void Grid_VariableList_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            foreach (GridViewRowInfo row in grid_VariableList.Rows)
            {
                if (!row.Equals(e.Row))
                {
                    if ((string)row.Cells["col_Name"].Value == (string)e.Row.Cells["col_Name"].Value)
                    {
                        MessageBox.Show("Duplicate name. The name is automatically changed.");
                        // The suffix uses the tick count of the moment. The row is then made
                        // current so that the renamed entry is selected.
                        e.Row.Cells["col_Name"].Value = e.Row.Cells["col_Name"].Value + "_" + System.DateTime.Now.Ticks;
                        grid_VariableList.CurrentRow = e.Row;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no row is current. A current row whose name cell is empty
        /// returns null.
        /// </summary>
        public string GetCurrentSelectName()
        {
            if (grid_VariableList.CurrentRow == null) { return ""; }

            return (string)grid_VariableList.CurrentRow.Cells["col_Name"].Value;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult gives ShowDialog its return value for the caller.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit dispose, and only when the
            // container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and EndInit calls wrap the grid setup so that its template is configured
        /// as a batch before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition tableViewDefinition3 = new TableViewDefinition();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new CommonComponent.SSComboBox();
            this.grid_VariableList = new Telerik.WinControls.UI.RadGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid_VariableList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_VariableList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "GroupName";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(103, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // grid_VariableList
            // 
            this.grid_VariableList.Location = new System.Drawing.Point(12, 46);
            // 
            // 
            // 
            this.grid_VariableList.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.grid_VariableList.Name = "grid_VariableList";
            this.grid_VariableList.Size = new System.Drawing.Size(268, 495);
            this.grid_VariableList.TabIndex = 2;
            this.grid_VariableList.Text = "radGridView1";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(288, 518);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(369, 518);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UserVariableManagerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(456, 553);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grid_VariableList);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "UserVariableManagerForm";
            this.Text = "User Variable Manager";
            ((System.ComponentModel.ISupportInitialize)(this.grid_VariableList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_VariableList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// A plain data holder passed in and out of the form. The form reads and writes VariableName,
    /// IsArray and memo, but not groupName.
    /// </summary>
    public class UserVariableInfo
    {
        public string VariableName = "";
        public string groupName;
        public bool IsArray = false;
        public string memo;
    }
}
