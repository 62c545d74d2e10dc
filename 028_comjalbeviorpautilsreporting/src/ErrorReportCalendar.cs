/*
 * Month calendar drawn without visual styles: when its handle is created, it calls SetWindowTheme
 * with empty strings on its native window before the base handler runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace com.jalbevio.rpa.utils.reporting
{
    public class ErrorReportCalendar: MonthCalendar
    {
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);

        protected override void OnHandleCreated(EventArgs e)
        {
            SetWindowTheme(this.Handle, string.Empty, string.Empty);
            base.OnHandleCreated(e);
        }
    }
}
