// Stand-in for Telerik RadControls for WinForms: RadGridView on a DataGridView, with Telerik-shaped columns, rows,
// cells and events (the DataGridView's own events are raised under Telerik's names and argument types).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewClipboardCutMode { Disable, EnableAlwaysIncludeHeaderText }
    public enum GridViewClipboardPasteMode { Disable, Enable }
    public enum RadSortOrder { None, Ascending, Descending }
    public class TableViewDefinition { }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column, object activeEditor) { Row = row; Column = column; ActiveEditor = activeEditor; }
        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public object ActiveEditor { get; }
    }
    public class GridViewCellCancelEventArgs : CancelEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewDataColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
    }
    public class GridViewCellValueEventArgs : EventArgs
    {
        public GridViewCellValueEventArgs(GridViewRowInfo row, GridViewDataColumn column, object value) { RowInfo = row; Column = column; Value = value; }
        public GridViewRowInfo RowInfo { get; }
        public int RowIndex { get { return RowInfo.Index; } }
        public GridViewDataColumn Column { get; }
        public object Value { get; set; }
    }
    public class GridViewRowEventArgs : EventArgs { public GridViewRowEventArgs(GridViewRowInfo row) { Row = row; } public GridViewRowInfo Row { get; } }
    public class DefaultValuesNeededEventArgs : GridViewRowEventArgs
    {
        public DefaultValuesNeededEventArgs(GridViewRowInfo row) : base(row) { }
        public bool AddWithDefaultValues { get; set; }
    }
    public class GridViewRowCancelEventArgs : CancelEventArgs { public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows) { Rows = rows; } public GridViewRowInfo[] Rows { get; } }
    public class GridViewBindingCompleteEventArgs : EventArgs { }
    public class GridViewCollectionChangingEventArgs : CancelEventArgs
    {
        public GridViewCollectionChangingEventArgs(GridViewRowInfo row, object oldValue, object newValue) { NewItems = new List<object> { row }; OldValue = oldValue; NewValue = newValue; }
        public IList NewItems { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
    public class RowFormattingEventArgs : EventArgs { public RowFormattingEventArgs(GridRowElement row) { RowElement = row; } public GridRowElement RowElement { get; } }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);
    public delegate void GridViewCellValueEventHandler(object sender, GridViewCellValueEventArgs e);
    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);
    public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);
    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);
    public delegate void GridViewCollectionChangingEventHandler(object sender, GridViewCollectionChangingEventArgs e);
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    // ---- columns: each wraps the DataGridViewColumn it shows as (the column's Tag points back) ----
    public class GridViewDataColumn
    {
        internal readonly DataGridViewColumn column;
        internal GridViewDataColumn(DataGridViewColumn column) { this.column = column; column.Tag = this; }
        public string Name { get { return column.Name; } set { column.Name = value; } }
        public string FieldName { get { return column.DataPropertyName; } set { column.DataPropertyName = value; } }
        public string HeaderText { get { return column.HeaderText; } set { column.HeaderText = value; } }
        public int Width { get { return column.Width; } set { column.Width = value; } }
        public int MinWidth { get { return column.MinimumWidth; } set { column.MinimumWidth = Math.Max(2, value); } }
        public bool ReadOnly { get { return column.ReadOnly; } set { column.ReadOnly = value; } }
        public bool IsVisible { get { return column.Visible; } set { column.Visible = value; } }
        /// <summary>Position in the grid's column order (Columns[Index] is this column).</summary>
        public int Index { get { return column.DataGridView is RadGridView g ? g.Columns.order.IndexOf(this) : -1; } }
        public ContentAlignment TextAlignment { get { return (ContentAlignment)column.DefaultCellStyle.Alignment; } set { column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; } }
        public RadSortOrder SortOrder { get; set; }
        public bool EnableExpressionEditor { get; set; }
    }
    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        internal GridViewTextBoxColumn(DataGridViewColumn c) : base(c) { }
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn()) { }
        public GridViewTextBoxColumn(string fieldName) : this() { Name = FieldName = fieldName; }
    }
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() : base(new DataGridViewTextBoxColumn()) { }
        public GridViewDecimalColumn(string fieldName) : this() { Name = FieldName = fieldName; }
        public decimal Maximum { get; set; } = decimal.MaxValue;
        public decimal Minimum { get; set; } = decimal.MinValue;
        /// <summary>Telerik format string ("{0:N2}"); the part after ':' becomes the cell format.</summary>
        public string FormatString
        {
            get { return column.DefaultCellStyle.Format; }
            set { column.DefaultCellStyle.Format = value != null && value.StartsWith("{0:") ? value.Substring(3).TrimEnd('}') : value; }
        }
    }
    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        internal GridViewCheckBoxColumn(DataGridViewColumn c) : base(c) { }
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn()) { }
        public GridViewCheckBoxColumn(string fieldName) : this() { Name = FieldName = fieldName; }
    }
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() : base(new DataGridViewComboBoxColumn { FlatStyle = FlatStyle.Flat }) { }
        public GridViewComboBoxColumn(string fieldName) : this() { Name = FieldName = fieldName; }
        public object DataSource { get { return ((DataGridViewComboBoxColumn)column).DataSource; } set { ((DataGridViewComboBoxColumn)column).DataSource = value; } }
        /// <summary>The list entry a cell value stands for; null when the list has none. Cells show this value.</summary>
        public virtual object GetLookupValue(object cellValue)
        {
            return DataSource is IEnumerable list && list.Cast<object>().Any(o => Equals(o, cellValue)) ? cellValue : null;
        }
    }
    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() : base(new DataGridViewButtonColumn()) { }
        public string DefaultText { get { return ((DataGridViewButtonColumn)column).Text; } set { ((DataGridViewButtonColumn)column).Text = value; } }
        public bool UseDefaultText { get { return ((DataGridViewButtonColumn)column).UseColumnTextForButtonValue; } set { ((DataGridViewButtonColumn)column).UseColumnTextForButtonValue = value; } }
    }

    /// <summary>The grid's columns in Telerik order (Move changes it; the DataGridView's display order follows).</summary>
    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        readonly DataGridView grid;
        internal readonly List<GridViewDataColumn> order = new List<GridViewDataColumn>();
        internal GridViewColumnCollection(DataGridView grid) { this.grid = grid; }
        public int Count { get { return order.Count; } }
        public GridViewDataColumn this[int index] { get { return order[index]; } }
        /// <summary>The column of that name, or null.</summary>
        public GridViewDataColumn this[string name] { get { return order.FirstOrDefault(c => c.Name == name); } }
        public void Add(GridViewDataColumn column) { grid.Columns.Add(column.column); }
        public GridViewDataColumn Add(string name, string headerText)
        {
            var c = new GridViewTextBoxColumn(name) { HeaderText = headerText }; Add(c); return c;
        }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Move(int oldIndex, int newIndex)
        {
            var c = order[oldIndex]; order.RemoveAt(oldIndex); order.Insert(newIndex, c);
            for (int i = 0; i < order.Count; i++) order[i].column.DisplayIndex = i;
        }
        public IEnumerator<GridViewDataColumn> GetEnumerator() { return order.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // ---- rows and cells: each row wrapper is kept in its DataGridViewRow's Tag, so a row is always the same object ----
    public class GridViewCellInfo
    {
        readonly DataGridViewCell cell;
        internal GridViewCellInfo(DataGridViewCell cell) { this.cell = cell; }
        public GridViewDataColumn ColumnInfo { get { return (GridViewDataColumn)cell.OwningColumn.Tag; } }
        public GridViewRowInfo RowInfo { get { return GridViewRowInfo.Of(cell.OwningRow); } }
        public object Value { get { return cell.Value; } set { if (!Equals(cell.Value, value)) cell.Value = value; } }
    }
    public class GridViewRowInfo
    {
        internal readonly DataGridViewRow row;
        internal GridRowElement element;
        internal GridViewRowInfo(DataGridViewRow row) { this.row = row; }
        internal static GridViewRowInfo Of(DataGridViewRow row) { return row == null ? null : (GridViewRowInfo)(row.Tag ?? (row.Tag = new GridViewDataRowInfo(row))); }
        public GridViewCellCollection Cells { get { return new GridViewCellCollection(row); } }
        public object DataBoundItem { get { return row.DataBoundItem; } }
        public int Index { get { return row.Index; } }
        public bool IsSelected { get { return row.Selected; } set { row.Selected = value; } }
        public bool IsCurrent
        {
            get { return row.DataGridView != null && row.DataGridView.CurrentRow == row; }
            set { if (value) row.DataGridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); }
        }
    }
    public class GridViewDataRowInfo : GridViewRowInfo { internal GridViewDataRowInfo(DataGridViewRow row) : base(row) { } }
    public class GridViewCellCollection
    {
        readonly DataGridViewRow row;
        internal GridViewCellCollection(DataGridViewRow row) { this.row = row; }
        public int Count { get { return row.Cells.Count; } }
        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(row.Cells[((RadGridView)row.DataGridView).Columns[index].column.Index]); } }
        public GridViewCellInfo this[string name] { get { return new GridViewCellInfo(row.Cells[((RadGridView)row.DataGridView).Columns[name].column.Index]); } }
    }
    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        readonly DataGridView grid;
        internal GridViewRowCollection(DataGridView grid) { this.grid = grid; }
        IEnumerable<DataGridViewRow> Data { get { return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow); } }
        public int Count { get { return Data.Count(); } }
        public GridViewRowInfo this[int index] { get { return GridViewRowInfo.Of(grid.Rows[index]); } }
        public GridViewRowInfo Add(params object[] values) { return this[grid.Rows.Add(values)]; }
        /// <summary>Adds an empty row and makes it the current one.</summary>
        public GridViewRowInfo AddNew() { var r = this[grid.Rows.Add()]; r.IsCurrent = true; return r; }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return Data.Select(GridViewRowInfo.Of).ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
    public class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        readonly List<GridViewRowInfo> rows;
        internal GridViewSelectedRowsCollection(DataGridView grid)
        {
            rows = grid.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).OrderBy(r => r.Index).Select(GridViewRowInfo.Of).ToList();
        }
        public int Count { get { return rows.Count; } }
        public GridViewRowInfo this[int index] { get { return rows[index]; } }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // ---- elements the grid hands to event handlers ----
    public class GridRowElement : LightVisualElement
    {
        internal GridRowElement(GridViewRowInfo row) { RowInfo = row; }
        public GridViewRowInfo RowInfo { get; }
    }
    public class GridDataCellElement : LightVisualElement
    {
        internal GridDataCellElement(DataGridViewCell cell) { ColumnInfo = (GridViewDataColumn)cell.OwningColumn.Tag; RowInfo = GridViewRowInfo.Of(cell.OwningRow); Value = cell.Value; }
        public GridViewDataColumn ColumnInfo { get; }
        public GridViewRowInfo RowInfo { get; }
        public int RowIndex { get { return RowInfo.Index; } }
        public object Value { get; }
    }
    public class GridCommandCellElement : GridDataCellElement { internal GridCommandCellElement(DataGridViewCell cell) : base(cell) { } }
    public class RadScrollBarElement : RadElement
    {
        readonly RadGridView grid;
        internal RadScrollBarElement(RadGridView grid) { this.grid = grid; }
        ScrollBar Bar { get { return grid.VScroll; } }
        public override Rectangle ControlBoundingRectangle { get { return Bar.Visible ? Bar.Bounds : Rectangle.Empty; } }
        public int Minimum { get { return Bar.Minimum; } }
        public int Maximum { get { return Bar.Maximum; } }
        /// <summary>Scroll offset in pixels; setting it scrolls to the row at that offset.</summary>
        public int Value
        {
            get { return grid.VerticalScrollingOffset; }
            set { if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = Math.Min(grid.Rows.Count - 1, Math.Max(0, value / grid.RowTemplate.Height)); }
        }
    }
    public class GridTableElement : LightVisualElement
    {
        readonly RadGridView grid;
        internal GridTableElement(RadGridView grid) { this.grid = grid; VScrollBar = new RadScrollBarElement(grid); }
        public int TableHeaderHeight { get { return grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0; } }
        public int RowHeight { get { return grid.RowTemplate.Height; } }
        public int GroupHeaderHeight { get { return 0; } }  // no group panel row is shown
        public int FilterRowHeight { get { return 0; } }    // no filter row is shown
        public int SearchRowHeight { get { return 0; } }    // no search row is shown
        public RadScrollBarElement VScrollBar { get; }
    }
    public class RadTextBoxEditor
    {
        readonly TextBox box;
        internal RadTextBoxEditor(TextBox box) { this.box = box; }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; } }
        public object Value { get { return box.Text; } set { box.Text = value?.ToString(); } }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        readonly RadGridView grid;
        internal GridViewTemplate(RadGridView grid) { this.grid = grid; Columns = new GridViewColumnCollection(grid); }
        public GridViewColumnCollection Columns { get; }
        public List<GroupDescriptor> GroupDescriptors { get; } = new List<GroupDescriptor>();
        public bool AllowAddNewRow { get { return grid.AllowUserToAddRows; } set { grid.AllowUserToAddRows = value; } }
        public bool AllowDeleteRow { get { return grid.AllowUserToDeleteRows; } set { grid.AllowUserToDeleteRows = value; } }
        public bool AllowEditRow { get { return !grid.ReadOnly; } set { grid.ReadOnly = !value; } }
        public bool AllowColumnResize { get { return grid.AllowUserToResizeColumns; } set { grid.AllowUserToResizeColumns = value; } }
        public bool AllowRowResize { get { return grid.AllowUserToResizeRows; } set { grid.AllowUserToResizeRows = value; } }
        public bool AllowColumnReorder { get { return grid.AllowUserToOrderColumns; } set { grid.AllowUserToOrderColumns = value; } }
        public bool ShowRowHeaderColumn { get { return grid.RowHeadersVisible; } set { grid.RowHeadersVisible = value; } }
        public bool EnableSorting { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AutoExpandGroups { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public GridViewClipboardCutMode ClipboardCutMode { get; set; }
        public GridViewClipboardPasteMode ClipboardPasteMode { get; set; } = GridViewClipboardPasteMode.Enable;
        public TableViewDefinition ViewDefinition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGridView : DataGridView, RadControl
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            TableElement = new GridTableElement(this);
            ElementTree = new ComponentThemableElementTree(p =>
            {
                var hit = HitTest(p.X, p.Y);
                if (hit.Type != DataGridViewHitTestType.Cell) return null;
                var cell = base.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                return cell is DataGridViewButtonCell ? new GridCommandCellElement(cell) : new GridDataCellElement(cell);
            });
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }
        internal ScrollBar VScroll { get { return VerticalScrollBar; } }
        public GridViewTemplate MasterTemplate { get; }
        public new GridViewColumnCollection Columns { get { return MasterTemplate.Columns; } }
        public new GridViewRowCollection Rows { get; }
        public new GridViewSelectedRowsCollection SelectedRows { get { return new GridViewSelectedRowsCollection(this); } }
        public new GridViewRowInfo CurrentRow
        {
            get { return GridViewRowInfo.Of(base.CurrentRow); }
            set { if (value == null) CurrentCell = null; else value.IsCurrent = true; }
        }
        public GridTableElement TableElement { get; }
        public ComponentThemableElementTree ElementTree { get; }
        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return base.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
        public bool AutoSizeRows { get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; } set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; } }
        public bool AllowAddNewRow { get { return MasterTemplate.AllowAddNewRow; } set { MasterTemplate.AllowAddNewRow = value; } }
        public bool AllowColumnResize { get { return MasterTemplate.AllowColumnResize; } set { MasterTemplate.AllowColumnResize = value; } }
        public bool AllowRowResize { get { return MasterTemplate.AllowRowResize; } set { MasterTemplate.AllowRowResize = value; } }
        public bool AllowCellContextMenu { get { return MasterTemplate.AllowCellContextMenu; } set { MasterTemplate.AllowCellContextMenu = value; } }
        public bool AllowDragToGroup { get { return MasterTemplate.AllowDragToGroup; } set { MasterTemplate.AllowDragToGroup = value; } }
        public bool EnableGrouping { get { return MasterTemplate.EnableGrouping; } set { MasterTemplate.EnableGrouping = value; } }
        public bool ShowGroupedColumns { get { return MasterTemplate.ShowGroupedColumns; } set { MasterTemplate.ShowGroupedColumns = value; } }
        public bool ShowGroupPanel { get; set; }
        public bool ShowGroupPanelScrollbars { get; set; }
        public bool HideSelection { get; set; }
        public RadSortOrder ColumnChooserSortOrder { get; set; }
        public string ThemeName { get; set; }
        public void BestFitColumns() { AutoResizeColumns(); }

        public new event GridViewCellCancelEventHandler CellBeginEdit;
        public new event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event CommandCellClickEventHandler CommandCellClick;
        public new event GridViewBindingCompleteEventHandler DataBindingComplete;
        public new event GridViewRowEventHandler DefaultValuesNeeded;
        public new event GridViewRowEventHandler UserAddedRow;
        public new event GridViewRowCancelEventHandler UserDeletingRow;
        public event GridViewCellValueEventHandler PastingCellClipboardContent;
        public event RowFormattingEventHandler RowFormatting;
        public event GridViewCollectionChangingEventHandler RowsChanging;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        GridViewRowInfo Row(int index) { return index < 0 ? null : GridViewRowInfo.Of(base.Rows[index]); }
        GridViewDataColumn Col(int index) { return index < 0 ? null : (GridViewDataColumn)base.Columns[index].Tag; }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (e.Column.Tag == null) // made by the grid from the data source
                _ = e.Column is DataGridViewCheckBoxColumn ? new GridViewCheckBoxColumn(e.Column) : (GridViewDataColumn)new GridViewTextBoxColumn(e.Column);
            Columns.order.Add((GridViewDataColumn)e.Column.Tag);
            base.OnColumnAdded(e);
        }
        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            Columns.order.Remove((GridViewDataColumn)e.Column.Tag);
            base.OnColumnRemoved(e);
        }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            var a = new GridViewCellCancelEventArgs(Row(e.RowIndex), Col(e.ColumnIndex));
            CellBeginEdit?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(Row(CurrentCell.RowIndex), Col(CurrentCell.ColumnIndex),
                e.Control is TextBox t ? new RadTextBoxEditor(t) : null));
        }
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            object old = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (!IsCurrentCellInEditMode || Equals(old?.ToString() ?? "", e.FormattedValue?.ToString() ?? "")) return;
            var a = new GridViewCollectionChangingEventArgs(Row(e.RowIndex), old, e.FormattedValue);
            RowsChanging?.Invoke(MasterTemplate, a);
            if (a.Cancel) { CancelEdit(); e.Cancel = true; }
        }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            base.OnCellEndEdit(e);
            CellEndEdit?.Invoke(this, new GridViewCellEventArgs(Row(e.RowIndex), Col(e.ColumnIndex), null));
        }
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex >= 0 && Col(e.ColumnIndex) is GridViewCommandColumn)
                CommandCellClick?.Invoke(new GridCommandCellElement(base.Rows[e.RowIndex].Cells[e.ColumnIndex]), new GridViewCellEventArgs(Row(e.RowIndex), Col(e.ColumnIndex), null));
        }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs());
        }
        protected override void OnDefaultValuesNeeded(DataGridViewRowEventArgs e)
        {
            base.OnDefaultValuesNeeded(e);
            DefaultValuesNeeded?.Invoke(this, new DefaultValuesNeededEventArgs(GridViewRowInfo.Of(e.Row)));
        }
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserAddedRow(e);
            UserAddedRow?.Invoke(this, new GridViewRowEventArgs(Row(e.Row.Index - 1)));
        }
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            var a = new GridViewRowCancelEventArgs(GridViewRowInfo.Of(e.Row));
            UserDeletingRow?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            var row = Row(e.RowIndex);
            row.element = new GridRowElement(row);
            RowFormatting?.Invoke(this, new RowFormattingEventArgs(row.element));
            base.OnRowPrePaint(e);
        }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var el = e.RowIndex >= 0 ? Row(e.RowIndex).element : null;
            if (el != null)
            {
                if (!el.back.IsEmpty) e.CellStyle.BackColor = el.back;
                if (!el.fore.IsEmpty) e.CellStyle.ForeColor = el.fore;
                if (el.font != null) e.CellStyle.Font = el.font;
            }
            base.OnCellFormatting(e);
        }
        protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            base.OnCellToolTipTextNeeded(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var a = new ToolTipTextNeededEventArgs { ToolTipText = e.ToolTipText };
            ToolTipTextNeeded?.Invoke(new GridDataCellElement(base.Rows[e.RowIndex].Cells[e.ColumnIndex]), a);
            e.ToolTipText = a.ToolTipText;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V && CurrentCell != null && !CurrentCell.ReadOnly && !IsCurrentCellInEditMode
                && MasterTemplate.ClipboardPasteMode != GridViewClipboardPasteMode.Disable && Clipboard.ContainsText())
            {
                var a = new GridViewCellValueEventArgs(Row(CurrentCell.RowIndex), Col(CurrentCell.ColumnIndex), Clipboard.GetText());
                PastingCellClipboardContent?.Invoke(this, a);
                CurrentCell.Value = a.Value;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false; // Telerik shows a value it cannot parse or look up as it is, without a dialog
            base.OnDataError(false, e);
        }
    }
}
