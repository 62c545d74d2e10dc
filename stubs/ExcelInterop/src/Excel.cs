// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM automation): an Application holding workbooks that
// ClosedXML reads from and saves to .xlsx files, with the members that 049 ExcelControl calls.
using System;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlOpenXMLWorkbook = 51 }
    public enum XlPasteType { xlPasteAll = -4104 }

    public class Application
    {
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public XlFileFormat DefaultSaveFormat { get; set; } = XlFileFormat.xlOpenXMLWorkbook;
        /// <summary>No window of its own: 0.</summary>
        public int Hwnd { get { return 0; } }
        public Workbooks Workbooks { get; }
        public Application() { Workbooks = new Workbooks(this); }
        public void Quit() { }
    }

    public class Workbooks
    {
        private readonly Application application;
        internal Workbooks(Application application) { this.application = application; }

        /// <summary>A new workbook with one sheet "Sheet1", as Excel makes it.</summary>
        public Workbook Add(object template = null)
        {
            var book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return new Workbook(book, application.DefaultSaveFormat);
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            return new Workbook(new XLWorkbook(Filename), XlFileFormat.xlOpenXMLWorkbook);
        }
    }

    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        internal readonly XLWorkbook Book;
        public XlFileFormat FileFormat { get; }
        public Sheets Worksheets { get; }
        public Sheets Sheets { get { return Worksheets; } }
        internal Workbook(XLWorkbook book, XlFileFormat format) { Book = book; FileFormat = format; Worksheets = new Sheets(this); }
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { Book.Dispose(); }
    }

    public class Sheets
    {
        private readonly Workbook workbook;
        internal Sheets(Workbook workbook) { this.workbook = workbook; }
        public int Count { get { return workbook.Book.Worksheets.Count; } }

        /// <summary>By 1-based position or by name; an unknown name throws, as in Excel.</summary>
        public Worksheet this[object index]
        {
            get
            {
                IXLWorksheet sheet;
                if (index is string name) { if (!workbook.Book.TryGetWorksheet(name, out sheet)) throw new ArgumentException("No sheet " + name); }
                else sheet = workbook.Book.Worksheet(Convert.ToInt32(index));
                return new Worksheet(workbook, sheet);
            }
        }

        /// <summary>A new sheet before or after the given one (after the last when neither is given).</summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = Before is Worksheet b ? b.Sheet.Position : After is Worksheet a ? a.Sheet.Position + 1 : this.Count + 1;
            string name;
            for (int i = this.Count + 1; ; i++) if (!workbook.Book.Worksheets.Contains(name = "Sheet" + i)) break;
            return new Worksheet(workbook, workbook.Book.Worksheets.Add(name, position));
        }
    }

    public interface _Worksheet
    {
        void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null);
    }

    public class Worksheet : _Worksheet
    {
        private readonly Workbook workbook;
        internal readonly IXLWorksheet Sheet;
        internal Worksheet(Workbook workbook, IXLWorksheet sheet) { this.workbook = workbook; Sheet = sheet; }
        public string Name { get { return Sheet.Name; } set { Sheet.Name = value; } }
        /// <summary>All cells of the sheet; index it with [row, column].</summary>
        public Range Cells { get { return new Range(Sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }
        /// <summary>Range["A1"], Range["A1:C3"], Range["A1", "C3"].</summary>
        public SheetRanges Range { get { return new SheetRanges(Sheet); } }

        /// <summary>Saves the whole workbook (Open XML content whatever the extension).</summary>
        public void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            using (var stream = new MemoryStream())
            {
                workbook.Book.SaveAs(stream);
                File.WriteAllBytes(Filename, stream.ToArray());
            }
        }
    }

    public class SheetRanges
    {
        private readonly IXLWorksheet sheet;
        internal SheetRanges(IXLWorksheet sheet) { this.sheet = sheet; }
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                var r = Cell2 == null ? sheet.Range(Cell1.ToString()) : sheet.Range(Cell1.ToString(), Cell2.ToString());
                return new Range(sheet, r.RangeAddress.FirstAddress.RowNumber, r.RangeAddress.FirstAddress.ColumnNumber,
                    r.RangeAddress.LastAddress.RowNumber, r.RangeAddress.LastAddress.ColumnNumber);
            }
        }
    }

    public class Range
    {
        private readonly IXLWorksheet sheet;
        private readonly int row, col, lastRow, lastCol;
        private readonly int count;
        internal Range(IXLWorksheet sheet, int row, int col, int lastRow, int lastCol, int count = -1)
        {
            this.sheet = sheet; this.row = row; this.col = col; this.lastRow = lastRow; this.lastCol = lastCol;
            this.count = count < 0 ? (lastRow - row + 1) * (lastCol - col + 1) : count;
        }

        public Range Cells { get { return this; } }
        public Range Rows { get { return new Range(sheet, row, col, lastRow, lastCol, lastRow - row + 1); } }
        public Range Columns { get { return new Range(sheet, row, col, lastRow, lastCol, lastCol - col + 1); } }
        public int Count { get { return count; } }

        /// <summary>The cell at 1-based [row, column] within this range; setting it sets that cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { int r = row + Convert.ToInt32(RowIndex) - 1, c = col + Convert.ToInt32(ColumnIndex) - 1; return new Range(sheet, r, c, r, c); }
            set { int r = row + Convert.ToInt32(RowIndex) - 1, c = col + Convert.ToInt32(ColumnIndex) - 1; new Range(sheet, r, c, r, c).Value = value; }
        }

        /// <summary>The text the first cell shows.</summary>
        public string Text { get { return sheet.Cell(row, col).GetFormattedString(); } }

        /// <summary>The first cell's value; setting it sets every cell of the range.</summary>
        public object Value
        {
            get { return sheet.Cell(row, col).Value; }
            set
            {
                object v = value is Range r ? r.Value : value;
                for (int i = row; i <= lastRow; i++)
                    for (int j = col; j <= lastCol; j++)
                        sheet.Cell(i, j).Value = v;
            }
        }

        /// <summary>Pastes the clipboard's text: lines down, tab-separated values across.</summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll)
        {
            string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string[] values = lines[i].TrimEnd('\r').Split('\t');
                for (int j = 0; j < values.Length; j++)
                    sheet.Cell(row + i, col + j).Value = values[j];
            }
            return true;
        }
    }
}
