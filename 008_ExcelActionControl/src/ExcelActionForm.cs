/*
 * Edits one Excel read or write action. A mode dropdown, a file path, a sheet text box and a stack
 * of row controls make up the editor, and every row is a ReadExcelControl or a WriteExcelControl
 * matching the selected mode. getInputData turns the screen into an ExcelAction and setInputData
 * rebuilds the screen from one, keeping row order. isValidate and isMatchingCellRangeAndVariable
 * check the rows. SetUserVariableList should be called before rows are added, because each new row
 * receives the list at creation.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UserVariableControl;
using net.beltero.pc.scenarioeditorUtils;
using Telerik.WinControls.UI;

namespace ExcelActionControl
{
    public partial class ExcelActionForm : UserControl
    {
        /// <summary>
        /// Stays null until SetUserVariableList is called, and new rows get whatever value it holds
        /// at that moment.
        /// </summary>
        private List<UserStructer> userVariableList = null;
        /// <summary>
        /// Counter used only to name rows "row_0", "row_1", and so on; it is reset to 0 wherever
        /// the row list is cleared.
        /// </summary>
        private int index = 0;

        public ExcelActionForm()
        {
            InitializeComponent();
            SetLocaleText();
            SsSkin.setStyle(this, null);
        }

        public void SetLocaleText()
        {
            lbl_ReadWrite.Text = Resource.TextLib.ReadWrite;
            // Clearing first lets this method run again without duplicating the two entries.
            if (cbo_ReadWrite.Items.Count > 0)
            {
                cbo_ReadWrite.Items.Clear();
            }
            // addNewRow, getInputData and setInputData compare the selected text against these
            // same localized strings, so the entries must stay exactly these.
            cbo_ReadWrite.Items.Add(Resource.TextLib.Read);
            cbo_ReadWrite.Items.Add(Resource.TextLib.Write);
            cbo_ReadWrite.SelectedIndex = 0;

            lbl_FileName.Text = Resource.TextLib.FileName;

            lbl_WorkSheet.Text = Resource.TextLib.SheetName;
        }

        /// <summary>
        /// Resets the editor to empty but leaves the Read/Write selection as it is.
        /// </summary>
        public void InitializeInputControl()
        {
            index = 0;
            txt_FileName.Text = "";
            txt_WorkSheet.Text = "";
            clearControlList();
            btn_AddItem.Text = Resource.TextLib.AddItem;
        }

        private void btn_FileOpen_Click(object sender, EventArgs e)
        {
            // Does nothing until a mode is selected.
            if (cbo_ReadWrite.SelectedItem == null)
            {
                return;
            }

            string fileName = "";
            var dialog = new OpenFileDialog();
            dialog.Filter = "(Excel *.xlsx)|*.xlsx|(Excel *.xls)|*.xls";
            dialog.Title = Resource.TextLib.SelectFile;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (DialogResult.OK == dialog.ShowDialog())
            {
                fileName = dialog.FileName;
                // A cancelled dialog or empty name leaves the previous path in place.
                if (!String.IsNullOrEmpty(fileName))
                {
                    txt_FileName.Text = fileName;
                }
            }
        }

        public void SetUserVariableList(List<UserStructer> userVariableList)
        {
            this.userVariableList = userVariableList;
        }

        private void clearControlList()
        {
            // Walks backward so indices stay valid if a row's dispose removes it from the panel;
            // controls of other types are removed by Clear but not disposed.
            for (int i = pnl_List.Controls.Count - 1; i >= 0; i--)
            {
                Control target = pnl_List.Controls[i];

                if (target is ReadExcelControl)
                {
                    ((ReadExcelControl)target).dispose(true);
                }
                else if (target is WriteExcelControl)
                {
                    ((WriteExcelControl)target).dispose(true);
                }
            }

            pnl_List.Controls.Clear();
        }

        /// <summary>
        /// Runs before the mode changes, so rows of the old type are discarded and the list never
        /// mixes read and write rows.
        /// </summary>
        private void cbo_ReadWrite_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // With no item selected yet, such as during the first selection, there are no rows to
            // drop.
            if (cbo_ReadWrite.SelectedItem == null)
            {
                return;
            }

            index = 0;
            clearControlList();
        }

        private UserControl addNewRow()
        {
            if (cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Read)
            {
                ReadExcelControl read = new ReadExcelControl();
                read.Name = "row_" + index.ToString();
                index++;
                // Top-docked controls stack in reverse z-order, so BringToFront puts the new row
                // at the bottom of the list and at Controls[0].
                read.Dock = System.Windows.Forms.DockStyle.Top;
                read.SetUserVariableListToComboBox(userVariableList);
                pnl_List.Controls.Add(read);
                read.BringToFront();
                return read;
            }
            else if (cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Write)
            {
                WriteExcelControl write = new WriteExcelControl();
                write.Name = "row_" + index.ToString();
                index++;
                write.Dock = System.Windows.Forms.DockStyle.Top;
                write.SetUserVariableListToComboBox(userVariableList);
                pnl_List.Controls.Add(write);
                write.BringToFront();
                return write;
            }

            return null;
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            addNewRow().Focus();
        }

        public ExcelAction getInputData()
        {
            ExcelAction excelAction = new ExcelAction();
            // Stores the fixed words "Read" or "Write", not the localized text.
            excelAction.actionType = (cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Read ? "Read" : "Write");
            excelAction.fileName = txt_FileName.Text;
            excelAction.workSheet = txt_WorkSheet.Text;

            List<ExcelValueItem> valueItems = new List<ExcelValueItem>();
            // Controls runs newest to oldest, and inserting at 0 restores screen order. For
            // example, rows A, B, C added in turn sit as [C, B, A]; the inserts give [C], then [B,
            // C], then [A, B, C]. Rows with no data or an empty cellRange are dropped.
            for (int i = 0; i < pnl_List.Controls.Count; i++)
            {
                ExcelValueItem item = new ExcelValueItem();
                if (pnl_List.Controls[i] is ReadExcelControl)
                {
                    item = ((ReadExcelControl)pnl_List.Controls[i]).getInputData();
                    if (item != null && !string.IsNullOrEmpty(item.cellRange))
                    {
                        valueItems.Insert(0, item);
                    }
                }
                else if (pnl_List.Controls[i] is WriteExcelControl)
                {
                    item = ((WriteExcelControl)pnl_List.Controls[i]).getInputData();
                    if (item != null && !string.IsNullOrEmpty(item.cellRange))
                    {
                        valueItems.Insert(0, item);
                    }
                }
            }

            excelAction.valueItems = valueItems.ToArray();
            return excelAction;
        }

        public void setInputData(ExcelAction excelAction)
        {
            foreach (RadListDataItem item in cbo_ReadWrite.Items)
            {
                // Any actionType other than "Read" selects the Write entry.
                if (item.Text == (excelAction.actionType == "Read" ? Resource.TextLib.Read : Resource.TextLib.Write))
                {
                    cbo_ReadWrite.SelectedItem = item;
                }
            }

            txt_FileName.Text = excelAction.fileName;
            txt_WorkSheet.Text = excelAction.workSheet;
            // An actual selection change already cleared the rows, but an unchanged selection
            // raises no event, so clearing here is needed.
            index = 0;
            clearControlList();

            if (excelAction.valueItems != null && excelAction.valueItems.Length > 0)
            {
                // addNewRow appends each row at the bottom, so stored order comes back the same
                // and round-trips with getInputData.
                for (int i = 0; i < excelAction.valueItems.Length; i++)
                {
                    UserControl newRow = addNewRow();
                    if (newRow is ReadExcelControl)
                    {
                        ((ReadExcelControl)newRow).setInputData(excelAction.valueItems[i]);
                    }
                    else if (newRow is WriteExcelControl)
                    {
                        ((WriteExcelControl)newRow).setInputData(excelAction.valueItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// An empty result means valid. File name and sheet come first, then each row's failures in
        /// Controls order, newest row first.
        /// </summary>
        public List<Control> isValidate()
        {
            List<Control> invalidateControl = new List<Control>();

            if (string.IsNullOrEmpty(txt_FileName.Text))
            {
                invalidateControl.Add(txt_FileName);
            }

            if (string.IsNullOrEmpty(txt_WorkSheet.Text))
            {
                invalidateControl.Add(txt_WorkSheet);
            }

            for (int i = 0; i < pnl_List.Controls.Count; i++)
            {
                if (pnl_List.Controls[i] is WriteExcelControl)
                {
                    WriteExcelControl writeControl = (WriteExcelControl)pnl_List.Controls[i];
                    invalidateControl.AddRange(writeControl.isValidate());
                }
                else if (pnl_List.Controls[i] is ReadExcelControl)
                {
                    ReadExcelControl readControl = (ReadExcelControl)pnl_List.Controls[i];
                    invalidateControl.AddRange(readControl.isValidate());
                }
            }

            return invalidateControl;
        }

        /// <summary>
        /// Returns the message for the first read row needing an Array variable and focuses its
        /// combo box; returns an empty string when none does. Write rows are not checked.
        /// </summary>
        public string isMatchingCellRangeAndVariable()
        {
            for (int i = 0; i < pnl_List.Controls.Count; i++)
            {
                if (pnl_List.Controls[i] is ReadExcelControl)
                {
                    ReadExcelControl readControl = (ReadExcelControl)pnl_List.Controls[i];
                    if (readControl.mustUseArrayType())
                    {
                        readControl.setFocusToComboBox();
                        return "\"Array\" type variable is required here.";
                    }
                }
            }

            return "";
        }
    }
}
