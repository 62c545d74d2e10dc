/*
 * A user control that edits one CsvAction. The Read/Write drop-down switches the layout: Read
 * shows the group-name field and hides the add button, while Write hides the group name and lets
 * the user add WriteCsvControl rows into pnl_List. setInputData loads an action into the controls,
 * getInputData builds a new one from them, and isValidate lists the required fields that are left
 * empty. Call SetUserVariableList before rows are added, because each new row copies that list
 * into its combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using UserVariableControl;

namespace CsvActionControl
{
    public partial class CsvActionForm : UserControl
    {
        /// <summary>
        /// Passed by reference to every row made later; it stays null until SetUserVariableList is
        /// called.
        /// </summary>
        private List<UserStructer> userVariableList;

        public CsvActionForm()
        {
            InitializeComponent();
            SetLocaleText();
            // Must follow SetLocaleText, which adds the items. Selecting index 0 (Read) fires the
            // change handler, so the form opens in Read layout.
            cbo_ReadWrite.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds a new action from the controls. actionType is the fixed string "Read" or "Write".
        /// Rows without a variable name are dropped; the rest are kept in on-screen order.
        /// </summary>
        public CsvAction getInputData()
        {
            CsvAction csvAction = new CsvAction();
            // Compares display text with the localized strings, so the stored value does not
            // depend on the UI language.
            csvAction.actionType = (cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Read ? "Read" : "Write");
            csvAction.fileName = txt_FileName.Text;
            csvAction.groupName = txt_VariableGroupName.Text;
            List<UserStructer> userStructureList = new List<UserStructer>();
            // pnl_List.Controls holds the newest row first, because addNewRow calls BringToFront.
            // Insert(0) reverses that order: rows added as A, B, C sit in Controls as C, B, A and
            // come out as A, B, C.
            for (int i=0; i< this.pnl_List.Controls.Count; i++)
            {
                UserStructer userStructer = new UserStructer();

                if (this.pnl_List.Controls[i] is WriteCsvControl)
                {
                    userStructer = ((WriteCsvControl)(this.pnl_List.Controls[i])).getInputData();
                    if(userStructer != null && string.IsNullOrEmpty( userStructer.VariableName) == false)
                        userStructureList.Insert(0, userStructer);
                }
            }
            csvAction.userStructures = userStructureList.ToArray();

            return csvAction;
        }

        public void InitializeInputControl()
        {
            this.txt_FileName.Text = "";
            this.txt_VariableGroupName.Text = "";
            this.pnl_List.Controls.Clear();
            this.btn_AddItem.Text = Resource.TextLib.AddItem;
        }

        /// <summary>
        /// Returns the controls to highlight, and an empty list means the input is valid. Visible
        /// is false while the parent panel is hidden, so the group name is only required in Read
        /// mode.
        /// </summary>
        public List<Control> isValidate()
        {
            List<Control> errorControl = new List<Control>();

            if (string.IsNullOrEmpty(this.txt_FileName.Text))
                errorControl.Add(this.txt_FileName);
            if (this.txt_VariableGroupName.Visible && string.IsNullOrEmpty(this.txt_VariableGroupName.Text))
                errorControl.Add(this.txt_VariableGroupName);

            return errorControl;
        }

        public void SetUserVariableList(List<UserStructer> userVariableList)
        {
            this.userVariableList = userVariableList;
        }

        public void setInputData(CsvAction csvAction)
        {
            // Selecting fires cbo_ReadWrite_SelectedIndexChanged, which clears pnl_List, so rows
            // must be rebuilt after this. Any stored type other than "Read" loads back as Write.
            foreach(RadListDataItem item in cbo_ReadWrite.Items)
            {
                if (item.Text == (csvAction.actionType == "Read" ? Resource.TextLib.Read : Resource.TextLib.Write))
                    cbo_ReadWrite.SelectedItem = item;
            }

            this.txt_FileName.Text = csvAction.fileName;
            this.txt_VariableGroupName.Text = csvAction.groupName;
            // Row names restart at row_0 for the rebuilt list.
            this.index = 0;
            this.pnl_List.Controls.Clear();


            if (csvAction.userStructures != null)
            {
                // Rows are added in array order and each lands below the last, so saving and
                // loading keep the same order. In Read mode addNewRow returns null and no rows are made.
                for(int i=0; i < csvAction.userStructures.Length; i++)
                {
                    var control = addNewRow();

                    if (control is WriteCsvControl)
                    {
                        ((WriteCsvControl)control).setInputData(csvAction.userStructures[i]);
                    }
                }
            }
            
        }

        /// <summary>
        /// Read/Write comparisons in this class match against these same localized strings, so the
        /// items must come from here.
        /// </summary>
        public void SetLocaleText()
        {
            this.lbl_ReadWrite.Text = Resource.TextLib.ReadWrite;
            if (this.cbo_ReadWrite.Items.Count > 0)
            {
                this.cbo_ReadWrite.Items.Clear();
            }
            this.cbo_ReadWrite.Items.Add(Resource.TextLib.Read);
            this.cbo_ReadWrite.Items.Add(Resource.TextLib.Write);

            this.lbl_FileName.Text = Resource.TextLib.FileName;
            this.lbl_VariableGroupName.Text = Resource.TextLib.GroupName;
        }

        /// <summary>
        /// Suffix for the next row's name; it is reset to 0 whenever pnl_List is cleared.
        /// </summary>
        private int index;

        private void btn_FileOpen_Click(object sender, EventArgs e)
        {
            if (this.cbo_ReadWrite.SelectedItem == null)
                return;

            DialogResult result = DialogResult.Cancel;
            string fileName = "";
            // Write uses a save dialog so a file that does not exist yet can be named, while Read
            // needs an existing file. The text box changes only when the user confirms with OK.
            if (this.cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Write)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "(CSV *.csv)|*.csv";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


                result = saveFileDialog.ShowDialog();
                fileName = saveFileDialog.FileName;
            }
            else if(this.cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Read)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "(CSV *.csv)|*.csv";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                result = openFileDialog.ShowDialog();
                fileName = openFileDialog.FileName;
            }
            if (result == DialogResult.OK)
            {
                this.txt_FileName.Text = fileName;
            }
        }

        private void cbo_ReadWrite_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (this.cbo_ReadWrite.SelectedItem == null)
                return;

            index = 0;
            // Every mode switch drops all existing rows, including the load in setInputData.
            this.pnl_List.Controls.Clear();

            if (this.cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Read)
            {
                pnl_VariableGroupName.Visible = true;
                pnl_AddButton.Visible = false;
            }
            else
            {
                pnl_VariableGroupName.Visible = false;
                pnl_AddButton.Visible = true;
            }
        }

        private void btn_AddItem_Click(object sender, EventArgs e)
        {
            // The add button is visible only in Write mode, where addNewRow returns a control.
            addNewRow().Focus();
        }

        /// <summary>
        /// Creates a docked WriteCsvControl in Write mode and returns null in Read mode, which has
        /// no rows.
        /// </summary>
        private UserControl addNewRow()
        {

            if (this.cbo_ReadWrite.SelectedItem.Text == Resource.TextLib.Write)
            {
                WriteCsvControl control = new WriteCsvControl();
                control.Name = "row_" + index.ToString();
                index++;

                control.Dock = DockStyle.Top;
                control.SetUserVariableListToComboBox(this.userVariableList);
                this.pnl_List.Controls.Add(control);
                // BringToFront moves the row to Controls index 0, and with Top docking that places
                // it below the existing rows.
                control.BringToFront();

                return control;
            }
            return null;
        }
    }
}
