namespace UserVariableControl
{
    partial class GetVariableControl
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.txt_variable = new Telerik.WinControls.UI.RadTextBox();
            this.btn_select = new Telerik.WinControls.UI.RadButton();
            this.group_name = new Telerik.WinControls.UI.RadGroupBox();
            this.chk_IsArray = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt_variable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_name)).BeginInit();
            this.group_name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IsArray)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_variable
            // 
            this.txt_variable.Location = new System.Drawing.Point(11, 27);
            this.txt_variable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_variable.Name = "txt_variable";
            this.txt_variable.ReadOnly = true;
            this.txt_variable.Size = new System.Drawing.Size(250, 29);
            this.txt_variable.TabIndex = 0;
            // 
            // btn_select
            // 
            this.btn_select.Image = global::UserVariableControl.Properties.Resources.icon_list;
            this.btn_select.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select.Location = new System.Drawing.Point(391, 34);
            this.btn_select.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(37, 39);
            this.btn_select.TabIndex = 1;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // group_name
            // 
            this.group_name.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.group_name.Controls.Add(this.chk_IsArray);
            this.group_name.Controls.Add(this.txt_variable);
            this.group_name.HeaderText = "";
            this.group_name.Location = new System.Drawing.Point(6, 14);
            this.group_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.group_name.Name = "group_name";
            this.group_name.Padding = new System.Windows.Forms.Padding(3, 27, 3, 3);
            this.group_name.Size = new System.Drawing.Size(376, 74);
            this.group_name.TabIndex = 3;
            // 
            // chk_IsArray
            // 
            this.chk_IsArray.Location = new System.Drawing.Point(284, 27);
            this.chk_IsArray.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chk_IsArray.Name = "chk_IsArray";
            this.chk_IsArray.ReadOnly = true;
            this.chk_IsArray.Size = new System.Drawing.Size(79, 28);
            this.chk_IsArray.TabIndex = 1;
            this.chk_IsArray.Text = "IsArray";
            // 
            // GetVariableControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group_name);
            this.Controls.Add(this.btn_select);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "GetVariableControl";
            this.Size = new System.Drawing.Size(471, 244);
            ((System.ComponentModel.ISupportInitialize)(this.txt_variable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_name)).EndInit();
            this.group_name.ResumeLayout(false);
            this.group_name.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IsArray)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Telerik.WinControls.UI.RadTextBox txt_variable;
        private Telerik.WinControls.UI.RadButton btn_select;
        private Telerik.WinControls.UI.RadGroupBox group_name;
        private Telerik.WinControls.UI.RadCheckBox chk_IsArray;
    }
}
