/*
 * Lets the user record a key combination and store it in the registry. The constructor loads the
 * saved display text into txt_hotkey, defaulting to "Ctrl + Alt + Shift + S". Each KeyDown in that
 * box rebuilds a readable label and a comma-separated flag string kept in hotkeyString. Clicking
 * the button writes the flag string as StopHotKey and the box's text as StopHotKeyString, then
 * closes the form.
 */
using System;
using System.Windows.Forms;
using System.Web;
using net.beltero.bsl.utils;

namespace WebSiteMonitorTray
{
  public partial class HotkeyRegisterForm : Form
  {
    /// <summary>
    /// Stays empty until a key goes down in txt_hotkey; registering without one leaves the stored
    /// StopHotKey as it is.
    /// </summary>
    private string hotkeyString = "";

    
    public HotkeyRegisterForm()
    {
      InitializeComponent();
      this.StartPosition = FormStartPosition.CenterParent;

      ReadHotkeyString();
      this.Text = Properties.Resources.String_Property_Hotkeys_Desc;
      
    }

    private void ReadHotkeyString()
    {
      string text = (string)MirelorRegistry.ReadMirelorReg("StopHotKeyString", "Ctrl + Alt + Shift + S");
      txt_hotkey.Text = text;
    }
    private void txt_hotkey_KeyDown(object sender, KeyEventArgs e)
    {
      string sendkey = "";
      if (e.Control)
      {
        sendkey += "Ctrl + ";
      }
      if (e.Shift)
      {
        sendkey += "Shift + ";
      }
      if (e.Alt)
      {
        sendkey += "Alt + ";
      }


      // Five flags then the key name: Ctrl+Shift+S gives "True,True,False,False,False,S". The two
      // Win flags are true only when the pressed key is itself a Win key. Pressing only a modifier
      // leaves a trailing comma and no key name.
      hotkeyString = string.Format("{0},{1},{2},{3},{4},",
                                    e.Control, e.Shift, e.Alt, e.KeyCode == Keys.LWin, e.KeyCode == Keys.RWin);

      if (e.KeyCode != Keys.ControlKey
        && e.KeyCode != Keys.LControlKey
        && e.KeyCode != Keys.RControlKey
        && e.KeyCode != Keys.Control
        && e.KeyCode != Keys.Alt
        && e.KeyCode != Keys.Menu
        && e.KeyCode != Keys.RMenu
        && e.KeyCode != Keys.LMenu
        && e.KeyCode != Keys.Shift
        && e.KeyCode != Keys.ShiftKey
        && e.KeyCode != Keys.LShiftKey
        && e.KeyCode != Keys.RShiftKey)
      {
        sendkey += e.KeyCode;
        hotkeyString += e.KeyCode;
      }
      txt_hotkey.Text = sendkey;
      e.Handled = false;

    }

    private void txt_hotkey_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = false;
    }

    private void txt_hotkey_KeyUp(object sender, KeyEventArgs e)
    {
      e.Handled = false;
    }

    private void btn_regist_Click(object sender, EventArgs e)
    {
      // Empty only when no key has gone down since the form opened, so the stored values stay as
      // they are.
      if (!string.IsNullOrEmpty(hotkeyString))
      {
        RegistHotkeyString(hotkeyString);
      }
      Close();
    }

    private void RegistHotkeyString(string text)
    {
      MirelorRegistry.WriteMirelorReg("StopHotKey", text);
      MirelorRegistry.WriteMirelorReg("StopHotKeyString", txt_hotkey.Text);
    }

    private void HotkeyRegisterForm_Activated(object sender, EventArgs e)
    {
      // Puts the caret in the box so keystrokes reach the KeyDown handler without a click.
      txt_hotkey.Focus();
    }
  }
}
