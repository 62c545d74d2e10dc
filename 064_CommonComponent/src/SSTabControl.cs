/*
 * A TabControl that returns false for Ctrl+Tab (LButton | Back equals Keys.Tab) instead of calling
 * the base; Ctrl+Shift+Tab still reaches the base.
 */
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSTabControl : TabControl
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == (Keys.LButton | Keys.Back | Keys.Control))
            {
                return false;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
