namespace EventBlockUserInputActionControl
{
    partial class BlockUserInputControl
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
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radToggleSwitch1 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_WarningBlockUserInput = new System.Windows.Forms.Label();
            this.pbox_WarningBlockInput = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitch1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_WarningBlockInput)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(4, 4);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(88, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Block User Input";
            // 
            // radToggleSwitch1
            // 
            this.radToggleSwitch1.Location = new System.Drawing.Point(168, 4);
            this.radToggleSwitch1.Name = "radToggleSwitch1";
            this.radToggleSwitch1.Size = new System.Drawing.Size(85, 20);
            this.radToggleSwitch1.TabIndex = 1;
            this.radToggleSwitch1.ValueChanged += new System.EventHandler(this.radToggleSwitch1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_WarningBlockUserInput);
            this.panel1.Controls.Add(this.pbox_WarningBlockInput);
            this.panel1.Location = new System.Drawing.Point(9, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 242);
            this.panel1.TabIndex = 2;
            // 
            // lbl_WarningBlockUserInput
            // 
            this.lbl_WarningBlockUserInput.AutoSize = true;
            this.lbl_WarningBlockUserInput.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_WarningBlockUserInput.Location = new System.Drawing.Point(38, 7);
            this.lbl_WarningBlockUserInput.MaximumSize = new System.Drawing.Size(250, 0);
            this.lbl_WarningBlockUserInput.Name = "lbl_WarningBlockUserInput";
            this.lbl_WarningBlockUserInput.Size = new System.Drawing.Size(250, 24);
            this.lbl_WarningBlockUserInput.TabIndex = 2;
            this.lbl_WarningBlockUserInput.Text = "This operation can be used only when run with administrator privileges.";
            // 
            // pbox_WarningBlockInput
            // 
            this.pbox_WarningBlockInput.Location = new System.Drawing.Point(4, 7);
            this.pbox_WarningBlockInput.Name = "pbox_WarningBlockInput";
            this.pbox_WarningBlockInput.Size = new System.Drawing.Size(26, 26);
            this.pbox_WarningBlockInput.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbox_WarningBlockInput.TabIndex = 0;
            this.pbox_WarningBlockInput.TabStop = false;
            // 
            // BlockUserInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radToggleSwitch1);
            this.Controls.Add(this.radLabel1);
            this.Name = "BlockUserInputControl";
            this.Size = new System.Drawing.Size(334, 283);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitch1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_WarningBlockInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadToggleSwitch radToggleSwitch1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbox_WarningBlockInput;
        private System.Windows.Forms.Label lbl_WarningBlockUserInput;
    }
}
