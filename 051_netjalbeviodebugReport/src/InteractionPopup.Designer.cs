namespace net.jalbevio.debugReport
{
	partial class InteractionPopup 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InteractionPopup));
            this.btn_Resume = new Telerik.WinControls.UI.RadButton();
            this.btn_Func_1 = new Telerik.WinControls.UI.RadButton();
            this.btn_Func_2 = new Telerik.WinControls.UI.RadButton();
            this.pnl_main = new Telerik.WinControls.UI.RadPanel();
            this.pnl_content = new Telerik.WinControls.UI.RadPanel();
            this.lbl_content = new System.Windows.Forms.Label();
            this.pnl_buttons = new Telerik.WinControls.UI.RadPanel();
            this.radLabel_Timer = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Resume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_main)).BeginInit();
            this.pnl_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_content)).BeginInit();
            this.pnl_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_buttons)).BeginInit();
            this.pnl_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_Timer)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Resume
            // 
            this.btn_Resume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Resume.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Resume.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btn_Resume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btn_Resume.Location = new System.Drawing.Point(115, 7);
            this.btn_Resume.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Resume.Name = "btn_Resume";
            this.btn_Resume.Size = new System.Drawing.Size(110, 23);
            this.btn_Resume.TabIndex = 0;
            this.btn_Resume.Text = "Resume scenario";
            this.btn_Resume.UseMnemonic = false;
            this.btn_Resume.Click += new System.EventHandler(this.btn_Resume_Click);
            this.btn_Resume.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_Resume.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btn_Func_1
            // 
            this.btn_Func_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Func_1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Func_1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btn_Func_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btn_Func_1.Location = new System.Drawing.Point(225, 7);
            this.btn_Func_1.Name = "btn_Func_1";
            this.btn_Func_1.Size = new System.Drawing.Size(110, 23);
            this.btn_Func_1.TabIndex = 1;
            this.btn_Func_1.Text = "Button2";
            this.btn_Func_1.UseMnemonic = false;
            this.btn_Func_1.Click += new System.EventHandler(this.btn_Func_1_Click);
            this.btn_Func_1.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_Func_1.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btn_Func_2
            // 
            this.btn_Func_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Func_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Func_2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btn_Func_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btn_Func_2.Location = new System.Drawing.Point(335, 7);
            this.btn_Func_2.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btn_Func_2.Name = "btn_Func_2";
            this.btn_Func_2.Size = new System.Drawing.Size(110, 23);
            this.btn_Func_2.TabIndex = 2;
            this.btn_Func_2.Text = "Button3";
            this.btn_Func_2.UseMnemonic = false;
            this.btn_Func_2.Click += new System.EventHandler(this.btn_Func_2_Click);
            this.btn_Func_2.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_Func_2.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // pnl_main
            // 
            this.pnl_main.AutoSize = true;
            this.pnl_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnl_main.Controls.Add(this.pnl_content);
            this.pnl_main.Controls.Add(this.pnl_buttons);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.MinimumSize = new System.Drawing.Size(426, 128);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.RootElement.MinSize = new System.Drawing.Size(426, 128);
            this.pnl_main.Size = new System.Drawing.Size(465, 167);
            this.pnl_main.TabIndex = 3;
            // 
            // pnl_content
            // 
            this.pnl_content.AutoSize = true;
            this.pnl_content.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnl_content.Controls.Add(this.lbl_content);
            this.pnl_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_content.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pnl_content.Location = new System.Drawing.Point(0, 0);
            this.pnl_content.MinimumSize = new System.Drawing.Size(300, 72);
            this.pnl_content.Name = "pnl_content";
            this.pnl_content.Padding = new System.Windows.Forms.Padding(15, 10, 15, 5);
            this.pnl_content.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.pnl_content.RootElement.MinSize = new System.Drawing.Size(300, 72);
            this.pnl_content.Size = new System.Drawing.Size(465, 130);
            this.pnl_content.TabIndex = 4;
            this.pnl_content.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_content
            // 
            this.lbl_content.BackColor = System.Drawing.Color.White;
            this.lbl_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_content.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lbl_content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lbl_content.Location = new System.Drawing.Point(15, 10);
            this.lbl_content.MaximumSize = new System.Drawing.Size(1024, 768);
            this.lbl_content.MinimumSize = new System.Drawing.Size(317, 82);
            this.lbl_content.Name = "lbl_content";
            this.lbl_content.Size = new System.Drawing.Size(435, 115);
            this.lbl_content.TabIndex = 0;
            this.lbl_content.UseMnemonic = false;
            // 
            // pnl_buttons
            // 
            this.pnl_buttons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnl_buttons.Controls.Add(this.radLabel_Timer);
            this.pnl_buttons.Controls.Add(this.btn_Resume);
            this.pnl_buttons.Controls.Add(this.btn_Func_1);
            this.pnl_buttons.Controls.Add(this.btn_Func_2);
            this.pnl_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_buttons.Location = new System.Drawing.Point(0, 130);
            this.pnl_buttons.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.pnl_buttons.Name = "pnl_buttons";
            this.pnl_buttons.Padding = new System.Windows.Forms.Padding(20, 7, 20, 7);
            this.pnl_buttons.Size = new System.Drawing.Size(465, 37);
            this.pnl_buttons.TabIndex = 4;
            // 
            // radLabel_Timer
            // 
            this.radLabel_Timer.AutoSize = false;
            this.radLabel_Timer.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.radLabel_Timer.ForeColor = System.Drawing.Color.Red;
            this.radLabel_Timer.Location = new System.Drawing.Point(4, 0);
            this.radLabel_Timer.Name = "radLabel_Timer";
            this.radLabel_Timer.Size = new System.Drawing.Size(108, 34);
            this.radLabel_Timer.TabIndex = 3;
            this.radLabel_Timer.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InteractionPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(465, 167);
            this.Controls.Add(this.pnl_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InteractionPopup";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InteractionPopup";
            ((System.ComponentModel.ISupportInitialize)(this.btn_Resume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_main)).EndInit();
            this.pnl_main.ResumeLayout(false);
            this.pnl_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_content)).EndInit();
            this.pnl_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_buttons)).EndInit();
            this.pnl_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_Timer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadButton btn_Resume;
		private Telerik.WinControls.UI.RadButton btn_Func_1;
		private Telerik.WinControls.UI.RadButton btn_Func_2;
		private Telerik.WinControls.UI.RadPanel pnl_main;
		private Telerik.WinControls.UI.RadPanel pnl_buttons;
		private Telerik.WinControls.UI.RadPanel pnl_content;
		private System.Windows.Forms.Label lbl_content;
		private Telerik.WinControls.UI.RadLabel radLabel_Timer;
    }
}
