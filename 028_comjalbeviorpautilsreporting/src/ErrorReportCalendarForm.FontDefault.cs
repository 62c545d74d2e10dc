using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace com.jalbevio.rpa.utils.reporting
{
    public partial class ErrorReportCalendarForm
    {
        /// <summary>
        /// Puts every day cell of the month view back to the regular font, so that setDateFontBold marks only the days
        /// with logs in the view shown.
        /// </summary>
        private void setDateFontDefault()
        {
            MonthViewElement monthViewElement = radCalendar1.CalendarElement.CalendarVisualElement as MonthViewElement;
            foreach (RadElement element in monthViewElement.TableElement.Children)
            {
                CalendarCellElement cell = element as CalendarCellElement;
                if (cell != null)
                {
                    cell.Font = new Font(cell.Font, FontStyle.Regular);
                }
            }
        }
    }
}
