/*
 * Edits one Excel value item: a chosen user variable, a cell range typed as text, and a horizontal
 * or vertical data orientation. setInputData loads an ExcelValueItem into these controls and
 * getInputData builds a new one from them. isValidate and mustUseArrayType let the owning form
 * check the entries. Leaving the range box warns when the range spans more than one row and
 * column. The delete button removes this control from its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using UserVariableControl;
using Telerik.WinControls.UI;

namespace ExcelActionControl
{
    public partial class ReadExcelControl : UserControl
    {
        public ReadExcelControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the child controls already exist when the style
            // call receives this control.
            net.beltero.pc.scenarioeditorUtils.SsSkin.setStyle(this, null);

            //default setting
            rdo_col.IsChecked = true;
        }

        /// <summary>
        /// Public wrapper so callers can reach the protected Dispose.
        /// </summary>
        public void dispose(bool disposing)
        {
            Dispose(disposing);
        }
        
        public void SetUserVariableListToComboBox(List<UserStructer> userVariableList)
        {
            cbo_SelectVariable.SetUserVariableList(userVariableList);
        }

        public void setInputData(ExcelValueItem item)
        {
            cbo_SelectVariable.setSelectedData(item.variable);

            txt_CellRange.Text = item.cellRange;

            // A direction other than "row" or "col" leaves both buttons unchecked, and
            // getInputData then reports "row".
            rdo_row.IsChecked = (item.dataDirection == "row") ? true : false;
            rdo_col.IsChecked = (item.dataDirection == "col") ? true : false;
        }

        public ExcelValueItem getInputData()
        {            
            return new ExcelValueItem()
            {
                variable = cbo_SelectVariable.getSelectedData(),
                cellRange = txt_CellRange.Text,
                dataDirection = (rdo_col.CheckState == CheckState.Checked) ? "col" : "row"
            };
        }

        /// <summary>
        /// Returns the controls with missing input; an empty list means both the range text and the
        /// variable are set.
        /// </summary>
        public List<Control> isValidate()
        {
            List<Control> errorList = new List<Control>();

            if (string.IsNullOrEmpty(txt_CellRange.Text))
            {
                errorList.Add(txt_CellRange);
            }

            if (cbo_SelectVariable.getSelectedData() == null)
            {
                errorList.Add(cbo_SelectVariable);
            }

            return errorList;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            Parent.Controls.Remove(this);
        }
        /// <summary>
        /// Returns false only for more than one colon, or for two ends whose column letters
        /// (case-insensitive) and row digits both differ. For example, "B2:R2" shares row 2 and
        /// passes, "B2:C3" fails, and a single cell with no colon passes.
        /// </summary>
        private bool checkOneLine(string location)
        {
            string[] loc2 = location.Split(':');

            if (loc2.Length == 2)
            {
                string firstPosition = loc2[0];
                string lastPosition = loc2[1];

                string[] reusltFirst = separateEnglishAndNumbers(firstPosition);
                string[] reusltLast = separateEnglishAndNumbers(lastPosition);

                if ((reusltFirst[0].ToUpper() != reusltLast[0].ToUpper()) && (reusltFirst[1] != reusltLast[1]))
                {
                    return false; ;
                }
            }
            else if (loc2.Length > 2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Splits a cell reference into non-digit and ASCII-digit parts, keeping their order. For
        /// example, "AB12" gives {"AB", "12"}.
        /// </summary>
        private string[] separateEnglishAndNumbers(string text)
        {
            string[] data = { "", "" };

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");

            foreach (char c1 in text.ToCharArray())
            {
                if (regex.IsMatch(c1.ToString()))
                {
                    data[1] += c1.ToString();
                }
                else
                {
                    data[0] += c1.ToString();
                }
            }

            return data;
        }

        /// <summary>
        /// Only warns; the entered text is kept.
        /// </summary>
        private void txt_CellRange_Leave(object sender, EventArgs e)
        {
            if (!checkOneLine(txt_CellRange.Text))
                MessageBox.Show("It reads only one line (one row or one column) in Excel", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// True only for a two-part range whose selected variable matches a listed entry by group
        /// and name that is not an array.
        /// </summary>
        public bool mustUseArrayType()
        {
            bool resultBool = false;
            if(txt_CellRange.Text.Split(':').Length == 2)
            {
                string targetVariableName = "";
                string targetVariableGroup = "";

                UserStructer selectedVariable = cbo_SelectVariable.getSelectedData();
                if ((selectedVariable != null) && (!string.IsNullOrEmpty(selectedVariable.VariableText)))
                {
                    // For text like "{Grp.Name}", the group is taken after the last '{' and the
                    // name before the first '}', with any '(' suffix cut, giving "Grp" and "Name".
                    string[] splitArr = selectedVariable.VariableText.Split('.');

                    if (splitArr.Length == 2)
                    {
                        string[] splitArrTemp1 = splitArr[0].Split('{');
                        targetVariableGroup = splitArrTemp1[splitArrTemp1.Length - 1];

                        string[] splitArrTemp2 = splitArr[1].Split('}');
                        if (splitArrTemp2[0].Contains("("))
                        {
                            targetVariableName = splitArrTemp2[0].Split('(')[0];
                        }
                        else
                        {
                            targetVariableName = splitArrTemp2[0];
                        }
                    }

                    // The loop does not stop at the first match, so every listed entry with this
                    // group and name is checked.
                    foreach (var stru in cbo_SelectVariable.getUserVariableList())
                    {
                        if (stru.GroupName == targetVariableGroup)
                        {
                            if (stru.VariableName == targetVariableName)
                            {
                                if (stru.IsArray == false)
                                {
                                    resultBool = true;
                                }
                            }
                        }
                    }
                }
            }

            return resultBool;
        }

        public void setFocusToComboBox()
        {
            cbo_SelectVariable.Focus();
        }
    }
}
