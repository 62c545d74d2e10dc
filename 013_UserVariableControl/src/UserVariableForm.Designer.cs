namespace UserVariableControl
{
    partial class UserVariableForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadButton btn_GroupManager;
        private Telerik.WinControls.UI.RadGridView gridview_VariableList;
        private Telerik.WinControls.UI.RadTextBox txt_variableName;
        private Telerik.WinControls.UI.RadCheckBox check_isArray;
        private Telerik.WinControls.UI.RadButton btn_AddVariable;
        private CommonComponent.SSComboBox combo_groupName;
        private Telerik.WinControls.UI.RadLabel lbl_GroupName;
        private Telerik.WinControls.UI.RadLabel lbl_VariableName;
        private Telerik.WinControls.UI.RadGroupBox groupBox_variableList;
        private Telerik.WinControls.UI.RadButton btn_OK;
        private Telerik.WinControls.UI.RadButton btn_Cancel;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridview_VariableList = new Telerik.WinControls.UI.RadGridView();
            this.txt_variableName = new Telerik.WinControls.UI.RadTextBox();
            this.check_isArray = new Telerik.WinControls.UI.RadCheckBox();
            this.lbl_GroupName = new Telerik.WinControls.UI.RadLabel();
            this.lbl_VariableName = new Telerik.WinControls.UI.RadLabel();
            this.groupBox_variableList = new Telerik.WinControls.UI.RadGroupBox();
            this.btn_OK = new Telerik.WinControls.UI.RadButton();
            this.btn_Cancel = new Telerik.WinControls.UI.RadButton();
            this.btn_AddVariable = new Telerik.WinControls.UI.RadButton();
            this.btn_GroupManager = new Telerik.WinControls.UI.RadButton();
            this.combo_groupName = new CommonComponent.SSComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_VariableList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_VariableList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_variableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_isArray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_VariableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_variableList)).BeginInit();
            this.groupBox_variableList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_GroupManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridview_VariableList
            // 
            this.gridview_VariableList.Location = new System.Drawing.Point(16, 30);
            // 
            // gridview_VariableList
            //  
            this.gridview_VariableList.MasterTemplate.AllowAddNewRow = false;
            this.gridview_VariableList.MasterTemplate.AllowCellContextMenu = false;
            this.gridview_VariableList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridview_VariableList.MasterTemplate.AllowColumnReorder = false;
            this.gridview_VariableList.MasterTemplate.AllowDragToGroup = false;
            this.gridview_VariableList.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disable;
            this.gridview_VariableList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridview_VariableList.Name = "gridview_VariableList";
            this.gridview_VariableList.Size = new System.Drawing.Size(308, 352);
            this.gridview_VariableList.TabIndex = 2;
            this.gridview_VariableList.ThemeName = "VisualStudio2012Light";
            this.gridview_VariableList.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.gridview_VariableList_CellBeginEdit);
            this.gridview_VariableList.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridview_VariableList_CellEndEdit);
            this.gridview_VariableList.UserDeletingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.gridview_VariableList_UserDeletingRow);
            // 
            // txt_variableName
            // 
            this.txt_variableName.Location = new System.Drawing.Point(101, 62);
            this.txt_variableName.Name = "txt_variableName";
            this.txt_variableName.NullText = "Please Input VariableName";
            this.txt_variableName.Size = new System.Drawing.Size(148, 20);
            this.txt_variableName.TabIndex = 3;
            this.txt_variableName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_variableName_KeyUp);
            // 
            // check_isArray
            // 
            this.check_isArray.Location = new System.Drawing.Point(260, 63);
            this.check_isArray.Name = "check_isArray";
            this.check_isArray.Size = new System.Drawing.Size(47, 18);
            this.check_isArray.TabIndex = 4;
            this.check_isArray.Text = "Array";
            this.check_isArray.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_variableName_KeyUp);
            // 
            // lbl_GroupName
            // 
            this.lbl_GroupName.Location = new System.Drawing.Point(10, 24);
            this.lbl_GroupName.Name = "lbl_GroupName";
            this.lbl_GroupName.Size = new System.Drawing.Size(71, 18);
            this.lbl_GroupName.TabIndex = 7;
            this.lbl_GroupName.Text = "GroupName";
            // 
            // lbl_VariableName
            // 
            this.lbl_VariableName.Location = new System.Drawing.Point(10, 63);
            this.lbl_VariableName.Name = "lbl_VariableName";
            this.lbl_VariableName.Size = new System.Drawing.Size(80, 18);
            this.lbl_VariableName.TabIndex = 7;
            this.lbl_VariableName.Text = "VariableName";
            // 
            // groupBox_variableList
            // 
            this.groupBox_variableList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox_variableList.Controls.Add(this.gridview_VariableList);
            this.groupBox_variableList.HeaderText = "Variable List";
            this.groupBox_variableList.Location = new System.Drawing.Point(10, 99);
            this.groupBox_variableList.Name = "groupBox_variableList";
            this.groupBox_variableList.Size = new System.Drawing.Size(339, 396);
            this.groupBox_variableList.TabIndex = 8;
            this.groupBox_variableList.Text = "Variable List";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(26, 501);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(110, 24);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(224, 501);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(110, 24);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_AddVariable
            // 
            this.btn_AddVariable.Image = global::UserVariableControl.Properties.Resources.icon_add;
            this.btn_AddVariable.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_AddVariable.Location = new System.Drawing.Point(313, 60);
            this.btn_AddVariable.Name = "btn_AddVariable";
            this.btn_AddVariable.Size = new System.Drawing.Size(22, 22);
            this.btn_AddVariable.TabIndex = 5;
            this.btn_AddVariable.Click += new System.EventHandler(this.btn_AddVariable_Click);
            // 
            // btn_GroupManager
            // 
            this.btn_GroupManager.Image = global::UserVariableControl.Properties.Resources.icon_setting;
            this.btn_GroupManager.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_GroupManager.Location = new System.Drawing.Point(313, 24);
            this.btn_GroupManager.Name = "btn_GroupManager";
            this.btn_GroupManager.Size = new System.Drawing.Size(22, 22);
            this.btn_GroupManager.TabIndex = 1;
            this.btn_GroupManager.Click += new System.EventHandler(this.btn_GroupManager_Click);
            // 
            // combo_groupName
            // 
            this.combo_groupName.BorderColor = System.Drawing.Color.Empty;
            this.combo_groupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_groupName.FormattingEnabled = true;
            this.combo_groupName.Location = new System.Drawing.Point(101, 24);
            this.combo_groupName.Name = "combo_groupName";
            this.combo_groupName.Size = new System.Drawing.Size(148, 20);
            this.combo_groupName.TabIndex = 6;
            this.combo_groupName.SelectedIndexChanged += new System.EventHandler(this.combo_groupName_SelectedIndexChanged);
            // 
            // UserVariableForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(358, 531);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox_variableList);
            this.Controls.Add(this.lbl_VariableName);
            this.Controls.Add(this.lbl_GroupName);
            this.Controls.Add(this.combo_groupName);
            this.Controls.Add(this.btn_AddVariable);
            this.Controls.Add(this.check_isArray);
            this.Controls.Add(this.txt_variableName);
            this.Controls.Add(this.btn_GroupManager);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserVariableForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Variable Manager";
            this.ThemeName = "VisualStudio2012Light";
            ((System.ComponentModel.ISupportInitialize)(this.gridview_VariableList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_VariableList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_variableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_isArray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_VariableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_variableList)).EndInit();
            this.groupBox_variableList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_GroupManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
