namespace com.jalbevio.rpa.utils.reporting
{
    partial class SupportRequest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_LastName = new Telerik.WinControls.UI.RadTextBox();
            this.txt_FirstName = new Telerik.WinControls.UI.RadTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.meb_Email = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.acb_DefaultAttachment = new Telerik.WinControls.UI.RadAutoCompleteBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.acb_OtherAttachment = new Telerik.WinControls.UI.RadAutoCompleteBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbc_Descr = new Telerik.WinControls.UI.RadTextBoxControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meb_Email)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acb_DefaultAttachment)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acb_OtherAttachment)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbc_Descr)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.txt_LastName);
            this.panel1.Controls.Add(this.txt_FirstName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20);
            this.panel1.Size = new System.Drawing.Size(863, 80);
            this.panel1.TabIndex = 0;
            // 
            // txt_LastName
            // 
            this.txt_LastName.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_LastName.Location = new System.Drawing.Point(315, 23);
            this.txt_LastName.Name = "txt_LastName";
            this.txt_LastName.NullText = "Last name";
            this.txt_LastName.Padding = new System.Windows.Forms.Padding(5);
            this.txt_LastName.Size = new System.Drawing.Size(209, 34);
            this.txt_LastName.TabIndex = 1;
            this.txt_LastName.TextChanged += new System.EventHandler(this.meb_Email_TextChanged);
            // 
            // txt_FirstName
            // 
            this.txt_FirstName.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txt_FirstName.Location = new System.Drawing.Point(23, 23);
            this.txt_FirstName.Name = "txt_FirstName";
            this.txt_FirstName.NullText = "First name";
            this.txt_FirstName.Padding = new System.Windows.Forms.Padding(5);
            this.txt_FirstName.Size = new System.Drawing.Size(219, 34);
            this.txt_FirstName.TabIndex = 0;
            this.txt_FirstName.TextChanged += new System.EventHandler(this.meb_Email_TextChanged);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.meb_Email);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(20);
            this.panel2.Size = new System.Drawing.Size(863, 80);
            this.panel2.TabIndex = 1;
            // 
            // meb_Email
            // 
            this.meb_Email.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.meb_Email.Location = new System.Drawing.Point(23, 23);
            this.meb_Email.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.meb_Email.Name = "meb_Email";
            this.meb_Email.NullText = "Email";
            this.meb_Email.Padding = new System.Windows.Forms.Padding(5);
            this.meb_Email.Size = new System.Drawing.Size(501, 34);
            this.meb_Email.TabIndex = 0;
            this.meb_Email.TabStop = false;
            this.meb_Email.TextChanged += new System.EventHandler(this.meb_Email_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.acb_DefaultAttachment);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 160);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20, 20, 20, 20);
            this.panel3.Size = new System.Drawing.Size(863, 124);
            this.panel3.TabIndex = 4;
            // 
            // acb_DefaultAttachment
            // 
            this.acb_DefaultAttachment.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.acb_DefaultAttachment.Location = new System.Drawing.Point(23, 23);
            this.acb_DefaultAttachment.Multiline = true;
            this.acb_DefaultAttachment.Name = "acb_DefaultAttachment";
            this.acb_DefaultAttachment.Padding = new System.Windows.Forms.Padding(5);
            this.acb_DefaultAttachment.Size = new System.Drawing.Size(820, 78);
            this.acb_DefaultAttachment.TabIndex = 0;
            this.acb_DefaultAttachment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Disable_Attachment_KeyDown);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.acb_OtherAttachment);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 284);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(20);
            this.panel4.Size = new System.Drawing.Size(863, 124);
            this.panel4.TabIndex = 5;
            // 
            // acb_OtherAttachment
            // 
            this.acb_OtherAttachment.AllowDrop = true;
            this.acb_OtherAttachment.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.acb_OtherAttachment.Location = new System.Drawing.Point(23, 23);
            this.acb_OtherAttachment.Multiline = true;
            this.acb_OtherAttachment.Name = "acb_OtherAttachment";
            this.acb_OtherAttachment.NullText = "Paste screenshot or drag a file to this area to upload.";
            this.acb_OtherAttachment.Padding = new System.Windows.Forms.Padding(5);
            this.acb_OtherAttachment.Size = new System.Drawing.Size(820, 78);
            this.acb_OtherAttachment.TabIndex = 0;
            this.acb_OtherAttachment.DragDrop += new System.Windows.Forms.DragEventHandler(this.acb_OtherAttachment_DragDrop);
            this.acb_OtherAttachment.DragEnter += new System.Windows.Forms.DragEventHandler(this.acb_OtherAttachment_DragEnter);
            this.acb_OtherAttachment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Disable_Attachment_KeyDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tbc_Descr);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 408);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(20);
            this.panel5.Size = new System.Drawing.Size(863, 254);
            this.panel5.TabIndex = 2;
            // 
            // tbc_Descr
            // 
            this.tbc_Descr.AcceptsReturn = true;
            this.tbc_Descr.AutoScroll = true;
            this.tbc_Descr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_Descr.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tbc_Descr.Location = new System.Drawing.Point(20, 20);
            this.tbc_Descr.Multiline = true;
            this.tbc_Descr.Name = "tbc_Descr";
            this.tbc_Descr.NullText = "Please describe your problem in detail (such as how to reproduce it, etc)";
            this.tbc_Descr.Padding = new System.Windows.Forms.Padding(5);
            this.tbc_Descr.Size = new System.Drawing.Size(823, 214);
            this.tbc_Descr.TabIndex = 0;
            this.tbc_Descr.TextChanged += new System.EventHandler(this.meb_Email_TextChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radButton1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 662);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(20);
            this.panel6.Size = new System.Drawing.Size(863, 88);
            this.panel6.TabIndex = 3;
            // 
            // radButton1
            // 
            this.radButton1.AutoSize = true;
            this.radButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(118)))), ((int)(((byte)(246)))));
            this.radButton1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radButton1.ForeColor = System.Drawing.Color.White;
            this.radButton1.Location = new System.Drawing.Point(764, 20);
            this.radButton1.Name = "radButton1";
            this.radButton1.Padding = new System.Windows.Forms.Padding(10);
            this.radButton1.Size = new System.Drawing.Size(79, 45);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "Submit";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // SupportRequest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(863, 750);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupportRequest";
            this.ShowIcon = false;
            this.Text = "Request Support";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstName)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meb_Email)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.acb_DefaultAttachment)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.acb_OtherAttachment)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbc_Descr)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadTextBox txt_LastName;
        private Telerik.WinControls.UI.RadTextBox txt_FirstName;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadMaskedEditBox meb_Email;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadAutoCompleteBox acb_DefaultAttachment;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadAutoCompleteBox acb_OtherAttachment;
        private System.Windows.Forms.Panel panel5;
        private Telerik.WinControls.UI.RadTextBoxControl tbc_Descr;
        private System.Windows.Forms.Panel panel6;
        private Telerik.WinControls.UI.RadButton radButton1;
    }
}
