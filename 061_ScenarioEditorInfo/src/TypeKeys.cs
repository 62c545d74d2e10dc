/*
 * Holds text to type, separate left and right Ctrl, Alt, Shift and Windows flags, a WinForms Keys
 * code, and duration and interval as long values.
 */
using System.Windows.Forms;

namespace ScenarioEditorInfo
{
    public class TypeKeys
    {
        public string txt { get; set; }
        public bool lcontrol { get; set; }
        public bool lalt { get; set; }
        public bool lshift { get; set; }
        public bool rcontrol { get; set; }
        public bool ralt { get; set; }
        public bool rshift { get; set; }
        public bool lWin { get; set; }
        public bool rWin { get; set; }
        public Keys keyCode { get; set; }
        public long duration { get; set; }
        public long interval { get; set; }
    }
}
