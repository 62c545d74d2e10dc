/*
 * Runs one hidden Excel automation session for reading and writing a single workbook by sheet name
 * and cell address. The constructor starts Excel with alerts off, and OpenExcelFile then opens or
 * creates the workbook at a resolved path and registers Excel's process id with TaskKillManager.
 * SetValue, GetValue and ReadData each first select the named sheet into the shared worksheet
 * field; the write paths create the sheet if it is missing. CloseExcelFile saves unless the file
 * was opened read-only, releases the COM objects and quits. If it is never called, the finalizer
 * does the same and also unregisters the process id.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using net.beltero.bsl.utils;

namespace net.jalbevio.excel
{
    public class ExcelException : Exception
    {
        public ExcelException(string msg) : base(msg)
        {
        }
    }

    public partial class ExcelControl
    {
        #region Variable Area

        private Microsoft.Office.Interop.Excel.Workbook workbook;
        /// <summary>
        /// Holds the sheet most recently selected by name; the save in CloseExcelFile and in the
        /// finalizer goes through whichever sheet this is at that moment.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet worksheet;

        private Microsoft.Office.Interop.Excel.Application application;
        private bool bNewFile = false;
        /// <summary>
        /// Set by CloseExcelFile and cleared by OpenExcelFile; while it is true the finalizer does
        /// nothing, so an explicitly closed workbook is not closed or quit a second time.
        /// </summary>
        private bool bClose = false;
        /// <summary>
        /// When true, neither CloseExcelFile nor the finalizer calls SaveAs, so a file opened for
        /// reading is left as it was.
        /// </summary>
        private bool IsReadMode = false;

        /// <summary>
        /// Maps Excel's main window handle to the id of the process that owns it; GetExcelProcess
        /// uses it to find which Excel process to register.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetWindowThreadProcessId(int hWnd, out int lpdwProcessId);
		#endregion Variable Area
        private string excelFilePath = "";
        /// <summary>
        /// -1 means no process id is known; the finalizer unregisters the id only when it is not
        /// -1.
        /// </summary>
        private int excelPID = -1;
        private Dictionary<string, List<string>> valueDic = new Dictionary<string, List<string>>();//엑셀 셀 값을 넣는 Dic.



        #region Constructor
        public ExcelControl()
        {
            // Excel is created by its COM class id; on a machine without it the result is null and
            // the constructor returns early, leaving the application unset. Off Windows (no COM) the
            // interop stand-in's Application is made directly.
            application = Environment.OSVersion.Platform != PlatformID.Win32NT ? new Application() : Activator.CreateInstance(
            Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))) as Application;
            //Excel 이 설치되지 않는 PC 에서 봇 execute 시 오류가 나는 현상 대응
            if (application == null)
            {
                Logger.Info("Microsoft office Excel is not installed!!");
                return;
            }


            application.DisplayAlerts = false;  // alert를 none_display 로 설정
            application.Visible = false;        // visible none 으로 설정
        }

        ~ExcelControl()
        {
            if (bClose == true)
                return;

            // Without an explicit close, pending changes are still saved to the same path and
            // format before Excel quits; a file opened in read mode is left unchanged.
            if (worksheet != null)
            {
                if (!IsReadMode)
                    ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).SaveAs(excelFilePath, workbook.FileFormat, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ReleaseObject(worksheet);
            }
            if (workbook != null)
            {
                ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);
                ReleaseObject(workbook);
            }
            if (application != null)
            {
                application.Quit();
            }
            // Removes the id that OpenExcelFile added, once Excel has been told to quit.
            if (excelPID != -1)
            {
                TaskKillManager.RemovePidList(excelPID);
            }
        }
        #endregion

        #region Open / Close Excel File
        /// <summary>
        /// In read mode a missing file returns false without creating anything; otherwise a missing
        /// file becomes a new blank workbook that is written to the path on close. Any exception is
        /// logged and gives false. This includes the one thrown when the constructor found no Excel
        /// and left application unset.
        /// </summary>
        public bool OpenExcelFile(string excelFilePath, bool bRead = false)
        {
            IsReadMode = bRead;
            this.excelFilePath = GetExcelFilePath(excelFilePath);
            try
            {
                if (!File.Exists(this.excelFilePath))
                {
                    if (bRead == true)
                        return false;

                    // The format follows the extension, for example "report.xlsx" gives
                    // xlOpenXMLWorkbook and "report.xls" gives xlWorkbookNormal.
                    application.DefaultSaveFormat = (this.excelFilePath.EndsWith("xlsx") ? XlFileFormat.xlOpenXMLWorkbook : XlFileFormat.xlWorkbookNormal);
                    workbook = application.Workbooks.Add(Type.Missing);
                    bNewFile = true;
                }
                else
                {
                    workbook = application.Workbooks.Open(this.excelFilePath,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }

            }
            catch (Exception ex)
            {
                Logger.Info("The Excel application is not installed. : {0}", ex.ToString());
                return false;
            }

            // A failed process id lookup leaves -1 and does not fail the open; the method still
            // returns true.
            excelPID = GetExcelProcess(application);
            if (excelPID != -1)
                TaskKillManager.AddPidList(excelPID);
            // Cleared so that a reopened instance is cleaned up by the finalizer again.
            bClose = false;
            return true;
        }

        /// <summary>
        /// Sheet indexes are 1-based, and missing sheets are appended after the last one until the
        /// count is reached. For example, with 1 sheet and index 3, the loop adds one sheet after
        /// sheet 1 and another after sheet 2, then selects sheet 3.
        /// </summary>
        private void SelectWorksheet(int worksheetIndex)
        {
            //해당 index에 sheet가 없으면 생성한다.
            if (workbook.Worksheets.Count < worksheetIndex)
            {
                for (int i = workbook.Worksheets.Count; i < worksheetIndex; i++)
                {
                    workbook.Worksheets.Add(Type.Missing, workbook.Worksheets[i]);
                }
            }
            worksheet = workbook.Worksheets[worksheetIndex];
        }

        /// <summary>
        /// The name lookup throws when no sheet matches, and that exception is the answer. Any
        /// other failure, such as no workbook being open, also gives false.
        /// </summary>
        public bool IsWorkSheetExist(string sheetName)
        {
            try
            {
                Worksheet tempWS = workbook.Sheets[sheetName];
                //try 문 다음 문장이 수행될 경우는 해당 이름의 Worksheet 가 존재하는 경우이다.
                return true;
            }
            catch (Exception)    // 해당 이름의 Worksheet 가 없는 경우 Error 가 발생
            {
                return false;
            }
        }

        /// <summary>
        /// By default a miss returns false and leaves the worksheet field pointing at the previous
        /// sheet. Write callers pass false so that the sheet is created instead.
        /// </summary>
        private bool SelectWorksheetByName(string worksheetName, bool bModeRead = true)
        {
            Worksheet tempWS = null;
            try
            {
                tempWS = workbook.Sheets[worksheetName];
            }
            catch (Exception)    // 해당 이름의 Worksheet 가 없는 경우 Error 가 발생
            {
                if (bModeRead == true)
                    return false;
                // The new sheet is added after the current last sheet, so the order of existing
                // sheets does not change.
                tempWS = workbook.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], Type.Missing, Type.Missing);
                tempWS.Name = worksheetName;
            }

            worksheet = tempWS;
            return true;
        }
        #endregion

        #region Set & Get Excel Sheet Value
        /// <summary>
        /// A position that contains a comma is read as 1-based "row,col", so "3,2" writes row 3,
        /// column 2. A non-numeric part throws FormatException, and any parts after the second are
        /// ignored. Other positions go to the string-address overload.
        /// </summary>
        public void SetValue(string workSheetName, string CellPosition, string value)
        {
            if (!SelectWorksheetByName(workSheetName, false))
                return;
            if (CellPosition.Contains(","))
            {
                string[] tt = CellPosition.Split(',');
                int aa = int.Parse(tt[0]);
                int bb = int.Parse(tt[1]);
                // CellPosition 이 aa,bb 라면
                SetValue(aa, bb, value);
            }
            else
                SetValue(CellPosition, value);
        }

        private void SetValue(int row_index, int col_index, string value)
        {
            worksheet.Cells[row_index, col_index] = value;
        }

        /// <summary>
        /// Only the "row,col" form pastes anything; any other position just selects or creates the
        /// sheet and returns.
        /// </summary>
        public void SetValueByPaste(string workSheetName, string CellPosition)
        {
            if (!SelectWorksheetByName(workSheetName, false))
                return;
            if (CellPosition.Contains(","))
            {
                string[] tt = CellPosition.Split(',');
                int aa = int.Parse(tt[0]);
                int bb = int.Parse(tt[1]);
                // CellPosition 이 aa,bb 라면
                SetValueByPaste(aa, bb);
            }
        }

        /// <summary>
        /// Pastes whatever Excel currently holds as copied into this one cell, with all of its
        /// content and formatting.
        /// </summary>
        public void SetValueByPaste(int row_index, int col_index)
        {
            (worksheet.Cells[row_index, col_index] as Microsoft.Office.Interop.Excel.Range).PasteSpecial(XlPasteType.xlPasteAll);
        }

        /// <summary>
        /// Reading never creates a sheet; a missing sheet gives the string "NoSheet". A single cell
        /// gives a string, and a multi-cell range gives a 1-based object[,].
        /// </summary>
        public object GetValue(string workSheetName, string CellPosition)
        {
            object ret = null;
            if (!SelectWorksheetByName(workSheetName))
                return "NoSheet";
            if (CellPosition.Contains(","))
            {
                string[] tt = CellPosition.Split(',');
                int aa = int.Parse(tt[0]);
                int bb = int.Parse(tt[1]);
                // CellPosition 이 aa,bb 라면
                ret = GetValue(aa, bb);
            }
            else
            {
                ret = GetValue(CellPosition);
            }
            return ret;
        }

        private object GetValueDisplayValue(Microsoft.Office.Interop.Excel.Range range)
        {
            dynamic ret = null;
            // For example, "A1:B3" has 3 × 2 = 6 cells, so the result is a [1..3, 1..2] array;
            // "C5" has one cell, so the result is a plain string.
            bool bArrayType = (range.Cells.Rows.Count * range.Cells.Columns.Count > 1);
            if (bArrayType)
                ret = NewObjectArray(range.Cells.Rows.Count, range.Cells.Columns.Count);

            for (int ri = 1; ri <= range.Cells.Rows.Count; ri++)
            {
                for (int ci = 1; ci <= range.Cells.Columns.Count; ci++)
                {
                    if (bArrayType)
                        ret[ri, ci] = RemoveBlankString(range.Cells[ri, ci].Text);
                    else
                        ret = RemoveBlankString(range.Cells[ri, ci].Text);
                }
            }
            return ret;
        }

        private object[,] NewObjectArray(int iRows, int iCols)
        {
            // Lower bounds of 1 make the array indexes match Excel's row and column numbers, which
            // ReadData relies on when it loops from 1.
            int[] lbounds = { 1, 1 };
            int[] lengths = { iRows, iCols };
            return (object[,])Array.CreateInstance(typeof(object), lengths, lbounds);
        }

        private object GetValue(int row_index, int col_index)
        {
            return GetValueDisplayValue(worksheet.Cells[row_index, col_index]);
        }

        /// <summary>
        /// Trailing spaces are trimmed only when the value parses as an int once commas are
        /// removed; the commas stay in the result. For example, "1,234  " becomes "1,234", while
        /// "abc  " is returned unchanged.
        /// </summary>
        private string RemoveBlankString(string value)
        {
            int parseResult;
            string strValue = value.Replace(",", "").TrimEnd(' ');
            if (int.TryParse(strValue, out parseResult))
                return value.TrimEnd(' '); ;
            return value;
        }

        private string ConvertObjectToString(object obj)
        {
            if (obj == null)
                return null;
            else
            {
                return obj.ToString();
            }
        }
        #endregion

        #region Close Excel File
        /// <summary>
        /// Returns false only when the save fails, and the workbook is still closed and Excel still
        /// quit in that case. The fields are not cleared, and bClose is what keeps the finalizer
        /// from repeating this work.
        /// </summary>
        public bool CloseExcelFile()
        {
            bool ret = true;
            if (worksheet != null)
            {
                if (!IsReadMode)
                {
                    try
                    {
                        ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).SaveAs(excelFilePath, workbook.FileFormat, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch (Exception ex)
                    {
                        Logger.Info("Save Excel Exception !! : {0}", ex.ToString());
                        ret = false;
                    }
                }
                ReleaseObject(worksheet);
            }
            if (workbook != null)
            {
                ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);
                ReleaseObject(workbook);
            }
            if (application != null)
            {
                // Alerts are turned off again just before Quit so that Excel shows no prompt while
                // shutting down.
                application.DisplayAlerts = false;
                application.Quit();
            }
            bClose = true;
            return ret;
        }

        /// <summary>
        /// Setting obj to null changes only this parameter, so the caller's workbook and worksheet
        /// fields keep their references afterwards. GC.Collect runs whether or not the release
        /// throws.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion

        #region Excel Range From To
        /// <summary>
        /// ReadData uses this to choose how values are grouped. Col gives one string per sheet row
        /// of the range, and Row gives one string per sheet column.
        /// </summary>
        public enum K_ExcelDataDirection
        {
            Row,
            Col
        };

        /// <summary>
        /// A missing sheet gives null rather than "NoSheet". For example, with range "A1:B2"
        /// holding a, b / c, d, Col gives ["a,b", "c,d"] and Row gives ["a,c", "b,d"], while a
        /// single cell gives a list with one item.
        /// </summary>
        public List<string> ReadData(string workSheetName, string range, K_ExcelDataDirection Direction)
        {
            if (!IsWorkSheetExist(workSheetName))
                return null;
            object values = GetValue(workSheetName, range);
            if (values == null)
                return null;
            List<string> ret = new List<string>();
            // Only the multi-cell result of GetValueDisplayValue has this type; the 1-based lower
            // bounds do not change its runtime type.
            if (typeof(object[,]) == values.GetType())
            {
                object[,] dataValue = values as object[,];
                String strds = "";
                string delimiter = ",";

                if (Direction == K_ExcelDataDirection.Col)
                {
                    for (int i = 1; i <= dataValue.GetLength(0); i++)
                    {
                        strds = "";
                        for (int j = 1; j <= dataValue.GetLength(1); j++)
                        {
                            strds += dataValue[i, j];
                            if (j != dataValue.GetLength(1))
                                strds += (delimiter);
                        }
                        ret.Add(strds);
                    }
                }
                else
                {
                    for (int j = 1; j <= dataValue.GetLength(1); j++)
                    {
                        strds = "";
                        for (int i = 1; i <= dataValue.GetLength(0); i++)
                        {
                            strds += dataValue[i, j];
                            if (i != dataValue.GetLength(0))
                                strds += (delimiter);
                        }
                        ret.Add(strds);
                    }
                }
            }
            else
            {
                string strds = values.ToString();
                ret.Add(strds);
            }


            return ret;
        }
        #endregion

        #region utility
        /// <summary>
        /// Whitespace or null gives "", which has no file, so a non-read open creates a new
        /// workbook aimed at "". A relative name such as "data" becomes Documents\data.xlsx.
        /// </summary>
        private string GetExcelFilePath(string path)
        {
            string ret = "";
            if (string.IsNullOrWhiteSpace(path))
                return "";
            // A rooted path is taken as is; anything else is placed under the user's Documents folder.
            if (Path.IsPathRooted(path))
                ret = path;
            else
                ret = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + path;
            // This checks for ".xls" anywhere in the path, so ".xlsx" and ".xlsm" are kept, while
            // "data.csv" becomes "data.csv.xlsx".
            if (!ret.Contains(".xls"))
                ret = ret + ".xlsx";
            return ret;
        }
        #endregion
        #region Kill Excel Process
        /// <summary>
        /// Uses Excel's main window handle; if the call throws, pid stays -1.
        /// </summary>
        private int GetExcelProcess(Application excelApp)
        {
            int pid = -1;
            try
            {
                GetWindowThreadProcessId(excelApp.Hwnd, out pid);
            }
            catch (Exception)
            {
            }
            return pid;
        }
        #endregion
    }
}
