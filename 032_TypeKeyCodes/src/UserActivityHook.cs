using System;
using System.Windows.Forms;

namespace WebSiteMonitor.Win32API
{
    /// <summary>
    /// Keyboard hook of the key-code list: reports every key pressed and released in this application as KeyDown/KeyUp
    /// (left and right modifiers told apart, as a low-level hook reports them); a handler that sets Handled swallows
    /// the key. It watches the application's message loop through a message filter, which needs no user32 hook.
    /// </summary>
    public class UserActivityHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        private readonly bool keyboard;
        private bool started;

        public UserActivityHook(bool installMouseHook, bool installKeyboardHook)
        {
            keyboard = installKeyboardHook;
            Start();
        }

        public void Start()
        {
            if (!keyboard || started) return;
            Application.AddMessageFilter(this);
            started = true;
        }

        public void Stop()
        {
            if (!started) return;
            Application.RemoveMessageFilter(this);
            started = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
            if (!down && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYUP) return false;
            Keys key = (Keys)((long)m.WParam & 0xFFFF);
            int scan = (int)(((long)m.LParam >> 16) & 0xFF);
            bool extended = (((long)m.LParam >> 24) & 1) == 1;
            // Right-hand modifiers: PC scan codes (Ctrl and Alt extended, right Shift 0x36), or X keycodes on Mono.
            bool right = scan == 0x36 || scan == 0x69 || scan == 0x6C || scan == 0x3E || ((scan == 0x1D || scan == 0x38) && extended);
            if (key == Keys.ControlKey) key = right ? Keys.RControlKey : Keys.LControlKey;
            else if (key == Keys.Menu) key = right ? Keys.RMenu : Keys.LMenu;
            else if (key == Keys.ShiftKey) key = right ? Keys.RShiftKey : Keys.LShiftKey;
            var e = new KeyEventArgs(key);
            (down ? KeyDown : KeyUp)?.Invoke(this, e);
            return e.Handled;
        }
    }
}
