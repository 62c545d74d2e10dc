namespace UserVariableControl
{
    partial class InitialVariableSettingForm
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel1 = new System.Windows.Forms.Panel();
            this.variableGridView = new Telerik.WinControls.UI.RadGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variableGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableGridView.MasterTemplate)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.variableGridView);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 454);
            this.panel1.TabIndex = 0;
            // 
            // variableGridView
            // 
            this.variableGridView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.variableGridView.Cursor = System.Windows.Forms.Cursors.Default;
            this.variableGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variableGridView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.variableGridView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.variableGridView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.variableGridView.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.variableGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.variableGridView.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.variableGridView.MasterTemplate.AllowRowResize = false;
            this.variableGridView.MasterTemplate.AutoExpandGroups = true;
            this.variableGridView.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disable;
            this.variableGridView.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disable;
            this.variableGridView.MasterTemplate.ShowGroupedColumns = true;
            this.variableGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.variableGridView.Name = "variableGridView";
            this.variableGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.variableGridView.Size = new System.Drawing.Size(501, 404);
            this.variableGridView.TabIndex = 16;
            this.variableGridView.ThemeName = "VisualStudio2012Light";
            this.variableGridView.DefaultValuesNeeded += new Telerik.WinControls.UI.GridViewRowEventHandler(this.variableGridView_DefaultValuesNeeded);
            this.variableGridView.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.variableGridView_DataBindingComplete);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Cancel);
            this.panel2.Controls.Add(this.btn_Save);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 404);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(501, 50);
            this.panel2.TabIndex = 18;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(390, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(101, 37);
            this.btn_Cancel.TabIndex = 18;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(283, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(101, 37);
            this.btn_Save.TabIndex = 17;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // InitialVariableSettingForm
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(501, 454);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitialVariableSettingForm";
            this.ShowIcon = false;
            this.Text = "InitialVariableSetting";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.variableGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variableGridView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGridView variableGridView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
    }
}
