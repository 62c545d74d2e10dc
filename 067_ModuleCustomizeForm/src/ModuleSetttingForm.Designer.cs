namespace ModuleCustomizeForm
{
    partial class ModuleSetttingForm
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
            this.pnlRoot = new Telerik.WinControls.UI.RadPanel();
            this.pnlProperties = new Telerik.WinControls.UI.RadPanel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.txtOutputFileType = new Telerik.WinControls.UI.RadTextBox();
            this.lblOutputType = new Telerik.WinControls.UI.RadLabel();
            this.pnlOutput = new Telerik.WinControls.UI.RadPanel();
            this.txtOutputFileName = new Telerik.WinControls.UI.RadTextBox();
            this.lblOutputFileType = new Telerik.WinControls.UI.RadLabel();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.lblModuleName = new Telerik.WinControls.UI.RadLabel();
            this.txtModuleName = new Telerik.WinControls.UI.RadTextBox();
            this.pnlBottom = new Telerik.WinControls.UI.RadPanel();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRoot)).BeginInit();
            this.pnlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOutput)).BeginInit();
            this.pnlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblModuleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.Controls.Add(this.pnlProperties);
            this.pnlRoot.Controls.Add(this.radPanel1);
            this.pnlRoot.Controls.Add(this.pnlOutput);
            this.pnlRoot.Controls.Add(this.pnlTop);
            this.pnlRoot.Controls.Add(this.pnlBottom);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Size = new System.Drawing.Size(331, 400);
            this.pnlRoot.TabIndex = 1;
            this.pnlRoot.Text = "properties";
            // 
            // pnlProperties
            // 
            this.pnlProperties.AutoScroll = true;
            this.pnlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperties.Location = new System.Drawing.Point(0, 27);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.pnlProperties.Size = new System.Drawing.Size(331, 292);
            this.pnlProperties.TabIndex = 2;
            // 
            // radPanel1
            // 
            this.radPanel1.AutoSize = true;
            this.radPanel1.Controls.Add(this.txtOutputFileType);
            this.radPanel1.Controls.Add(this.lblOutputType);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Location = new System.Drawing.Point(0, 319);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.radPanel1.Size = new System.Drawing.Size(331, 27);
            this.radPanel1.TabIndex = 4;
            this.radPanel1.Text = "radPanel4";
            // 
            // txtOutputFileType
            // 
            this.txtOutputFileType.AutoSize = false;
            this.txtOutputFileType.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtOutputFileType.Location = new System.Drawing.Point(123, 3);
            this.txtOutputFileType.Name = "txtOutputFileType";
            this.txtOutputFileType.ReadOnly = true;
            this.txtOutputFileType.Size = new System.Drawing.Size(205, 21);
            this.txtOutputFileType.TabIndex = 13;
            // 
            // lblOutputType
            // 
            this.lblOutputType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutputType.Location = new System.Drawing.Point(3, 3);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.Size = new System.Drawing.Size(95, 21);
            this.lblOutputType.TabIndex = 12;
            this.lblOutputType.Text = "Output File Type";
            // 
            // pnlOutput
            // 
            this.pnlOutput.AutoSize = true;
            this.pnlOutput.Controls.Add(this.txtOutputFileName);
            this.pnlOutput.Controls.Add(this.lblOutputFileType);
            this.pnlOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOutput.Location = new System.Drawing.Point(0, 346);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Padding = new System.Windows.Forms.Padding(3);
            this.pnlOutput.Size = new System.Drawing.Size(331, 27);
            this.pnlOutput.TabIndex = 3;
            this.pnlOutput.Text = "radPanel4";
            // 
            // txtOutputFileName
            // 
            this.txtOutputFileName.AutoSize = false;
            this.txtOutputFileName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtOutputFileName.Location = new System.Drawing.Point(123, 3);
            this.txtOutputFileName.Name = "txtOutputFileName";
            this.txtOutputFileName.ReadOnly = true;
            this.txtOutputFileName.Size = new System.Drawing.Size(205, 21);
            this.txtOutputFileName.TabIndex = 13;
            // 
            // lblOutputFileType
            // 
            this.lblOutputFileType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOutputFileType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutputFileType.Location = new System.Drawing.Point(3, 3);
            this.lblOutputFileType.Name = "lblOutputFileType";
            this.lblOutputFileType.Size = new System.Drawing.Size(101, 21);
            this.lblOutputFileType.TabIndex = 12;
            this.lblOutputFileType.Text = "Output File Name";
            // 
            // pnlTop
            // 
            this.pnlTop.AutoSize = true;
            this.pnlTop.Controls.Add(this.lblModuleName);
            this.pnlTop.Controls.Add(this.txtModuleName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTop.Size = new System.Drawing.Size(331, 27);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.Text = "radPanel5";
            // 
            // lblModuleName
            // 
            this.lblModuleName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblModuleName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblModuleName.Location = new System.Drawing.Point(3, 3);
            this.lblModuleName.Name = "lblModuleName";
            this.lblModuleName.Size = new System.Drawing.Size(79, 21);
            this.lblModuleName.TabIndex = 0;
            this.lblModuleName.Text = "ModuleName";
            // 
            // txtModuleName
            // 
            this.txtModuleName.AutoSize = false;
            this.txtModuleName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtModuleName.Location = new System.Drawing.Point(123, 3);
            this.txtModuleName.Name = "txtModuleName";
            this.txtModuleName.ReadOnly = true;
            this.txtModuleName.Size = new System.Drawing.Size(205, 21);
            this.txtModuleName.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.AutoSize = true;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 373);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(3);
            this.pnlBottom.Size = new System.Drawing.Size(331, 27);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(125, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 21);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(218, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 21);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ModuleSetttingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnlRoot);
            this.MaximumSize = new System.Drawing.Size(331, 510);
            this.MinimumSize = new System.Drawing.Size(320, 400);
            this.Name = "ModuleSetttingForm";
            this.Size = new System.Drawing.Size(331, 400);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRoot)).EndInit();
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOutput)).EndInit();
            this.pnlOutput.ResumeLayout(false);
            this.pnlOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutputFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblModuleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadPanel pnlRoot;
        private Telerik.WinControls.UI.RadPanel pnlProperties;
        private Telerik.WinControls.UI.RadPanel pnlTop;
        private Telerik.WinControls.UI.RadTextBox txtModuleName;
        private Telerik.WinControls.UI.RadLabel lblModuleName;
        private Telerik.WinControls.UI.RadPanel pnlBottom;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadTextBox txtOutputFileType;
        private Telerik.WinControls.UI.RadLabel lblOutputType;
        private Telerik.WinControls.UI.RadPanel pnlOutput;
        private Telerik.WinControls.UI.RadTextBox txtOutputFileName;
        private Telerik.WinControls.UI.RadLabel lblOutputFileType;
    }
}
