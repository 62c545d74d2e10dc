/*
 * Adds no members or behavior to the RadPanel it derives from.
 */
using Telerik.WinControls;

namespace net.jalbevio.debugReport
{
    public class RadPanelNoneBorder : Telerik.WinControls.UI.RadPanel
    {
        public RadPanelNoneBorder()
        {
        }       
    }
}
