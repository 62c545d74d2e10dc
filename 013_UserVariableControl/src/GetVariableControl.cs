/*
 * Lets the user pick one variable through a modal list dialog and shows the pick as a group
 * header, a read-only name box and a read-only IsArray box. The list given to SetUserVariableList
 * and the DisplayGlobalVariable flag are used only when the select button opens
 * UserVariableListForm. selectedVariable holds the current pick: SetSelectValue sets it,
 * Initialize replaces it with an empty one, the dialog fills it, and GetUserVariableInfo returns
 * it.
 */
using net.beltero.pc.scenarioeditorUtils;
using System.Collections.Generic;

namespace UserVariableControl
{
    public partial class GetVariableControl : System.Windows.Forms.UserControl
    {
        private UserStructer selectedVariable = new UserStructer();
        /// <summary>
        /// Passed to the dialog constructor on each click; stays true unless DisplayGlobalVariable
        /// is set.
        /// </summary>
        private bool bDisplayGlobalVariable = true;
        List<UserStructer> userVariableList;

        #region 설정 속성
        public bool DisplayGlobalVariable { set { bDisplayGlobalVariable = value; } }
        #endregion
        
        public GetVariableControl()
        {
            InitializeComponent();
            // Keeps the current font family but fixes the size at 9 points before the shared skin
            // is applied.
            Font = new System.Drawing.Font(Font.FontFamily, 9f);
            SsSkin.setStyle(this, null);
        }

        /// <summary>
        /// Resets the selection and the two labels; the IsArray box keeps whatever it showed.
        /// </summary>
        public void Initialize()
        {
            selectedVariable = new UserStructer();
            txt_variable.Text = "Is Not selected";
            group_name.Text = "Group :";
        }

        /// <summary>
        /// 변경된 UserVariable List를 설정합니다.
        /// </summary>
        /// <param name="userVariableList">Variable List가 있는 List</param>
        public void SetUserVariableList(List<UserStructer> userVariableList)
        {
            this.userVariableList = userVariableList;
        }

        // 외부에서 보내는 함수
        /// <summary>
        /// 사용자가 선택한 Variable을 가져옵니다.
        /// </summary>
        /// <returns>Group Name과 Variable Name</returns>
        public UserStructer GetUserVariableInfo()
        {
            return selectedVariable;
        }

        /// <summary>
        /// 사용자가 선택한 Variable의 정보를 설정합니다.
        /// </summary>
        /// <param name="selected">선택된 Variable (GroupName / VariableName / IsArray)</param>
        public void SetSelectValue(UserStructer selected)
        {
            // A missing group name counts as no selection: the labels go back to their placeholder
            // text, and selectedVariable and the IsArray box stay as they were.
            if (selected.GroupName == null)
            {
                txt_variable.Text = "Is Not selected";
                group_name.Text = "Group :";
                return;
            }

            selectedVariable = selected;
            group_name.Text = string.Format("Group : {0}", selected.GroupName);
            txt_variable.Text = string.Format("{0}", selected.VariableName);
            chk_IsArray.Checked = selected.IsArray;
        }

        private void btn_select_Click(object sender, System.EventArgs e)
        {
            using (UserVariableListForm form = new UserVariableListForm(bDisplayGlobalVariable))
            {
                // The dialog gets the last list passed in, which is null if SetUserVariableList
                // was never called, and is asked to highlight the current selection.
                form.SetVariableList(userVariableList);
                form.SetSelectRow(selectedVariable);

                if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
                {
                    // Each field is copied into selectedVariable only on OK; any other result
                    // leaves the selection and labels untouched.
                    selectedVariable.GroupName = form.selectRow.GroupName;
                    selectedVariable.VariableName = form.selectRow.VariableName;
                    selectedVariable.IsArray = form.selectRow.IsArray;

                    group_name.Text = string.Format("Group : {0}", form.selectRow.GroupName);
                    txt_variable.Text = string.Format("{0}", form.selectRow.VariableName);
                    chk_IsArray.Checked = form.selectRow.IsArray;
                }
            }
        }
    }
}
