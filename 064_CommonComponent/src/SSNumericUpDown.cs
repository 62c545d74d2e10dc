/*
 * A NumericUpDown that marks wheel events handled, so the base skips its own wheel handling; the
 * handler name is the same as in the combo box.
 */
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSNumericUpDown : NumericUpDown
    {
        public SSNumericUpDown()
        {
            MouseWheel += new MouseEventHandler(SSComboBox_MouseWheel);
        }

        private void SSComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Mono raises a plain MouseEventArgs for the wheel.
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }
    }
}
