namespace ModuleCustomizeForm
{
    partial class UserModuleForm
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

        private void InitializeComponent()
        {
            this.pnl_ModuleDetail = new Telerik.WinControls.UI.RadPanel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.cbo_ModuleType = new CommonComponent.SSComboBox();
            this.lbl_ModuleType = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.txt_UserModuleTimeout = new Telerik.WinControls.UI.RadTextBox();
            this.txt_UserModuleTimeoutUnit = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxControl1 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lbl_txt_UserModuleTimeout = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_ModuleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ModuleType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserModuleTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserModuleTimeoutUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_txt_UserModuleTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_ModuleDetail
            // 
            this.pnl_ModuleDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ModuleDetail.Location = new System.Drawing.Point(0, 51);
            this.pnl_ModuleDetail.Name = "pnl_ModuleDetail";
            this.pnl_ModuleDetail.Size = new System.Drawing.Size(337, 459);
            this.pnl_ModuleDetail.TabIndex = 2;
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.cbo_ModuleType);
            this.radPanel2.Controls.Add(this.lbl_ModuleType);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Location = new System.Drawing.Point(0, 0);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.radPanel2.Size = new System.Drawing.Size(337, 23);
            this.radPanel2.TabIndex = 5;
            // 
            // cbo_ModuleType
            // 
            this.cbo_ModuleType.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_ModuleType.FormattingEnabled = true;
            this.cbo_ModuleType.Location = new System.Drawing.Point(101, 2);
            this.cbo_ModuleType.Name = "cbo_ModuleType";
            this.cbo_ModuleType.Size = new System.Drawing.Size(234, 20);
            this.cbo_ModuleType.TabIndex = 8;
            this.cbo_ModuleType.Text = "Select user module";
            this.cbo_ModuleType.SelectedIndexChanged += new System.EventHandler(this.cbo_ModuleType_SelectedIndexChanged);
            // 
            // lbl_ModuleType
            // 
            this.lbl_ModuleType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ModuleType.Location = new System.Drawing.Point(2, 2);
            this.lbl_ModuleType.Name = "lbl_ModuleType";
            this.lbl_ModuleType.Size = new System.Drawing.Size(72, 19);
            this.lbl_ModuleType.TabIndex = 7;
            this.lbl_ModuleType.Text = "Module Type";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.txt_UserModuleTimeout);
            this.radPanel1.Controls.Add(this.txt_UserModuleTimeoutUnit);
            this.radPanel1.Controls.Add(this.radTextBoxControl1);
            this.radPanel1.Controls.Add(this.lbl_txt_UserModuleTimeout);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Location = new System.Drawing.Point(0, 23);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.radPanel1.Size = new System.Drawing.Size(337, 28);
            this.radPanel1.TabIndex = 6;
            // 
            // txt_UserModuleTimeout
            // 
            this.txt_UserModuleTimeout.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_UserModuleTimeout.Location = new System.Drawing.Point(210, 3);
            this.txt_UserModuleTimeout.Name = "txt_UserModuleTimeout";
            this.txt_UserModuleTimeout.Size = new System.Drawing.Size(102, 20);
            this.txt_UserModuleTimeout.TabIndex = 11;
            this.txt_UserModuleTimeout.Text = "10";
            this.txt_UserModuleTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_UserModuleTimeout.TextChanged += new System.EventHandler(this.txt_UserModuleTimeout_TextChanged);
            // 
            // txt_UserModuleTimeoutUnit
            // 
            this.txt_UserModuleTimeoutUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_UserModuleTimeoutUnit.Location = new System.Drawing.Point(312, 3);
            this.txt_UserModuleTimeoutUnit.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.txt_UserModuleTimeoutUnit.Name = "txt_UserModuleTimeoutUnit";
            this.txt_UserModuleTimeoutUnit.Size = new System.Drawing.Size(22, 18);
            this.txt_UserModuleTimeoutUnit.TabIndex = 13;
            this.txt_UserModuleTimeoutUnit.Text = "sec";
            // 
            // radTextBoxControl1
            // 
            this.radTextBoxControl1.Location = new System.Drawing.Point(211, 53);
            this.radTextBoxControl1.Name = "radTextBoxControl1";
            this.radTextBoxControl1.Size = new System.Drawing.Size(8, 8);
            this.radTextBoxControl1.TabIndex = 12;
            // 
            // lbl_txt_UserModuleTimeout
            // 
            this.lbl_txt_UserModuleTimeout.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_txt_UserModuleTimeout.Location = new System.Drawing.Point(3, 3);
            this.lbl_txt_UserModuleTimeout.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.lbl_txt_UserModuleTimeout.Name = "lbl_txt_UserModuleTimeout";
            this.lbl_txt_UserModuleTimeout.Size = new System.Drawing.Size(51, 22);
            this.lbl_txt_UserModuleTimeout.TabIndex = 9;
            this.lbl_txt_UserModuleTimeout.Text = "Time out";
            // 
            // UserModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_ModuleDetail);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Name = "UserModuleForm";
            this.Size = new System.Drawing.Size(337, 510);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_ModuleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ModuleType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserModuleTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserModuleTimeoutUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_txt_UserModuleTimeout)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadPanel pnl_ModuleDetail;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private CommonComponent.SSComboBox cbo_ModuleType;
        private Telerik.WinControls.UI.RadLabel lbl_ModuleType;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadTextBox txt_UserModuleTimeout;
        private Telerik.WinControls.UI.RadLabel txt_UserModuleTimeoutUnit;
        private Telerik.WinControls.UI.RadTextBoxControl radTextBoxControl1;
        private Telerik.WinControls.UI.RadLabel lbl_txt_UserModuleTimeout;
    }
}
