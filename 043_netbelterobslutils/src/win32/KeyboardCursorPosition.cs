using System.Drawing;
using System.Windows.Forms;

namespace net.beltero.WinApis
{
    /// <summary>
    /// Where the text caret is on the screen: the focused control of this process (known through WinForms).
    /// </summary>
    public class KeyboardCursorPosition
    {
        /// <summary>The screen position of the focused control, (0,0) when no control of this process has focus.</summary>
        public Point EvaluateCaretPosition()
        {
            foreach (Form form in Application.OpenForms)
            {
                Control focused = form.ActiveControl;
                if (focused != null && focused.Focused)
                    return focused.PointToScreen(Point.Empty);
            }
            return Point.Empty;
        }
    }
}
