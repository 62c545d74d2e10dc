namespace ScenarioEditorControls
{
    partial class BrowserTypeForm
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
            this.radRadioButton_None = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_Chrome = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_Edge = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_Iemode = new Telerik.WinControls.UI.RadRadioButton();
            this.ssButton_Ok = new CommonComponent.SSButton();
            this.ssButton_Cancel = new CommonComponent.SSButton();
            this.panel_Btn = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_None)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Chrome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Edge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Iemode)).BeginInit();
            this.panel_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // radRadioButton_None
            // 
            this.radRadioButton_None.Location = new System.Drawing.Point(20, 9);
            this.radRadioButton_None.Name = "radRadioButton_None";
            this.radRadioButton_None.Size = new System.Drawing.Size(48, 18);
            this.radRadioButton_None.TabIndex = 0;
            this.radRadioButton_None.Text = "None";
            this.radRadioButton_None.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButton_BrowserType_ToggleStateChanged);
            // 
            // radRadioButton_Chrome
            // 
            this.radRadioButton_Chrome.Location = new System.Drawing.Point(110, 9);
            this.radRadioButton_Chrome.Name = "radRadioButton_Chrome";
            this.radRadioButton_Chrome.Size = new System.Drawing.Size(60, 18);
            this.radRadioButton_Chrome.TabIndex = 1;
            this.radRadioButton_Chrome.Text = "Chrome";
            // 
            // radRadioButton_Edge
            // 
            this.radRadioButton_Edge.Location = new System.Drawing.Point(200, 9);
            this.radRadioButton_Edge.Name = "radRadioButton_Edge";
            this.radRadioButton_Edge.Size = new System.Drawing.Size(45, 18);
            this.radRadioButton_Edge.TabIndex = 2;
            this.radRadioButton_Edge.Text = "Edge";
            // 
            // radRadioButton_Iemode
            // 
            this.radRadioButton_Iemode.Location = new System.Drawing.Point(290, 9);
            this.radRadioButton_Iemode.Name = "radRadioButton_Iemode";
            this.radRadioButton_Iemode.Size = new System.Drawing.Size(58, 18);
            this.radRadioButton_Iemode.TabIndex = 3;
            this.radRadioButton_Iemode.Text = "iemode";
            // 
            // ssButton_Ok
            // 
            this.ssButton_Ok.AutoSize = true;
            this.ssButton_Ok.Down = null;
            this.ssButton_Ok.invalidate = false;
            this.ssButton_Ok.Location = new System.Drawing.Point(91, 56);
            this.ssButton_Ok.Name = "ssButton_Ok";
            this.ssButton_Ok.Normal = null;
            this.ssButton_Ok.Over = null;
            this.ssButton_Ok.Size = new System.Drawing.Size(75, 23);
            this.ssButton_Ok.TabIndex = 4;
            this.ssButton_Ok.Text = "OK";
            this.ssButton_Ok.UseVisualStyleBackColor = true;
            this.ssButton_Ok.Click += new System.EventHandler(this.ssButton_Ok_Click);
            // 
            // ssButton_Cancel
            // 
            this.ssButton_Cancel.AutoSize = true;
            this.ssButton_Cancel.Down = null;
            this.ssButton_Cancel.invalidate = false;
            this.ssButton_Cancel.Location = new System.Drawing.Point(200, 56);
            this.ssButton_Cancel.Name = "ssButton_Cancel";
            this.ssButton_Cancel.Normal = null;
            this.ssButton_Cancel.Over = null;
            this.ssButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.ssButton_Cancel.TabIndex = 5;
            this.ssButton_Cancel.Text = "Cancel";
            this.ssButton_Cancel.UseVisualStyleBackColor = true;
            this.ssButton_Cancel.Click += new System.EventHandler(this.ssButton_Cancel_Click);
            // 
            // panel_Btn
            // 
            this.panel_Btn.Controls.Add(this.radRadioButton_Iemode);
            this.panel_Btn.Controls.Add(this.radRadioButton_None);
            this.panel_Btn.Controls.Add(this.radRadioButton_Chrome);
            this.panel_Btn.Controls.Add(this.radRadioButton_Edge);
            this.panel_Btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Btn.Location = new System.Drawing.Point(0, 0);
            this.panel_Btn.Name = "panel_Btn";
            this.panel_Btn.Size = new System.Drawing.Size(364, 38);
            this.panel_Btn.TabIndex = 6;
            // 
            // BrowserTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 94);
            this.Controls.Add(this.panel_Btn);
            this.Controls.Add(this.ssButton_Cancel);
            this.Controls.Add(this.ssButton_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserTypeForm";
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_None)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Chrome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Edge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_Iemode)).EndInit();
            this.panel_Btn.ResumeLayout(false);
            this.panel_Btn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadRadioButton radRadioButton_None;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton_Chrome;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton_Edge;
        private Telerik.WinControls.UI.RadRadioButton radRadioButton_Iemode;
        private CommonComponent.SSButton ssButton_Ok;
        private CommonComponent.SSButton ssButton_Cancel;
        private System.Windows.Forms.Panel panel_Btn;
    }
}
