/*
 * Dialog for setting or clearing the settings password. Two watermark text boxes take the password
 * and its confirmation, and their TextChanged handlers write live feedback into the shared
 * label_pw_match. Apply rejects untouched input, short input and mismatches. Otherwise it stores
 * the SHA-256 hash of the password under "SettingPassword", sets DialogResult.Yes and closes.
 * Remove stores an empty string and sets DialogResult.No.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using net.beltero.bsl.utils;

namespace WebSiteMonitorTray
{
  public partial class PasswordRegisterForm : Form
  {
    /// <summary>
    /// Tooltip text and background colours, plus the pen colour of the border that Tooltip_Draw
    /// adds.
    /// </summary>
    private Color colorTooltipFont = Color.FromArgb(0x44, 0x52, 0xDE);
    private Color colorTooltipBack = Color.FromArgb(0xF6, 0xF6, 0xF6);
    private Color colorButtonBorderMouseUp = Color.FromArgb(0x97, 0xA1, 0xF8);

    public PasswordRegisterForm()
    {
      InitializeComponent();
      InitDescription();
      
      this.Text = Properties.Resources.String_Property_SettingPassword;
    }

    private void InitDescription()
    {
      textBox_pw.bUsePasswordString = true;
      textBox_pw_check.bUsePasswordString = true;
      textBox_pw.SetWatermarkText = Properties.Resources.String_Message_Password;
      textBox_pw_check.SetWatermarkText = Properties.Resources.String_Message_Password_Check;

      // The designer turned masking on. It is off here, and the Apply handler turns it back on for
      // any box it clears.
      textBox_pw.UseSystemPasswordChar = false;
      textBox_pw_check.UseSystemPasswordChar = false;

      setToolTip(textBox_pw, Properties.Resources.String_Message_Password);
      setToolTip(textBox_pw_check, Properties.Resources.String_Message_Password_Check);
    }

    /// <summary>
    /// Null or empty text adds no tooltip; otherwise each call makes its own owner-drawn ToolTip.
    /// </summary>
    private void setToolTip(Control c, string text = "")
    {
      string ttText = text;
      if (string.IsNullOrEmpty(text))
      {
        return;
      }

      ToolTip tt = new ToolTip
      {
        OwnerDraw = true
      };
      tt.Draw += new DrawToolTipEventHandler(Tooltip_Draw);
      tt.BackColor = colorTooltipBack;
      tt.ForeColor = colorTooltipFont;
      tt.SetToolTip(c, ttText);
    }
    private void Tooltip_Draw(object sender, DrawToolTipEventArgs e)
    {
      e.DrawBackground();

      float thickness = 1f;

      using (Pen pen = new Pen(colorButtonBorderMouseUp, thickness))
      {
        // Taking one pixel off the width and height keeps the right and bottom edges inside the
        // bounds: for a 100 by 20 tip the border spans pixels 0 to 99 and 0 to 19.
        e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, e.Bounds.Width - (int)thickness, e.Bounds.Height - (int)thickness));
      }

      e.DrawText(TextFormatFlags.VerticalCenter);
    }

    private void btn_apply_Click(object sender, EventArgs e)
    {
      // The box still shows its watermark text, so nothing was typed; clear it, mask it and wait
      // for input.
      if (textBox_pw.Text.Equals(Properties.Resources.String_Message_Password))
      {
        textBox_pw.Text = "";
        textBox_pw.UseSystemPasswordChar = true;
        textBox_pw.Focus();
        return;
      }

      // A 7-character entry stops here with the minimum-length message.
      if (textBox_pw.Text.Length < 8)
      {
        label_pw_match.Text = Properties.Resources.String_Message_Password_Min_Length;
        label_pw_match.ForeColor = Color.DarkRed;
        textBox_pw.Focus();
        return;
      }


      if (textBox_pw.Text.Equals(textBox_pw_check.Text))
      {
        DialogResult = DialogResult.Yes;

        var hashPw = AESUtil.GetSHA256HashString(textBox_pw.Text);

        MirelorRegistry.WriteMirelorReg("SettingPassword", hashPw);
        Close();
      }
      else
      {
        textBox_pw_check.Text = "";
        textBox_pw_check.UseSystemPasswordChar = true;
        textBox_pw_check.Focus();
        label_pw_match.Text = Properties.Resources.String_Message_Password_NotMatched;
        label_pw_match.ForeColor = Color.DarkRed;
      }
    }

    private void btn_remove_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.No;
      textBox_pw.Text = textBox_pw_check.Text = "";
      // An empty value stands for no password.
      MirelorRegistry.WriteMirelorReg("SettingPassword", "");
    }

    private void textBox_pw_check_TextChanged(object sender, EventArgs e)
    {
      // When the box is blank or still shows its watermark, no match message is shown yet.
      if (textBox_pw_check.Text.Length == 0 || textBox_pw_check.Text.Equals(Properties.Resources.String_Message_Password_Check))
      {
        label_pw_match.Text = "";
        return;
      }


      if (textBox_pw.Text.Equals(textBox_pw_check.Text))
      {
        label_pw_match.Text = Properties.Resources.String_Message_Password_Matched;
        label_pw_match.ForeColor = Color.DarkGreen;
      }
      else
      {
        label_pw_match.Text = Properties.Resources.String_Message_Password_NotMatched;
        label_pw_match.ForeColor = Color.DarkRed;
      }
    }

    private void textBox_pw_TextChanged(object sender, EventArgs e)
    {
      // Shares label_pw_match with the match check, so typing here replaces any match message with
      // the length warning or a blank label.
      if (textBox_pw.Text.Length < 8)
      {
        label_pw_match.Text = Properties.Resources.String_Message_Password_Min_Length;
        label_pw_match.ForeColor = Color.DarkRed;
      }
      else
      {
        label_pw_match.Text = "";
      }
    }
  }
}
