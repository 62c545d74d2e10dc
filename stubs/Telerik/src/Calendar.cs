// Stand-in for Telerik RadControls for WinForms: RadCalendar, a drawn month view with multi-day selection,
// month navigation and per-cell ElementRender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum DayNameFormat { Full, Short, FirstLetter, FirstTwoLetters, Shortest }

    public class CalendarCellElement : LightVisualElement { public DateTime Date { get; internal set; } internal Rectangle bounds; }
    public class CalendarTableElement : LightVisualElement
    {
        internal readonly List<CalendarCellElement> cells = new List<CalendarCellElement>();
        public CalendarCellElement GetCellByDate(DateTime date) { return cells.FirstOrDefault(c => c.Date == date.Date); }
    }
    public class CalendarVisualElement : LightVisualElement { }
    public class MonthViewElement : CalendarVisualElement { public CalendarTableElement TableElement { get; } = new CalendarTableElement(); }
    public class CalendarNavigationElement : LightVisualElement { }
    public class RadCalendarElement : LightVisualElement
    {
        public CalendarNavigationElement CalendarNavigationElement { get; } = new CalendarNavigationElement();
        public CalendarVisualElement CalendarVisualElement { get; } = new MonthViewElement();
    }
    public class RadCalendarDay { public RadCalendarDay(DateTime date) { Date = date; } public DateTime Date { get; } }
    public class RenderElementEventArgs : EventArgs
    {
        public RenderElementEventArgs(LightVisualElement element, RadCalendarDay day) { Element = element; Day = day; }
        public LightVisualElement Element { get; }
        public RadCalendarDay Day { get; }
    }
    public delegate void RenderElementEventHandler(object sender, RenderElementEventArgs e);

    /// <summary>Selected days; every change repaints the calendar and raises its SelectionChanged.</summary>
    public class DateTimeCollection : List<DateTime>
    {
        readonly RadCalendar owner;
        internal DateTimeCollection(RadCalendar owner) { this.owner = owner; }
        public void AddRange(params DateTime[] dates) { base.AddRange(dates.Select(d => d.Date)); owner.OnSelectionChanged(); }
        public void RemoveRange(params DateTime[] dates) { RemoveAll(d => dates.Contains(d)); owner.OnSelectionChanged(); }
        internal void Set(DateTime date) { Clear(); Add(date); owner.OnSelectionChanged(); }
    }

    public class RadCalendar : Control, RadControl, ISupportInitialize
    {
        const int HeaderHeight = 26, NamesHeight = 20, FooterHeight = 22;
        DateTime view = DateTime.Today, focused = DateTime.Today; bool hasFocus = true;
        public RadCalendar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            SelectedDates = new DateTimeCollection(this);
            ElementTree = new ComponentThemableElementTree(p => Table.cells.FirstOrDefault(c => c.bounds.Contains(p)));
            Size = new Size(260, 220); BackColor = Color.White;
            Arrange();
        }
        public RadCalendarElement CalendarElement { get; } = new RadCalendarElement();
        public ComponentThemableElementTree ElementTree { get; }
        CalendarTableElement Table { get { return ((MonthViewElement)CalendarElement.CalendarVisualElement).TableElement; } }
        public DateTimeCollection SelectedDates { get; }
        public bool AllowMultipleSelect { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public DayNameFormat DayNameFormat { get; set; } = DayNameFormat.Short;
        public bool ShowFooter { get; set; }
        public string ThemeName { get; set; }
        public DateTime FocusedDate
        {
            get { return focused; }
            set { focused = value.Date; hasFocus = true; if (focused.Month != view.Month || focused.Year != view.Year) ShowMonth(focused); Invalidate(); }
        }
        /// <summary>Takes the focus mark off the focused day.</summary>
        public void RemoveFocusedDate(bool isProgrammatically) { hasFocus = false; Invalidate(); }
        public void InvalidateCalendar() { Invalidate(); }
        public event EventHandler SelectionChanged, ViewChanged;
        public event RenderElementEventHandler ElementRender;
        internal void OnSelectionChanged() { Invalidate(); SelectionChanged?.Invoke(this, EventArgs.Empty); }

        void ShowMonth(DateTime month) { view = new DateTime(month.Year, month.Month, 1); Arrange(); Invalidate(); ViewChanged?.Invoke(this, EventArgs.Empty); }
        void Arrange()
        {
            var first = new DateTime(view.Year, view.Month, 1);
            int shift = ((int)first.DayOfWeek - (int)Culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
            int h = Math.Max(1, (Height - HeaderHeight - NamesHeight - (ShowFooter ? FooterHeight : 0)) / 6), w = Math.Max(1, Width / 7);
            Table.cells.Clear();
            for (int i = 0; i < 42; i++)
                Table.cells.Add(new CalendarCellElement { Date = first.AddDays(i - shift), Font = Font, bounds = new Rectangle(i % 7 * w, HeaderHeight + NamesHeight + i / 7 * h, w, h) });
            Table.Children.Clear(); Table.Children.AddRange(Table.cells);
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Arrange(); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics; var nav = CalendarElement.CalendarNavigationElement;
            var header = new Rectangle(0, 0, Width, HeaderHeight);
            using (var b = new SolidBrush(nav.back.IsEmpty ? SystemColors.Control : nav.back)) g.FillRectangle(b, header);
            var navFore = nav.fore.IsEmpty ? ForeColor : nav.fore;
            TextRenderer.DrawText(g, view.ToString("MMMM yyyy", Culture), nav.font ?? Font, header, navFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, "<", Font, new Rectangle(0, 0, HeaderHeight, HeaderHeight), navFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, ">", Font, new Rectangle(Width - HeaderHeight, 0, HeaderHeight, HeaderHeight), navFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            for (int i = 0; i < 7; i++)
            {
                var day = (DayOfWeek)(((int)Culture.DateTimeFormat.FirstDayOfWeek + i) % 7);
                string name = DayNameFormat == DayNameFormat.Full ? Culture.DateTimeFormat.GetDayName(day) : DayNameFormat == DayNameFormat.Short ? Culture.DateTimeFormat.GetAbbreviatedDayName(day) : Culture.DateTimeFormat.GetShortestDayName(day);
                TextRenderer.DrawText(g, name, Font, new Rectangle(Table.cells[i].bounds.X, HeaderHeight, Table.cells[i].bounds.Width, NamesHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            foreach (var c in Table.cells)
            {
                ElementRender?.Invoke(this, new RenderElementEventArgs(c, new RadCalendarDay(c.Date)));
                bool selected = SelectedDates.Contains(c.Date);
                using (var b = new SolidBrush(!c.back.IsEmpty ? c.back : selected ? SystemColors.Highlight : BackColor)) g.FillRectangle(b, c.bounds);
                if (!c.BorderColor.IsEmpty || (hasFocus && c.Date == focused))
                    using (var p = new Pen(c.BorderColor.IsEmpty ? SystemColors.HotTrack : c.BorderColor)) g.DrawRectangle(p, c.bounds.X, c.bounds.Y, c.bounds.Width - 1, c.bounds.Height - 1);
                var fore = !c.fore.IsEmpty ? c.fore : selected ? SystemColors.HighlightText : c.Date.Month != view.Month ? SystemColors.GrayText : ForeColor;
                TextRenderer.DrawText(g, c.Date.Day.ToString(), c.Font, c.bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (ShowFooter)
                TextRenderer.DrawText(g, DateTime.Today.ToString("d", Culture), Font, new Rectangle(0, Height - FooterHeight, Width, FooterHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e); Focus();
            if (e.Y < HeaderHeight) { if (e.X < HeaderHeight) ShowMonth(view.AddMonths(-1)); else if (e.X > Width - HeaderHeight) ShowMonth(view.AddMonths(1)); return; }
            var cell = ElementTree.GetElementAtPoint(e.Location) as CalendarCellElement;
            if (cell == null) return;
            Select(cell.Date, AllowMultipleSelect && (ModifierKeys & Keys.Control) != 0);
        }
        void Select(DateTime date, bool toggle)
        {
            FocusedDate = date;
            if (!toggle) SelectedDates.Set(date);
            else if (SelectedDates.Contains(date)) SelectedDates.RemoveRange(date);
            else SelectedDates.AddRange(date);
        }
        protected override bool IsInputKey(Keys keyData) { return (keyData & Keys.KeyCode) >= Keys.Left && (keyData & Keys.KeyCode) <= Keys.Down || base.IsInputKey(keyData); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int days = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
            if (days != 0) Select(focused.AddDays(days), false);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
