/*
 * Manages a stack of CompareTextRow controls inside pnl_OperatorMain and converts between those
 * rows and a CompareText. The constructor creates the first row and wires its addRow event to
 * FirstRow_addRow, so each click on that row's button appends a non-first row. The cached variable
 * list is passed to every row, including rows added later, so SetUserVariableList can be called
 * before or after rows exist.
 */
using CommonComponent;
using net.beltero.pc.scenarioeditorUtils;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UserVariableControl;

namespace CompareText
{
    public partial class CompareTextControl : UserControl
    {
        /// <summary>
        /// Null until SetUserVariableList is called, and rows created before that call receive
        /// null.
        /// </summary>
        private List<UserStructer> userVariableList;
        private CompareTextRow firstRow;

        public CompareTextControl()
        {
            InitializeComponent();
            SsSkin.setStyle(this, null);
            this.firstRow = addRow(true);            
        }

        void FirstRow_addRow()
        {
            this.addRow(false);
        }

        private CompareTextRow addRow(bool isFirst)
        {
            var newRow = new CompareTextRow(isFirst);
            if (isFirst)
            {
                newRow.addRow += FirstRow_addRow;
            }
            newRow.Dock = DockStyle.Bottom;
            newRow.SetUserVariableList(userVariableList);
            this.pnl_OperatorMain.Controls.Add(newRow);
            return newRow;
        }

        public void InitializeInputControl()
        {
            // Walks backwards because disposing a row removes it from Controls, which would shift
            // the indices still to be visited.
            for (int i = this.pnl_OperatorMain.Controls.Count - 1; i >= 0; i--)
            {
                Control control = this.pnl_OperatorMain.Controls[i];
                if (control is CompareTextRow)
                    (control as CompareTextRow).dispose(true);
            }
            this.pnl_OperatorMain.Controls.Clear();
            this.addRow(true);
        }
        public void SetLocaleText()
        {
        }

        public void SetUserVariableList(List<UserStructer> userVariableList)
        {
            this.userVariableList = userVariableList;
            foreach (var item in pnl_OperatorMain.Controls)
            {
                if (item is CompareTextRow)
                    (item as CompareTextRow).SetUserVariableList(userVariableList);
            }
        }

        public void setInputData(CompareText ct)
        {
            // A null array leaves the current rows untouched, while an empty array resets the
            // control to a single blank first row.
            if (ct.compareTextValues != null)
            {
                InitializeInputControl();
                int idx = 0;
                foreach (CompareTextValue value in ct.compareTextValues)
                {
                    // The first value fills the first row left by InitializeInputControl, and each
                    // later value gets a new row, so three values give the first row plus two
                    // added rows.
                    if (idx != 0)
                        addRow(false);
                    ((pnl_OperatorMain.Controls[idx]) as CompareTextRow).setInputData(value);
                    ++idx;
                }
            }
        }

        public CompareText getInputDate()
        {
            var ct = new CompareText();
            var list = new List<CompareTextValue>();
            foreach (CompareTextRow item in this.pnl_OperatorMain.Controls)
            {
                list.Add(item.getInputData());
            }
            ct.compareTextValues = list.ToArray();
            return ct;
        }
    }
}
