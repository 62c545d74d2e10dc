/*
 * Extends the Telerik calendar so that a left-button drag or a Shift+click selects a run of
 * consecutive days from an anchor date, capped at maxSelectDay days. A plain left press on a day
 * cell sets the anchor (beforeSelectedDate). A Shift press selects the run from the anchor to the
 * clicked day at once and skips the base handler. While the button stays down, each mouse move
 * over a day rebuilds the run through CalcSelectData and SetSelectDate. Releasing an arrow key
 * without Shift moves the anchor to the focused date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace com.jalbevio.rpa.utils.reporting
{
    public class RadCalendarExtends : Telerik.WinControls.UI.RadCalendar
    {
        /// <summary>
        /// Upper bound on the days in a run built by CalcSelectData; the anchor itself counts, so
        /// 28 means the anchor plus 27 further days.
        /// </summary>
        private int maxSelectDay = 28;

        public DateTime lastDownDate;
        public DateTime lastUpDate;
        /// <summary>
        /// Anchor from which every run starts; it is replaced on a plain click or an arrow-key
        /// release without Shift, and kept while Shift is held.
        /// </summary>
        public DateTime beforeSelectedDate;
        /// <summary>
        /// Set by a left press on a day cell and cleared by any left release; OnMouseMove rebuilds
        /// the selection only while it is set.
        /// </summary>
        private bool bButtonDown = false;
        private bool IsShiftKeyPress
        {
            get
            {
                return (ModifierKeys & Keys.Shift) != 0;
            }
        }
        public DateTime SelectionRangeStart
        {
            get
            {
                // With nothing selected, the current day is returned so callers always get a date.
                if (this.SelectedDates.Count == 0)
                {
                    return DateTime.Today;
                }

                // Sorting makes the result independent of the order in which dates were added to
                // SelectedDates.
                return this.SelectedDates.OrderBy(o => o).FirstOrDefault();
            }
        }

        public DateTime SelectionRangeEnd
        {
            get
            {

                if (this.SelectedDates.Count == 0)
                {
                    return DateTime.Today;
                }

                return this.SelectedDates.OrderBy(o => o).LastOrDefault();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Other buttons return before the base handler, so they never change the selection;
            // presses outside a day cell reach the base handler with the fields unchanged.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var result = this.ElementTree.GetElementAtPoint(e.Location);
            if ((result != null) && (result is Telerik.WinControls.UI.CalendarCellElement))
            {
                bButtonDown = true;

                var cell = result as Telerik.WinControls.UI.CalendarCellElement;
                if (cell != null)
                {
                    lastDownDate = cell.Date;
                }

                // On a plain click the clicked day becomes the new anchor, and the base handler
                // then does its normal single selection.
                if (false == IsShiftKeyPress)
                {

                    RemoveFocusedDate(true);

                    beforeSelectedDate = lastDownDate;
                }
                else
                {
                    RemoveFocusedDate(true);
                    // FocusedDate不包含在selectdate中会闪烁
                    this.FocusedDate = beforeSelectedDate;

                    SelectDateByShiftKey(lastDownDate);
                    // Skipping the base handler keeps it from replacing the run just set with a
                    // single-day selection.
                    return;
                }

            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Cleared before the hit test, so the drag ends even when the button is released
            // outside a day cell.
            bButtonDown = false;

            var result = this.ElementTree.GetElementAtPoint(e.Location);

            if ((result != null) && (result is Telerik.WinControls.UI.CalendarCellElement))
            {
                var cell = result as Telerik.WinControls.UI.CalendarCellElement;
                if (cell != null)
                {
                    lastUpDate = cell.Date;
                }

                // A Shift release only redraws and skips the base handler, so the run chosen in
                // OnMouseDown is kept.
                if (IsShiftKeyPress)
                {
                    this.InvalidateCalendar();
                    return;
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            return;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Covers the four arrow keys, whose Keys values are consecutive.
            if (e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
            {
                // FocusedDate is read before RemoveFocusedDate and written back afterwards, so the
                // day reached by the arrow key stays focused and also becomes lastDownDate.
                var lastFocusedDate = this.FocusedDate;
                RemoveFocusedDate(true);
                lastDownDate = this.FocusedDate = lastFocusedDate;
                if (false == IsShiftKeyPress)
                {
                    beforeSelectedDate = lastDownDate;
                }
            }
            base.OnKeyUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (bButtonDown)
            {
                var result = this.ElementTree.GetElementAtPoint(e.Location);
                if ((result != null) && (result is Telerik.WinControls.UI.CalendarCellElement))
                {
                    var cell = result as Telerik.WinControls.UI.CalendarCellElement;
                    if (cell != null)
                    {
                        
                        // Each move over a day rebuilds the whole run from the anchor to the
                        // hovered day, so dragging back shrinks the selection.
                        SetSelectDate(CalcSelectData(cell.Date));
                    }
                }
            }
            base.OnMouseMove(e);
        }
        private void SelectDateByShiftKey(DateTime lastSelected)
        {
            if (false == IsShiftKeyPress)
            {
                return;
            }

            SetSelectDate(CalcSelectData(lastSelected));
        }

        /// <summary>
        /// Walks from the anchor towards the target in the target's direction. With an anchor on
        /// the 10th and a target on the 7th, the gap is -3, so direct is -1 and four days are
        /// produced: 10, 9, 8, 7. With an anchor on the 1st and a target on the 31st, 31 days are
        /// capped to 28 and the run stops at the 28th.
        /// </summary>
        private List<DateTime> CalcSelectData(DateTime lastSelected)
        {
            List<DateTime> newselect = new List<DateTime>();
            var gapDays = CalcDiffDays(beforeSelectedDate, lastSelected);

            int direct = 1;
            if (gapDays < 0)
            {
                direct = -1;
            }

            gapDays = Math.Abs(gapDays) + 1;

            if (gapDays > maxSelectDay)
            {
                gapDays = maxSelectDay;
            }


            for (int i = 0; i < gapDays; i++)
            {
                newselect.Add(beforeSelectedDate.AddDays(i * direct));
            }

            return newselect;
        }

        /// <summary>
        /// Applies only the difference, removing dates missing from newDates and adding new ones,
        /// so dates present in both lists are left untouched.
        /// </summary>
        private void SetSelectDate(List<DateTime> newDates)
        {

            List<DateTime> removeDates = new List<DateTime>();
            foreach (var item in SelectedDates)
            {
                if (false == newDates.Contains(item))
                {
                    removeDates.Add(item);
                }
            }

            List<DateTime> addDates = new List<DateTime>();
            foreach (var newday in newDates)
            {
                if (false == SelectedDates.Contains(newday))
                {
                    addDates.Add(newday);
                }
            }

            if (removeDates.Count > 0)
            {
                SelectedDates.RemoveRange(removeDates.ToArray());
            }

            if (addDates.Count > 0)
            {
                SelectedDates.AddRange(addDates.ToArray());
            }
        }

        /// <summary>
        /// Time of day is dropped first so whole calendar days are counted: 23:00 on one day and
        /// 01:00 on the next give 1, not 0.
        /// </summary>
        private int CalcDiffDays(DateTime date1, DateTime date2)
        {
            var a = new DateTime(date1.Year, date1.Month, date1.Day);
            var b = new DateTime(date2.Year, date2.Month, date2.Day);
            return (int)b.Subtract(a).TotalDays;
        }
    }
}
