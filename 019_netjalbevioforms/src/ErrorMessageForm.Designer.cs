namespace net.jalbevio.forms
{
    partial class ErrorMessageForm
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
            this.radPanel_Buttom = new Telerik.WinControls.UI.RadPanel();
            this.radPanel_Buttom_Right = new Telerik.WinControls.UI.RadPanel();
            this.radButton_Ok = new Telerik.WinControls.UI.RadButton();
            this.radPanel_Message = new Telerik.WinControls.UI.RadPanel();
            this.linkLabel_Message = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Buttom)).BeginInit();
            this.radPanel_Buttom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Buttom_Right)).BeginInit();
            this.radPanel_Buttom_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_Ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Message)).BeginInit();
            this.radPanel_Message.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel_Buttom
            // 
            this.radPanel_Buttom.Controls.Add(this.radPanel_Buttom_Right);
            this.radPanel_Buttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel_Buttom.Location = new System.Drawing.Point(0, 55);
            this.radPanel_Buttom.Name = "radPanel_Buttom";
            this.radPanel_Buttom.Size = new System.Drawing.Size(136, 44);
            this.radPanel_Buttom.TabIndex = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_Buttom.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radPanel_Buttom_Right
            // 
            this.radPanel_Buttom_Right.Controls.Add(this.radButton_Ok);
            this.radPanel_Buttom_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel_Buttom_Right.Location = new System.Drawing.Point(1, 0);
            this.radPanel_Buttom_Right.Name = "radPanel_Buttom_Right";
            this.radPanel_Buttom_Right.Size = new System.Drawing.Size(135, 44);
            this.radPanel_Buttom_Right.TabIndex = 2;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_Buttom_Right.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButton_Ok
            // 
            this.radButton_Ok.Location = new System.Drawing.Point(17, 12);
            this.radButton_Ok.Name = "radButton_Ok";
            this.radButton_Ok.Size = new System.Drawing.Size(110, 24);
            this.radButton_Ok.TabIndex = 0;
            this.radButton_Ok.Text = "OK";
            this.radButton_Ok.Click += new System.EventHandler(this.radButton_Ok_Click);
            // 
            // radPanel_Message
            // 
            this.radPanel_Message.BackColor = System.Drawing.Color.White;
            this.radPanel_Message.Controls.Add(this.linkLabel_Message);
            this.radPanel_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_Message.Location = new System.Drawing.Point(0, 0);
            this.radPanel_Message.Name = "radPanel_Message";
            this.radPanel_Message.Size = new System.Drawing.Size(136, 55);
            this.radPanel_Message.TabIndex = 1;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_Message.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // linkLabel_Message
            // 
            this.linkLabel_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabel_Message.Location = new System.Drawing.Point(0, 0);
            this.linkLabel_Message.Name = "linkLabel_Message";
            this.linkLabel_Message.Size = new System.Drawing.Size(136, 55);
            this.linkLabel_Message.TabIndex = 0;
            this.linkLabel_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_Message.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Message_LinkClicked);
            // 
            // ErrorMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(136, 99);
            this.Controls.Add(this.radPanel_Message);
            this.Controls.Add(this.radPanel_Buttom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(152, 138);
            this.Name = "ErrorMessageForm";
            this.ShowIcon = false;
            this.Text = "MIRELOR PAM";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Buttom)).EndInit();
            this.radPanel_Buttom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Buttom_Right)).EndInit();
            this.radPanel_Buttom_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButton_Ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Message)).EndInit();
            this.radPanel_Message.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadPanel radPanel_Buttom;
        private Telerik.WinControls.UI.RadPanel radPanel_Buttom_Right;
        private Telerik.WinControls.UI.RadButton radButton_Ok;
        private Telerik.WinControls.UI.RadPanel radPanel_Message;
        private System.Windows.Forms.LinkLabel linkLabel_Message;
    }
}
