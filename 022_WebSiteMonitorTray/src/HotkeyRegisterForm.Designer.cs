namespace WebSiteMonitorTray
{
  partial class HotkeyRegisterForm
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
      this.btn_regist = new System.Windows.Forms.Button();
      this.txt_hotkey = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // btn_regist
      // 
      this.btn_regist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(118)))), ((int)(((byte)(246)))));
      this.btn_regist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_regist.ForeColor = System.Drawing.Color.White;
      this.btn_regist.Location = new System.Drawing.Point(333, 9);
      this.btn_regist.Name = "btn_regist";
      this.btn_regist.Size = new System.Drawing.Size(75, 31);
      this.btn_regist.TabIndex = 0;
      this.btn_regist.Text = "Modify";
      this.btn_regist.UseVisualStyleBackColor = false;
      this.btn_regist.Click += new System.EventHandler(this.btn_regist_Click);
      // 
      // txt_hotkey
      // 
      this.txt_hotkey.Location = new System.Drawing.Point(32, 15);
      this.txt_hotkey.Name = "txt_hotkey";
      this.txt_hotkey.Size = new System.Drawing.Size(280, 21);
      this.txt_hotkey.TabIndex = 2;
      this.txt_hotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_hotkey_KeyDown);
      this.txt_hotkey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_hotkey_KeyPress);
      this.txt_hotkey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_hotkey_KeyUp);
      // 
      // HotkeyRegisterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(420, 44);
      this.Controls.Add(this.txt_hotkey);
      this.Controls.Add(this.btn_regist);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "HotkeyRegisterForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Activated += new System.EventHandler(this.HotkeyRegisterForm_Activated);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btn_regist;
    private System.Windows.Forms.TextBox txt_hotkey;
  }
}
