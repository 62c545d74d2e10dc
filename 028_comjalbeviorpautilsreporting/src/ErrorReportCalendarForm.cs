/*
 * Shows a calendar of days that have log files, lets the user select a date range, and zips and
 * uploads the files of the selected days. The four-argument constructor copies a map from date to
 * file paths and normalises every key to midnight so it matches calendar dates. That map decides
 * which days are bolded and which paths are gathered on send. Sending builds an uncompressed zip
 * in the temp folder and passes it to ErrorReporing.sendErrorReportingFile. Failures go to
 * catchExceptionSendLogCallback, and afterwards the zip is deleted and the form closes. Selection,
 * view and render events keep the label, the bold days and the selected-cell colors in step.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace com.jalbevio.rpa.utils.reporting
{
    public partial class ErrorReportCalendarForm : Form
    {
        /// <summary>
        /// Handlers receive either the thrown exception or an Exception whose message is the non-OK
        /// status string, and any exception a handler throws is swallowed.
        /// </summary>
        public delegate void CatchExceptionSendLogCallback(Exception ex);
        public event CatchExceptionSendLogCallback catchExceptionSendLogCallback = null;

        /// <summary>
        /// After the constructor runs, keys are midnight dates and values are the log file paths of
        /// that day.
        /// </summary>
        private Dictionary<DateTime, List<string>> filePathDic = new Dictionary<DateTime, List<string>>();
        private string host;
        private string userId;
        private string fileType;

        /// <summary>
        /// Also runs first for the four-argument constructor, so the designer controls exist before
        /// any field is set.
        /// </summary>
        public ErrorReportCalendarForm()
        {
            InitializeComponent();

            Font fnt = new Font("Segoe WP", 15f, FontStyle.Bold);

            RadCalendarElement calendarElement = radCalendar1.CalendarElement;
            calendarElement.CalendarNavigationElement.Font = fnt;
            calendarElement.CalendarNavigationElement.Alignment = ContentAlignment.MiddleCenter;
            calendarElement.CalendarNavigationElement.ForeColor = Color.Black;
            calendarElement.CalendarNavigationElement.BackColor = Color.White;
            calendarElement.CalendarNavigationElement.BackColor2 = Color.White;
            calendarElement.CalendarNavigationElement.BackColor3 = Color.White;
            calendarElement.CalendarNavigationElement.BackColor4 = Color.White;
            calendarElement.CalendarNavigationElement.BorderColor = Color.White;

            setDateFontDefault();
            AddRadCalendarEvent();
        }
        public ErrorReportCalendarForm(string host, string userId, string fileType, Dictionary<DateTime, List<string>> filePathDic):this()
        {
            this.host       = host;
            this.userId     = userId;
            this.fileType   = fileType;
            if (filePathDic != null)
            {
                // A copy is edited so that keys can be rewritten while the loop below enumerates
                // the caller's map, which would otherwise throw for modification during
                // enumeration.
                this.filePathDic = new Dictionary<DateTime, List<string>>(filePathDic);
                //filePathDic = Dictionary<DateTime(Key), List<string(Path)>>
                //filePathDic의 키값을 확인하여 Key가 2021-10-10 0:00:00.000 아닌 경우 2021-10-10 0:00:00.000 로 변환 
                foreach (DateTime key in filePathDic.Keys)
                {
                    DateTime newKey = key;
                    // Any non-zero hour, minute, second or millisecond triggers the same
                    // truncation: formatting to the date alone and parsing it back gives midnight,
                    // so a key at 14:30:05 becomes 00:00:00 of the same day.
                    if (newKey.Hour != 0)
                    {
                        newKey = DateTime.Parse(key.ToString("yyyy/MM/dd"));
                    }
                    else if (key.Minute != 0)
                    {
                        newKey = DateTime.Parse(key.ToString("yyyy/MM/dd"));
                    }
                    else if (newKey.Second != 0)
                    {
                        newKey = DateTime.Parse(key.ToString("yyyy/MM/dd"));
                    }
                    else if (newKey.Millisecond != 0)
                    {
                        newKey = DateTime.Parse(key.ToString("yyyy/MM/dd"));
                    }

                    if (newKey != key)
                    {
                        // When two input keys fall on the same day, the later one's paths are
                        // appended to the list already stored under that midnight key.
                        if (this.filePathDic.ContainsKey(newKey) == false)
                        {
                            this.filePathDic.Add(newKey, filePathDic[key]);
                            this.filePathDic.Remove(key);
                        }
                        else
                        {
                            this.filePathDic[newKey].AddRange(filePathDic[key]);
                            this.filePathDic.Remove(key);
                        }
                    }
                }
            }
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            List<string> filePathList = new List<string>();
            foreach (DateTime dt in filePathDic.Keys)
            {
                // Both ends are inclusive, and because keys are midnight, a day counts when its
                // midnight lies within the calendar's selection range.
                if (
                    (radCalendar1.SelectionRangeStart <= dt) &&
                    (radCalendar1.SelectionRangeEnd   >= dt) 
                    )
                {
                    List<string> paths = filePathDic[dt];
                    if (paths != null && paths.Count > 0)
                    {
                        foreach (string path in paths)
                        {
                            filePathList.Add(path);
                        }
                    }
                }
            }

            // Saved so that the finally block restores the pointer whatever happens.
            Cursor cursor = this.Cursor;
            string tempZIpPath = string.Empty;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                tempZIpPath = createZip(filePathList);
                // A selection with no files makes createZip return null, so nothing is sent and
                // the form still closes without any message.
                if (string.IsNullOrEmpty(tempZIpPath) == false)
                {
                    string rtCode = ErrorReporing.sendErrorReportingFile(host, userId, fileType, tempZIpPath);
                    // A non-"OK" return means sendErrorReportingFile caught an error and returned
                    // its message, which is rewrapped in an Exception for the callback.
                    if (rtCode != HttpStatusCode.OK.ToString() && catchExceptionSendLogCallback != null)
                    {
                        try
                        {
                            catchExceptionSendLogCallback(new Exception(rtCode));
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (catchExceptionSendLogCallback != null)
                {
                    try
                    {
                        catchExceptionSendLogCallback(ex);
                    }
                    catch
                    {

                    }
                }
            }
            finally
            {
                this.Cursor = cursor;
                // File.Exists is false for null or empty paths, so this also covers the case where
                // no zip was made.
                if (File.Exists(tempZIpPath))
                {
                    try
                    {
                        File.Delete(tempZIpPath);
                    }
                    catch
                    {
                    }
                }
            }
            // Reached after success and failure alike, so the user learns of failures only through
            // the callback.
            Close();
        }

        private string createZip(List<string> fileList)
        {
            // Null tells the caller there is no archive, and the caller then skips sending.
            if (fileList == null || fileList.Count == 0)
            {
                return null;
            }

            // Builds a timestamped name such as <fileType>_yy-MM-dd_HH-mm-ss.zip from the current
            // local time and places it in the user's temp folder.
            string FileName  = string.Format("{0}_{1}.zip", fileType, DateTime.Now.ToString("yy-MM-dd_HH-mm-ss"));
            string filepath  = Path.Combine(Path.GetTempPath(), FileName);
            byte[] saveBytes = new byte[4096];
            string rtPath    = string.Empty;

            using (ZipOutputStream zipOut = new ZipOutputStream(File.Create(filepath)))
            {
                // Level 0 stores entries without compression, and one 4096-byte buffer is reused
                // to copy every file.
                zipOut.SetLevel(0);
                foreach (string saveSrcPath in fileList)
                {
                    // Paths that no longer exist are skipped, so the zip can hold fewer entries
                    // than there were paths, or none.
                    if (File.Exists(saveSrcPath))
                    {
                        // Entries use the bare file name, so the source directory structure is not
                        // kept.
                        ZipEntry entry = new ZipEntry(Path.GetFileName(saveSrcPath));
                        zipOut.PutNextEntry(entry);
                        using (FileStream fr = File.OpenRead(saveSrcPath))
                        {
                            StreamUtils.Copy(fr, zipOut, saveBytes);
                        }
                    }
                }

                // Set only after every entry has been written, and returned after the using block
                // has closed the archive stream.
                rtPath = filepath;
            }

            return rtPath;
        }

        /// <summary>
        /// Runs once the form is displayed and applies the bold days and the label text for the
        /// initial month view.
        /// </summary>
        private void ErrorReportCalendarForm_Shown(object sender, EventArgs e)
        {
            setDateFontBold();
            setTextToLabel();
        }

        private void setDateFontBold()
        {
            // Only dates that have a cell in the current month view are found, and the rest give
            // null and are skipped.
            MonthViewElement monthViewElement = radCalendar1.CalendarElement.CalendarVisualElement as MonthViewElement;
            foreach (DateTime key in filePathDic.Keys)
            {
                CalendarCellElement CalendarCellElement = monthViewElement.TableElement.GetCellByDate(key);
                if (CalendarCellElement != null)
                {
                    // Builds a new Font from the cell's current font with only Bold set.
                    CalendarCellElement.Font = new Font(CalendarCellElement.Font, FontStyle.Bold);
                }
            }
        }

        private void setTextToLabel()
        {
            DateTime startDt = radCalendar1.SelectionRangeStart;
            DateTime endDt = radCalendar1.SelectionRangeEnd;
            // Equal file times mean a single selected day and give the singular message; otherwise
            // the first and last dates are joined by " ~ ".
            if (startDt.ToFileTimeUtc() == endDt.ToFileTimeUtc())
            {
                label1.Text = "Log files of the selected date will be sent to server." + "\r\n" + startDt.ToString("yyyy-MM-dd");
            }
            else
            {
                label1.Text = "Log files of the selected dates will be sent to server." + "\r\n" + startDt.ToString("yyyy-MM-dd") + " ~ " + endDt.ToString("yyyy-MM-dd");
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void radCalendar1_ViewChanged(object sender, EventArgs e)
        {
            // Fonts are reset before re-bolding, so after switching months only the days with
            // files in the new view are bold.
            setDateFontDefault();
            setDateFontBold();
            setTextToLabel();
        }

        private void radCalendar1_ElementRender(object sender, RenderElementEventArgs e)
        {
            // Selected days get a fixed light color, and all other days drop their local colors so
            // the theme colors show again. Without that reset, a day would keep the color after it
            // is deselected.
            if (radCalendar1.SelectedDates.Contains(e.Day.Date))
            {
                SetSelectedColor(e.Element);
            }
            else
            {
                ResetColorValue(e.Element);
            }
        }

        private void SetSelectedColor(LightVisualElement element)
        {
            Color color = Color.FromArgb(205, 209, 251);
            SetSelectedColor(element, color);
        }

        /// <summary>
        /// Every back and border color stop is set, so the cell shows a single solid color.
        /// </summary>
        private void SetSelectedColor(LightVisualElement element, Color color)
        {
            element.BackColor   = color;
            element.BackColor2  = color;
            element.BackColor3  = color;
            element.BackColor4  = color;
            element.BorderColor = color;
            element.BorderColor2 = color;
            element.BorderColor3 = color;
            element.BorderColor4 = color;
        }

        private void ResetColorValue(LightVisualElement element)
        {
            // Clearing only the local value lets theme or inherited values apply again.
            element.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BackColor2Property, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BackColor3Property, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BackColor4Property, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BorderColor2Property, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BorderColor3Property, ValueResetFlags.Local);
            element.ResetValue(LightVisualElement.BorderColor4Property, ValueResetFlags.Local);
        }

        private void AddRadCalendarEvent()
        {
            // Subscribed here rather than in the designer, and keeps the label in step with each
            // selection change.
            this.radCalendar1.SelectionChanged += new System.EventHandler(this.RadCalendar1_SelectionChanged);
        }

        private void RadCalendar1_SelectionChanged(object sender, System.EventArgs e)
        {
            setTextToLabel();
        }
    }
}
