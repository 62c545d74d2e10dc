namespace CsvActionControl
{
    partial class WriteCsvControl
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
            this.pnl_Data = new System.Windows.Forms.Panel();
            this.pnl_SelectVariable = new System.Windows.Forms.Panel();
            this.lbl_SelectVariable = new Telerik.WinControls.UI.RadLabel();
            this.pnl_Delete = new System.Windows.Forms.Panel();
            this.btn_Delete = new Telerik.WinControls.UI.RadButton();
            this.cbo_SelectVariable = new UserVariableControl.VariableComboBox();
            this.pnl_HeaderName = new System.Windows.Forms.Panel();
            this.txt_HeaderName = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_HeaderName = new Telerik.WinControls.UI.RadLabel();
            this.pnl_Data.SuspendLayout();
            this.pnl_SelectVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).BeginInit();
            this.pnl_Delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            this.pnl_HeaderName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeaderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_HeaderName)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Data
            // 
            this.pnl_Data.Controls.Add(this.pnl_HeaderName);
            this.pnl_Data.Controls.Add(this.pnl_SelectVariable);
            this.pnl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Data.Location = new System.Drawing.Point(0, 0);
            this.pnl_Data.Name = "pnl_Data";
            this.pnl_Data.Size = new System.Drawing.Size(301, 62);
            this.pnl_Data.TabIndex = 19;
            // 
            // pnl_SelectVariable
            // 
            this.pnl_SelectVariable.Controls.Add(this.cbo_SelectVariable);
            this.pnl_SelectVariable.Controls.Add(this.lbl_SelectVariable);
            this.pnl_SelectVariable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SelectVariable.Location = new System.Drawing.Point(0, 0);
            this.pnl_SelectVariable.Name = "pnl_SelectVariable";
            this.pnl_SelectVariable.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_SelectVariable.Size = new System.Drawing.Size(301, 30);
            this.pnl_SelectVariable.TabIndex = 15;
            // 
            // lbl_SelectVariable
            // 
            this.lbl_SelectVariable.AutoSize = false;
            this.lbl_SelectVariable.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbl_SelectVariable.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SelectVariable.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.lbl_SelectVariable.Location = new System.Drawing.Point(3, 3);
            this.lbl_SelectVariable.Name = "lbl_SelectVariable";
            this.lbl_SelectVariable.Size = new System.Drawing.Size(105, 24);
            this.lbl_SelectVariable.TabIndex = 10;
            this.lbl_SelectVariable.Text = "Select variable";
            // 
            // pnl_Delete
            // 
            this.pnl_Delete.Controls.Add(this.btn_Delete);
            this.pnl_Delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Delete.Location = new System.Drawing.Point(301, 0);
            this.pnl_Delete.Name = "pnl_Delete";
            this.pnl_Delete.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Delete.Size = new System.Drawing.Size(27, 62);
            this.pnl_Delete.TabIndex = 23;
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Delete.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delete.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.btn_Delete.Location = new System.Drawing.Point(2, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(23, 58);
            this.btn_Delete.TabIndex = 13;
            this.btn_Delete.Text = "×";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // cbo_SelectVariable
            // 
            this.cbo_SelectVariable.AutoSize = true;
            this.cbo_SelectVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbo_SelectVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_SelectVariable.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.Normal;
            this.cbo_SelectVariable.Location = new System.Drawing.Point(108, 3);
            this.cbo_SelectVariable.Name = "cbo_SelectVariable";
            this.cbo_SelectVariable.Size = new System.Drawing.Size(190, 24);
            this.cbo_SelectVariable.TabIndex = 13;
            // 
            // pnl_HeaderName
            // 
            this.pnl_HeaderName.Controls.Add(this.txt_HeaderName);
            this.pnl_HeaderName.Controls.Add(this.lbl_HeaderName);
            this.pnl_HeaderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_HeaderName.Location = new System.Drawing.Point(0, 30);
            this.pnl_HeaderName.Name = "pnl_HeaderName";
            this.pnl_HeaderName.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_HeaderName.Size = new System.Drawing.Size(301, 30);
            this.pnl_HeaderName.TabIndex = 16;
            // 
            // txt_HeaderName
            // 
            this.txt_HeaderName.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.txt_HeaderName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_HeaderName.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.txt_HeaderName.Location = new System.Drawing.Point(108, 3);
            this.txt_HeaderName.Name = "txt_HeaderName";
            this.txt_HeaderName.Size = new System.Drawing.Size(190, 20);
            this.txt_HeaderName.TabIndex = 9;
            // 
            // lbl_HeaderName
            // 
            this.lbl_HeaderName.AutoSize = false;
            this.lbl_HeaderName.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbl_HeaderName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_HeaderName.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.lbl_HeaderName.Location = new System.Drawing.Point(3, 3);
            this.lbl_HeaderName.Name = "lbl_HeaderName";
            this.lbl_HeaderName.Size = new System.Drawing.Size(105, 24);
            this.lbl_HeaderName.TabIndex = 10;
            this.lbl_HeaderName.Text = "Header name";
            // 
            // WriteCsvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.pnl_Data);
            this.Controls.Add(this.pnl_Delete);
            this.Name = "WriteCsvControl";
            this.Size = new System.Drawing.Size(328, 62);
            this.pnl_Data.ResumeLayout(false);
            this.pnl_SelectVariable.ResumeLayout(false);
            this.pnl_SelectVariable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).EndInit();
            this.pnl_Delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            this.pnl_HeaderName.ResumeLayout(false);
            this.pnl_HeaderName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeaderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_HeaderName)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_Data;
        private System.Windows.Forms.Panel pnl_SelectVariable;
        private Telerik.WinControls.UI.RadLabel lbl_SelectVariable;
        private UserVariableControl.VariableComboBox cbo_SelectVariable;
        private System.Windows.Forms.Panel pnl_Delete;
        private Telerik.WinControls.UI.RadButton btn_Delete;
        private System.Windows.Forms.Panel pnl_HeaderName;
        private Telerik.WinControls.UI.RadTextBox txt_HeaderName;
        private Telerik.WinControls.UI.RadLabel lbl_HeaderName;
    }
}
