namespace WebSiteMonitorTray
{
  partial class PasswordRegisterForm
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
      this.btn_apply = new System.Windows.Forms.Button();
      this.btn_remove = new System.Windows.Forms.Button();
      this.label_pw_match = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.textBox_pw_check = new WebSiteMonitorTray.WatermarkTextBox();
      this.textBox_pw = new WebSiteMonitorTray.WatermarkTextBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_apply
      // 
      this.btn_apply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(118)))), ((int)(((byte)(246)))));
      this.btn_apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_apply.ForeColor = System.Drawing.Color.White;
      this.btn_apply.Location = new System.Drawing.Point(106, 96);
      this.btn_apply.Name = "btn_apply";
      this.btn_apply.Size = new System.Drawing.Size(75, 31);
      this.btn_apply.TabIndex = 4;
      this.btn_apply.Text = "Apply";
      this.btn_apply.UseVisualStyleBackColor = false;
      this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
      // 
      // btn_remove
      // 
      this.btn_remove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(118)))), ((int)(((byte)(246)))));
      this.btn_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_remove.ForeColor = System.Drawing.Color.White;
      this.btn_remove.Location = new System.Drawing.Point(187, 96);
      this.btn_remove.Name = "btn_remove";
      this.btn_remove.Size = new System.Drawing.Size(75, 31);
      this.btn_remove.TabIndex = 5;
      this.btn_remove.Text = "Remove";
      this.btn_remove.UseVisualStyleBackColor = false;
      this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
      // 
      // label_pw_match
      // 
      this.label_pw_match.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label_pw_match.Location = new System.Drawing.Point(0, 0);
      this.label_pw_match.Name = "label_pw_match";
      this.label_pw_match.Size = new System.Drawing.Size(254, 27);
      this.label_pw_match.TabIndex = 1;
      this.label_pw_match.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label_pw_match);
      this.panel1.Location = new System.Drawing.Point(8, 66);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(254, 27);
      this.panel1.TabIndex = 6;
      // 
      // textBox_pw_check
      // 
      this.textBox_pw_check.BackColor = System.Drawing.Color.White;
      this.textBox_pw_check.Location = new System.Drawing.Point(8, 39);
      this.textBox_pw_check.MaxLength = 20;
      this.textBox_pw_check.Name = "textBox_pw_check";
      this.textBox_pw_check.Size = new System.Drawing.Size(254, 21);
      this.textBox_pw_check.TabIndex = 3;
      this.textBox_pw_check.UseSystemPasswordChar = true;
      this.textBox_pw_check.TextChanged += new System.EventHandler(this.textBox_pw_check_TextChanged);
      // 
      // textBox_pw
      // 
      this.textBox_pw.BackColor = System.Drawing.Color.White;
      this.textBox_pw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
      this.textBox_pw.Location = new System.Drawing.Point(8, 12);
      this.textBox_pw.MaxLength = 20;
      this.textBox_pw.Name = "textBox_pw";
      this.textBox_pw.Size = new System.Drawing.Size(254, 21);
      this.textBox_pw.TabIndex = 2;
      this.textBox_pw.UseSystemPasswordChar = true;
      this.textBox_pw.TextChanged += new System.EventHandler(this.textBox_pw_TextChanged);
      // 
      // PasswordRegisterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(274, 131);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.textBox_pw_check);
      this.Controls.Add(this.textBox_pw);
      this.Controls.Add(this.btn_remove);
      this.Controls.Add(this.btn_apply);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PasswordRegisterForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btn_apply;
    private System.Windows.Forms.Button btn_remove;
    private WatermarkTextBox textBox_pw;
    private WatermarkTextBox textBox_pw_check;
    private System.Windows.Forms.Label label_pw_match;
    private System.Windows.Forms.Panel panel1;
  }
}
