using net.jalbevio.WinApis;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace net.jalbevio.debugReport
{
    /// <summary>
    /// Results a popup can report; TimeOut marks a close not caused by a button.
    /// </summary>
    public enum InteractionPopupResult
    {
        Resume,
        Step1,
        Step2,
        TimeOut
    }
}
