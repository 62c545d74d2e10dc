namespace WebSiteMonitorTray
{
    partial class RegistDeviceForm
    {
        /// <summary>
        /// Account, password and PAM name, an advanced panel with a custom PAM key, Register and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_account = new System.Windows.Forms.Label();
            this.textBox_account = new WebSiteMonitorTray.WatermarkTextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.textBox_password = new WebSiteMonitorTray.WatermarkTextBox();
            this.label_uxRobotName = new System.Windows.Forms.Label();
            this.textBox_uxRobotName = new WebSiteMonitorTray.WatermarkTextBox();
            this.radCollapsiblePanel_Advanced = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.ControlsContainer = this.radCollapsiblePanel_Advanced.PanelContainer;
            this.radCheckBox_UseAdvanced = new Telerik.WinControls.UI.RadCheckBox();
            this.textBox_pamKey = new WebSiteMonitorTray.WatermarkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radPanel_Bottom = new Telerik.WinControls.UI.RadPanel();
            this.btn_register = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.radCollapsiblePanel_Advanced.SuspendLayout();
            this.radPanel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_account
            // 
            this.label_account.Location = new System.Drawing.Point(12, 15);
            this.label_account.Name = "label_account";
            this.label_account.Size = new System.Drawing.Size(90, 20);
            // 
            // textBox_account
            // 
            this.textBox_account.Location = new System.Drawing.Point(110, 12);
            this.textBox_account.Name = "textBox_account";
            this.textBox_account.Size = new System.Drawing.Size(250, 21);
            this.textBox_account.TabIndex = 0;
            // 
            // label_password
            // 
            this.label_password.Location = new System.Drawing.Point(12, 44);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(90, 20);
            this.label_password.Text = "Password";
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(110, 41);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new System.Drawing.Size(250, 21);
            this.textBox_password.TabIndex = 1;
            // 
            // label_uxRobotName
            // 
            this.label_uxRobotName.Location = new System.Drawing.Point(12, 73);
            this.label_uxRobotName.Name = "label_uxRobotName";
            this.label_uxRobotName.Size = new System.Drawing.Size(90, 20);
            // 
            // textBox_uxRobotName
            // 
            this.textBox_uxRobotName.Location = new System.Drawing.Point(110, 70);
            this.textBox_uxRobotName.Name = "textBox_uxRobotName";
            this.textBox_uxRobotName.Size = new System.Drawing.Size(250, 21);
            this.textBox_uxRobotName.TabIndex = 2;
            this.textBox_uxRobotName.Enter += new System.EventHandler(this.textBox_uxRobotName_Enter);
            // 
            // radCollapsiblePanel_Advanced
            // 
            this.radCollapsiblePanel_Advanced.Location = new System.Drawing.Point(12, 100);
            this.radCollapsiblePanel_Advanced.Name = "radCollapsiblePanel_Advanced";
            this.radCollapsiblePanel_Advanced.HeaderText = "Advanced";
            this.radCollapsiblePanel_Advanced.Size = new System.Drawing.Size(348, 60);
            this.radCollapsiblePanel_Advanced.TabIndex = 3;
            this.radCollapsiblePanel_Advanced.Expanded += new System.EventHandler(this.radCollapsiblePanel_Advanced_Expanded);
            this.radCollapsiblePanel_Advanced.Collapsed += new System.EventHandler(this.radCollapsiblePanel_Advanced_Collapsed);
            this.ControlsContainer.Controls.Add(this.textBox_pamKey);
            this.ControlsContainer.Controls.Add(this.radCheckBox_UseAdvanced);
            // 
            // radCheckBox_UseAdvanced
            // 
            this.radCheckBox_UseAdvanced.Location = new System.Drawing.Point(4, 8);
            this.radCheckBox_UseAdvanced.Name = "radCheckBox_UseAdvanced";
            this.radCheckBox_UseAdvanced.Size = new System.Drawing.Size(150, 20);
            this.radCheckBox_UseAdvanced.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_UseAdvanced_ToggleStateChanged);
            // 
            // textBox_pamKey
            // 
            this.textBox_pamKey.Enabled = false;
            this.textBox_pamKey.Location = new System.Drawing.Point(160, 6);
            this.textBox_pamKey.MaxLength = 12;
            this.textBox_pamKey.Name = "textBox_pamKey";
            this.textBox_pamKey.Size = new System.Drawing.Size(180, 21);
            this.textBox_pamKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_pamKey_KeyPress);
            this.textBox_pamKey.Leave += new System.EventHandler(this.textBox_pamKey_Leave);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 40);
            // 
            // radPanel_Bottom
            // 
            this.radPanel_Bottom.Controls.Add(this.btn_cancel);
            this.radPanel_Bottom.Controls.Add(this.btn_register);
            this.radPanel_Bottom.Controls.Add(this.label1);
            this.radPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel_Bottom.Name = "radPanel_Bottom";
            this.radPanel_Bottom.Size = new System.Drawing.Size(372, 40);
            // 
            // btn_register
            // 
            this.btn_register.Location = new System.Drawing.Point(160, 8);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(95, 26);
            this.btn_register.TabIndex = 4;
            this.btn_register.Text = "Register";
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            this.btn_register.MouseHover += new System.EventHandler(this.btn_MouseHover);
            this.btn_register.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(265, 8);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(95, 26);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseHover += new System.EventHandler(this.btn_MouseHover);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // RegistDeviceForm
            // 
            this.AcceptButton = this.btn_register;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(372, 210);
            this.Controls.Add(this.radCollapsiblePanel_Advanced);
            this.Controls.Add(this.textBox_uxRobotName);
            this.Controls.Add(this.label_uxRobotName);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.textBox_account);
            this.Controls.Add(this.label_account);
            this.Controls.Add(this.radPanel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RegistDeviceForm";
            this.radCollapsiblePanel_Advanced.ResumeLayout(false);
            this.radPanel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
