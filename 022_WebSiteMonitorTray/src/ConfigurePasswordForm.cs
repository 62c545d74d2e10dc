using System;
using System.Windows.Forms;
using net.beltero.bsl.utils;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// Asks for the settings password (its SHA-256 is kept in the registry value SettingPassword).
	/// bSuccessAuth: the password matched; bExitCloseBtn: the window was closed without an answer.
	/// With allowReadOnly the user may go on read-only instead.
	/// </summary>
	public class ConfigurePasswordForm : Form
	{
		public bool bSuccessAuth = false;
		public bool bExitCloseBtn = true;

		private Label label_input;
		private TextBox textBox_password;
		private Button btn_ok;
		private Button btn_readOnly;

		public ConfigurePasswordForm(bool allowReadOnly)
		{
			this.label_input = new Label { Text = Properties.Resources.String_PasswordForm_Input, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(260, 20) };
			this.textBox_password = new TextBox { Name = "textBox_password", UseSystemPasswordChar = true, Location = new System.Drawing.Point(12, 36), Size = new System.Drawing.Size(260, 21) };
			this.btn_ok = new Button { Name = "btn_ok", Text = Properties.Resources.String_PasswordForm_OK, Location = new System.Drawing.Point(96, 68), Size = new System.Drawing.Size(85, 26) };
			this.btn_readOnly = new Button { Name = "btn_readOnly", Text = Properties.Resources.String_PasswordForm_ReadOnly, Location = new System.Drawing.Point(187, 68), Size = new System.Drawing.Size(85, 26), Visible = allowReadOnly };
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			this.btn_readOnly.Click += new EventHandler(this.btn_readOnly_Click);

			this.Controls.AddRange(new Control[] { this.label_input, this.textBox_password, this.btn_ok, this.btn_readOnly });
			this.AcceptButton = this.btn_ok;
			this.ClientSize = new System.Drawing.Size(284, 106);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigurePasswordForm";
			this.Text = Properties.Resources.String_Message_Password;
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			string settingPassword = (string)MirelorRegistry.ReadMirelorReg("SettingPassword", "");
			if (!AESUtil.GetSHA256HashString(this.textBox_password.Text).Equals(settingPassword))
			{
				MirelorMessageBox.ShowDialog(Properties.Resources.String_Message_Password_Incorrect);
				this.textBox_password.Text = "";
				return;
			}

			this.bSuccessAuth = true;
			this.bExitCloseBtn = false;
			this.Close();
		}

		private void btn_readOnly_Click(object sender, EventArgs e)
		{
			this.bExitCloseBtn = false;
			this.Close();
		}
	}
}
