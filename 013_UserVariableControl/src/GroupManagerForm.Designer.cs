namespace UserVariableControl
{
    partial class GroupManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.txt_GroupName = new Telerik.WinControls.UI.RadTextBox();
            this.btn_Add = new Telerik.WinControls.UI.RadButton();
            this.gridview_group = new Telerik.WinControls.UI.RadGridView();
            this.btn_OK = new Telerik.WinControls.UI.RadButton();
            this.btn_Cancel = new Telerik.WinControls.UI.RadButton();
            this.lbl_message = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_group.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_message)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_GroupName
            // 
            this.txt_GroupName.AutoSize = false;
            this.txt_GroupName.Location = new System.Drawing.Point(34, 13);
            this.txt_GroupName.Name = "txt_GroupName";
            this.txt_GroupName.NullText = "Please Input Name";
            this.txt_GroupName.Size = new System.Drawing.Size(208, 22);
            this.txt_GroupName.TabIndex = 1;
            this.txt_GroupName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_GroupName_KeyUp);
            // 
            // btn_Add
            // 
            this.btn_Add.Image = global::UserVariableControl.Properties.Resources.icon_add;
            this.btn_Add.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Add.Location = new System.Drawing.Point(296, 11);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(22, 22);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // gridview_group
            // 
            this.gridview_group.Location = new System.Drawing.Point(34, 65);
            // 
            // 
            // 
            this.gridview_group.MasterTemplate.AllowCellContextMenu = false;
            this.gridview_group.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridview_group.MasterTemplate.AllowDragToGroup = false;
            this.gridview_group.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disable;
            this.gridview_group.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridview_group.Name = "gridview_group";
            this.gridview_group.Size = new System.Drawing.Size(286, 185);
            this.gridview_group.TabIndex = 3;
            this.gridview_group.ThemeName = "VisualStudio2012Light";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(34, 256);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(110, 24);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(210, 256);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(110, 24);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_message
            // 
            this.lbl_message.Location = new System.Drawing.Point(13, 40);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(2, 2);
            this.lbl_message.TabIndex = 6;
            // 
            // GroupManagerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(358, 292);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.gridview_group);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.txt_GroupName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupManagerForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Group Manager";
            this.ThemeName = "VisualStudio2012Light";
            ((System.ComponentModel.ISupportInitialize)(this.txt_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_group.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_message)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Telerik.WinControls.UI.RadTextBox txt_GroupName;
        private Telerik.WinControls.UI.RadButton btn_Add;
        private Telerik.WinControls.UI.RadGridView gridview_group;
        private Telerik.WinControls.UI.RadButton btn_OK;
        private Telerik.WinControls.UI.RadButton btn_Cancel;
        private Telerik.WinControls.UI.RadLabel lbl_message;
    }
}
