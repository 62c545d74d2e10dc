/*
 * Edits one group of user-input prompts: a shared title, group name and always-default flag, plus
 * one UserInputPopupControlRow per prompt stacked in pnl_UserInputPopup. getInputData turns every
 * row into a UserInputPopup and copies the shared fields into each one, and setInputData rebuilds
 * the rows from such an array. The variable list from SetUserVariableList is kept and handed to
 * existing rows and to every row addNewRow creates later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Resource;
using UserVariableControl;
using net.beltero.pc.scenarioeditorUtils;
using System.Linq;

namespace UserInputPopupActionControl {
    public partial class UserInputPopupControl : UserControl {

        /// <summary>
        /// Held so that rows created after SetUserVariableList also receive it; null until that
        /// call.
        /// </summary>
        private List<UserStructer> userVariableList;
        /// <summary>
        /// Suffix for row names (row_0, row_1, ...); closing a row does not lower it, so names stay
        /// unique until InitializeControl or setInputData resets it to zero.
        /// </summary>
        private int rowIndex;

        public UserInputPopupControl() {
            InitializeComponent();
            SsSkin.setStyle(this);
            btn_Add.Text = TextLib.AddItem;
            SetLocaleText();
        }

        /// <summary>
        /// Returns the editor to an empty group; txt_GroupName.invalidate is set false here while
        /// txt_Title's is left as it is.
        /// </summary>
        public void InitializeControl() {
            rowIndex = 0;
            txt_GroupName.Text = "";
            txt_GroupName.setWatermarkState(true);
            txt_GroupName.invalidate = false;
            txt_Title.Text = "";
            txt_Title.setWatermarkState(true);
            ssCheck_alwaysDefault.Checked = false;
            clearControlList();
        }

        /// <summary>
        /// Walks backward because disposing a child control also removes it from its parent's
        /// Controls, which would shift indices on a forward walk; Clear then empties whatever is
        /// left.
        /// </summary>
        private void clearControlList() {
            if (pnl_UserInputPopup.Controls.Count > 0) {
                for (int i = pnl_UserInputPopup.Controls.Count - 1; i >= 0; i--) {
                    pnl_UserInputPopup.Controls[i].Dispose();
                }
            }
            pnl_UserInputPopup.Controls.Clear();
        }

        public void SetLocaleText() {
            lbl_Title.Text = TextLib.Title;
            lbl_GroupName.Text = TextLib.GroupName;
            foreach (Control control in pnl_UserInputPopup.Controls) {
                if (control is UserInputPopupControlRow) {
                    ((UserInputPopupControlRow)control).SetLocaleText();
                }
            }
        }

        private UserInputPopupControlRow addNewRow() {
            UserInputPopupControlRow row = new UserInputPopupControlRow(txt_GroupName.Text);
            row.Name = "row_" + rowIndex.ToString();
            rowIndex++;
            row.Dock = DockStyle.Top;
            row.SetUserVariableList(userVariableList);
            pnl_UserInputPopup.Controls.Add(row);
            // Docked controls are laid out from the back of the z-order, so bringing each new row
            // to the front places it below the earlier ones and the collection holds rows
            // newest-first: adding A, B, C gives Controls [C, B, A] and screen order A, B, C.
            row.BringToFront();
            row.CloseRow += Row_CloseRow;
            return row;
        }

        public void SetUserVariableList(List<UserStructer> userVariableList) {
            this.userVariableList = userVariableList;
            foreach (Control control in pnl_UserInputPopup.Controls) {
                if (control is UserInputPopupControlRow) {
                    ((UserInputPopupControlRow)control).SetUserVariableList(userVariableList);
                }
            }
        }

        private void Row_CloseRow(UserInputPopupControlRow userInputPopupControlRow) {
            // The Contains check stops a repeated CloseRow for the same row from removing and
            // disposing it twice.
            if (pnl_UserInputPopup.Controls.Contains(userInputPopupControlRow)) {
                pnl_UserInputPopup.Controls.Remove(userInputPopupControlRow);
                userInputPopupControlRow.Dispose();
            }
        }

        /// <summary>
        /// Returns the controls failing a check, empty when all pass. txt_GroupName is added once
        /// for an empty name and again per row, so an empty name with two rows, one lacking a
        /// variable name, gives [txt_GroupName, txt_GroupName, txt_GroupName, that row].
        /// </summary>
        public List<Control> IsValidate() {
            List<Control> controlList = new List<Control>();

            if (string.IsNullOrEmpty(txt_GroupName.TextWithoutWatermark)) {
                controlList.Add(txt_GroupName);
            }

            if (pnl_UserInputPopup.Controls.Count == 0) {
                controlList.Add(btn_Add);
            }

            for (int index = 0; index < pnl_UserInputPopup.Controls.Count; index++) {
                if (pnl_UserInputPopup.Controls[index] is UserInputPopupControlRow) {
                    if (string.IsNullOrEmpty(txt_GroupName.TextWithoutWatermark)) {
                        controlList.Add(txt_GroupName);
                    }

                    UserInputPopupControlRow controlRow = (UserInputPopupControlRow)pnl_UserInputPopup.Controls[index];
                    if (string.IsNullOrEmpty(controlRow.VariableName)) {
                        controlList.Add(controlRow);
                    }
                }
            }

            return controlList;
        }

        /// <summary>
        /// Yields one record per row in Controls order, newest row first; title, group name and the
        /// always-default flag are copied into every record.
        /// </summary>
        public UserInputPopup[] getInputData() {
            List<UserInputPopup> userInputList = new List<UserInputPopup>();

            for (int index = 0; index < pnl_UserInputPopup.Controls.Count; index++) {
                if (pnl_UserInputPopup.Controls[index] is UserInputPopupControlRow) {
                    UserInputPopupControlRow controlRow = (UserInputPopupControlRow)pnl_UserInputPopup.Controls[index];
                    UserInputPopup userInputData = new UserInputPopup();

                    userInputData.title = txt_Title.Text;
                    userInputData.message = controlRow.Message;
                    userInputData.description = controlRow.Description;
                    userInputData.defaultValue = controlRow.DefaultValue;
                    userInputData.variableName = controlRow.VariableName;
                    userInputData.groupName = txt_GroupName.Text;
                    userInputData.UseSelector = controlRow.UseSelector;
                    userInputData.selectorVariable = controlRow.SelectedVariable;
                    userInputData.IsAlwaysDefaultValue = ssCheck_alwaysDefault.Checked;

                    userInputList.Add(userInputData);
                }
            }
            return userInputList.ToArray();
        }

        public void setInputData(UserInputPopup[] userInputs) {
            rowIndex = 0;
            clearControlList();

            // A null or empty array leaves no rows and keeps the previous title, group name and
            // checkbox.
            if (userInputs != null && userInputs.Length > 0) {
                // Walking from the end while addNewRow brings each row to the front rebuilds the
                // Controls order getInputData read, so a round trip keeps array order; shared
                // fields come only from the last element and are set before any row is built, so
                // rows start with that group name.
                for (int i = userInputs.Length - 1; i >= 0; i--) {
                    UserInputPopup userInputData = userInputs[i];
                    if (i == userInputs.Length - 1) {
                        txt_Title.Text = userInputData.title;
                        txt_GroupName.Text = userInputData.groupName;
                        ssCheck_alwaysDefault.Checked = userInputData.IsAlwaysDefaultValue;
                        setWatermarkAutomatically();
                    }
                    UserInputPopupControlRow row = addNewRow();
                    row.Message = userInputData.message;
                    row.VariableName = userInputData.variableName;
                    row.DefaultValue = userInputData.defaultValue;
                    row.UseSelector = userInputData.UseSelector;
                    row.Description = userInputData.description;
                    row.SelectedVariable = userInputData.selectorVariable;
                    row.setWatermarkAutomatically();
                }
            }
        }

        /// <summary>
        /// An empty value or one equal to the watermark switches watermark state on; any other
        /// value is saved, the watermark text assigned, watermark state turned off, and the saved
        /// value written back last.
        /// </summary>
        private void setWatermarkAutomatically() {
            string tmpText = "";

            if (string.IsNullOrEmpty(txt_GroupName.Text) || txt_GroupName.Text == txt_GroupName.Watermark) {
                txt_GroupName.setWatermarkState(true);
            } else {
                tmpText = txt_GroupName.Text;
                txt_GroupName.Text = txt_GroupName.Watermark;
                txt_GroupName.setWatermarkState(false);
                txt_GroupName.Text = tmpText;
            }
        }

        private void btn_Add_Click(object sender, EventArgs e) {
            addNewRow();
            btn_Add.Focus();
        }

        private void txt_GroupName_TextChanged(object sender, EventArgs e) {
            // Empty or whitespace-only names are not pushed to rows, so rows keep their last use
            // case.
            if (!string.IsNullOrEmpty(txt_GroupName.TextWithoutWatermark.Trim())) {
                updateGroupName();
            }
        }

        private void updateGroupName() {
            for (int i = 0; i < pnl_UserInputPopup.Controls.Count; i++) {
                if (pnl_UserInputPopup.Controls[i] is UserInputPopupControlRow) {
                    UserInputPopupControlRow row = (UserInputPopupControlRow)pnl_UserInputPopup.Controls[i];

                    // Rows without a variable name are skipped, and the untrimmed text is passed
                    // on.
                    if (!string.IsNullOrEmpty(row.VariableName)) {
                        row.updateUseCase(txt_GroupName.Text);
                    }
                }
            }
        }

        private void btn_Add_VisibleChanged(object sender, EventArgs e) {
            if (btn_Add.Visible) {
                btn_Add.Focus();
            }
        }
    }
}
