namespace WindowsVaultLibrary
{
    partial class WindowsVaultInputForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.TextBox textBox_Value;
        private System.Windows.Forms.Button button_apply;
        private System.Windows.Forms.CheckBox checkBox_Security;

        private void button_apply_Click(object sender, System.EventArgs e)
        {
            VariableValue = textBox_Value.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void checkBox_Security_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_Security.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                textBox_Value.UseSystemPasswordChar = true;
            }
            else
            {
                textBox_Value.UseSystemPasswordChar = false;
            }

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Info = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_Value = new System.Windows.Forms.TextBox();
            this.button_apply = new System.Windows.Forms.Button();
            this.checkBox_Security = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(13, 13);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(211, 24);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "Please set the Windows Vault value.\r\n(up to 120 characters)";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(17, 158);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(278, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // textBox_Value
            // 
            this.textBox_Value.Location = new System.Drawing.Point(17, 54);
            this.textBox_Value.MaxLength = 120;
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.UseSystemPasswordChar = true;
            this.textBox_Value.Size = new System.Drawing.Size(375, 98);
            this.textBox_Value.TabIndex = 3;
            // 
            // button_apply
            // 
            this.button_apply.Location = new System.Drawing.Point(315, 158);
            this.button_apply.Name = "button_apply";
            this.button_apply.Size = new System.Drawing.Size(75, 23);
            this.button_apply.TabIndex = 4;
            this.button_apply.Text = "Apply";
            this.button_apply.UseVisualStyleBackColor = true;
            this.button_apply.Click += new System.EventHandler(this.button_apply_Click);
            // 
            // checkBox_Security
            // 
            this.checkBox_Security.AutoSize = true;
            this.checkBox_Security.Checked = true;
            this.checkBox_Security.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Security.Location = new System.Drawing.Point(299, 13);
            this.checkBox_Security.Name = "checkBox_Security";
            this.checkBox_Security.Size = new System.Drawing.Size(82, 16);
            this.checkBox_Security.TabIndex = 5;
            this.checkBox_Security.Text = "hide value";
            this.checkBox_Security.UseVisualStyleBackColor = true;
            this.checkBox_Security.CheckedChanged += new System.EventHandler(this.checkBox_Security_CheckedChanged);
            // 
            // WindowsVaultInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 186);
            this.Controls.Add(this.checkBox_Security);
            this.Controls.Add(this.button_apply);
            this.Controls.Add(this.textBox_Value);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindowsVaultInputForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Vault value settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
