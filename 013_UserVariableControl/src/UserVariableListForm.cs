/*
 * Modal dialog that lists user variables in a three-column grid (group name, variable name, array
 * flag) and returns the one the user picks. The constructor builds the controls, adds the columns,
 * applies styling and, when bOnlySelect is true, preloads six Global date and time variables.
 * Callers then append rows with SetVariableList and may preselect one with SetSelectRow. Selecting
 * a row shows its {{Group.Variable}} text in the read-only box. OK copies that row into selectRow
 * and sets DialogResult.OK, while Cancel sets DialogResult.Cancel.
 */
using System;
using net.beltero.bsl.utils;
using System.Collections.Generic;
using System.Windows.Forms;
using UserVariableControl;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using net.beltero.pc.scenarioeditorUtils;


namespace UserVariableControl
{
    public class UserVariableListForm : RadForm
    {
        #region Components & Variables

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private RadGridView grid_variableList;
        private RadTextBox txt_select;
        private RadButton btn_OK;
        private RadButton btn_Cancel;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();

        /// <summary>
        /// Result read by the caller after the dialog closes. It is filled only by OK with a row
        /// selected; otherwise it keeps its earlier values, and a fresh instance has empty names.
        /// </summary>
        public UserStructer selectRow = new UserStructer();

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates the grid, InitControl then adds the columns,
        /// and only after that can SetDefaultVariable add rows that fill those three columns.
        /// </summary>
        public UserVariableListForm(bool bOnlySelect = false)
        {
            InitializeComponent();

            InitControl();

            SsSkin.setStyle(this);

            if (bOnlySelect == true)
            {
                SetDefaultVariable();
            }
        }

        #region Event handler methods

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // With no row selected, the form closes without setting OK, and selectRow is left
            // unchanged.
            if (this.grid_variableList.SelectedRows.Count > 0)
            {
                // Cell indexes 0, 1 and 2 follow the column order set in InitControl: group,
                // variable name, array flag. Reordering the columns would break this copy.
                this.selectRow.GroupName    = this.grid_variableList.SelectedRows[0].Cells[0].Value.ToString();
                this.selectRow.VariableName = this.grid_variableList.SelectedRows[0].Cells[1].Value.ToString();
                this.selectRow.IsArray      = (bool)this.grid_variableList.SelectedRows[0].Cells[2].Value;
                DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;          // form의 결고 리턴은 취소로 돌아온다.
            this.Close();
        }

        private void SetDefaultVariable()
        {
            // Six fixed names, each added under group "Global" as a non-array variable, e.g. a row
            // Global / year / false.
            string[] varList = new string[] { "year", "month", "day", "hour", "minute", "second" };

            foreach (string varName in varList)
            {
                UserStructer row = new UserStructer();

                row.GroupName = "Global";
                row.IsArray = false;
                row.VariableName = varName;

                // The object array must match the column order group, name, array flag.
                this.grid_variableList.Rows.Add(new object[] { row.GroupName, row.VariableName, row.IsArray });
            }
        }

        /// <summary>
        /// Appends rows after any rows already in the grid, including the Global defaults; it never
        /// clears the grid. A null list adds nothing.
        /// </summary>
        public void SetVariableList(List<UserStructer> variableList)
        {
            if (variableList == null)
                return;

            foreach (var value in variableList)
            {
                this.grid_variableList.Rows.Add(new object[] { value.GroupName, value.VariableName, value.IsArray });
            }
        }

        #endregion

        #region Helper methods

        private void InitControl()
        {

            GridViewTextBoxColumn gridColumnGroupName = new GridViewTextBoxColumn();
            gridColumnGroupName.HeaderText = "GroupName";
            gridColumnGroupName.Name = "col_GroupName";
            gridColumnGroupName.Width = 85;
            gridColumnGroupName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            GridViewTextBoxColumn gridColumnVarName = new GridViewTextBoxColumn();
            gridColumnVarName.HeaderText = "VariableName";
            gridColumnVarName.Name = "col_VariableName";
            gridColumnVarName.Width = 105;
            gridColumnVarName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            GridViewCheckBoxColumn gridColumnIsArray = new GridViewCheckBoxColumn();
            gridColumnIsArray.HeaderText = "IsArray";
            gridColumnIsArray.Name = "col_IsArray";
            gridColumnIsArray.Width = 70;

            // These three columns fix the cell indexes that btn_OK_Click, SelectionChanged and
            // SetSelectRow read.
            this.grid_variableList.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { gridColumnGroupName, gridColumnVarName, gridColumnIsArray });
            this.grid_variableList.Update();
            this.grid_variableList.ShowGroupedColumns = true;
        }

        /// <summary>
        /// Builds the preview from the first selected row: group "Global" and name "year" show
        /// "{{Global.year}}". The array flag does not appear in the text.
        /// </summary>
        private void grid_variableList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.grid_variableList.SelectedRows.Count > 0)
                this.txt_select.Text = "{{" + string.Format("{0}.{1}", this.grid_variableList.SelectedRows[0].Cells[0].Value,
                    this.grid_variableList.SelectedRows[0].Cells[1].Value, (bool)this.grid_variableList.SelectedRows[0].Cells[2].Value ? "_Array" : "") + "}}";
        }

        /// <summary>
        /// Marks each row whose group and variable name match the given variable, the same pair
        /// that UserStructer.Equals compares. If several rows match, the last one becomes current.
        /// It does nothing when the grid is empty or GroupName is null, so call it after the rows
        /// are added.
        /// </summary>
        public void SetSelectRow(UserStructer variable)
        {
            if (this.grid_variableList.Rows.Count > 0 && variable.GroupName != null)
            {
                foreach (GridViewRowInfo row in this.grid_variableList.Rows)
                {
                    if (row.Cells[0].Value.ToString() == variable.GroupName.ToString() && row.Cells[1].Value.ToString() == variable.VariableName.ToString())
                    {
                        row.IsSelected = true;
                        row.IsCurrent = true;
                    }

                }
            }
        }

        #endregion


        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: the grid turns off adding, editing, deleting and resizing, so rows come
        /// only from code. The text box is read-only, and the dialog is fixed-size and centred on
        /// its parent.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.grid_variableList = new Telerik.WinControls.UI.RadGridView();
            this.txt_select = new Telerik.WinControls.UI.RadTextBox();
            this.btn_OK = new Telerik.WinControls.UI.RadButton();
            this.btn_Cancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid_variableList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_variableList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_variableList
            // 
            this.grid_variableList.Location = new System.Drawing.Point(7, 11);
            // 
            // grid_variableList
            // 
            this.grid_variableList.MasterTemplate.AllowAddNewRow = false;
            this.grid_variableList.MasterTemplate.AllowCellContextMenu = false;
            this.grid_variableList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.grid_variableList.MasterTemplate.AllowColumnResize = false;
            this.grid_variableList.MasterTemplate.AllowDeleteRow = false;
            this.grid_variableList.MasterTemplate.AllowDragToGroup = false;
            this.grid_variableList.MasterTemplate.AllowEditRow = false;
            this.grid_variableList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.grid_variableList.MasterTemplate.AllowRowResize = false;
            this.grid_variableList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.grid_variableList.Name = "grid_variableList";
            this.grid_variableList.Size = new System.Drawing.Size(308, 369);
            this.grid_variableList.TabIndex = 0;
            this.grid_variableList.ThemeName = "VisualStudio2012Light";
            this.grid_variableList.SelectionChanged += new System.EventHandler(this.grid_variableList_SelectionChanged);
            // 
            // txt_select
            // 
            this.txt_select.Location = new System.Drawing.Point(7, 386);
            this.txt_select.Name = "txt_select";
            this.txt_select.NullText = "Please select a variable.";
            this.txt_select.ReadOnly = true;
            this.txt_select.Size = new System.Drawing.Size(172, 20);
            this.txt_select.TabIndex = 1;
            this.txt_select.TabStop = false;
            this.txt_select.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(185, 386);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(61, 20);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(254, 386);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(61, 20);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // UserVariableListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(321, 411);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_select);
            this.Controls.Add(this.grid_variableList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UserVariableListForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please select a variable";
            this.ThemeName = "VisualStudio2012Light";
            ((System.ComponentModel.ISupportInitialize)(this.grid_variableList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_variableList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
