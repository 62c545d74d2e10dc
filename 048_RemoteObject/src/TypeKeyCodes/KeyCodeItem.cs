using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TypeKeyCodes
{
    /// <summary>
    /// One key combination of a TypeKeys action: the modifiers held and the key, as listed by 032 TypeKeyCodeForm and
    /// carried in ActionValue.keyCodeList across the recorder's IPC (hence [Serializable]). It lives here, below 032 and
    /// 052, so that 032 → 052 → 048 is no cycle. Its JSON names match ScenarioEditorInfo.TypeKeys; duration and interval
    /// are milliseconds, shown in the grid as seconds.
    /// </summary>
    [Serializable]
    public class KeyCodeItem : ICloneable
    {
        public KeyCodeItem() { }

        public KeyCodeItem(bool lcontrol, bool rcontrol, bool lalt, bool ralt, bool lshift, bool rshift, bool lWin, bool rWin, Keys keyCode)
        {
            this.lcontrol = lcontrol;
            this.rcontrol = rcontrol;
            this.lalt = lalt;
            this.ralt = ralt;
            this.lshift = lshift;
            this.rshift = rshift;
            this.lWin = lWin;
            this.rWin = rWin;
            this.keyCode = keyCode;
        }

        public bool isDelete { get; set; }
        public string no { get; set; }

        public bool lcontrol { get; set; }
        public bool lalt { get; set; }
        public bool lshift { get; set; }
        public bool rcontrol { get; set; }
        public bool ralt { get; set; }
        public bool rshift { get; set; }
        public bool lWin { get; set; }
        public bool rWin { get; set; }
        public Keys keyCode { get; set; }
        public long duration { get; set; } = 100;
        public long interval { get; set; } = 100;

        public decimal durationDS { get { return duration / 1000m; } set { duration = (long)(value * 1000m); } }
        public decimal intervalDS { get { return interval / 1000m; } set { interval = (long)(value * 1000m); } }

        /// <summary>Display text, e.g. "LCtrl + LShift + C"; a modifier pressed alone shows once.</summary>
        public string txt
        {
            get
            {
                List<string> parts = new List<string>();
                if (lcontrol) parts.Add("LCtrl");
                if (rcontrol) parts.Add("RCtrl");
                if (lalt) parts.Add("LAlt");
                if (ralt) parts.Add("RAlt");
                if (lshift) parts.Add("LShift");
                if (rshift) parts.Add("RShift");
                if (lWin) parts.Add("LWin");
                if (rWin) parts.Add("RWin");
                switch (keyCode)
                {
                    case Keys.LControlKey: case Keys.RControlKey: case Keys.LMenu: case Keys.RMenu:
                    case Keys.LShiftKey: case Keys.RShiftKey: case Keys.LWin: case Keys.RWin:
                        break;
                    default:
                        parts.Add(keyCode.ToString());
                        break;
                }
                return String.Join(" + ", parts);
            }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
