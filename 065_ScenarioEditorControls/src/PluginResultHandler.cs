/*
 * Edits one plugin result rule: a result code from 0 to 255, an action picked from a combo box of
 * display strings, and, depending on the action, either a numeric value or a scenario step to jump
 * to. The host fills the actions with setResultActionType and the steps with
 * setDatabindStepComboBox, then loads a stored PluginResultAction with setVerifyResultActionData
 * and reads it back with getResultHandler. Choosing an action shows or hides the value and step
 * panels. While that happens, the jumpStepRebindPending flag lets the step combo box rebind its
 * list and drop its selection. Stored actions use enum member names, while the combo box lists
 * display strings, so both directions are converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using CommonComponent;
using ScenarioInfoClientService.PCScenarioService;
using ScenarioInfoClientService;
using PCScenarioService = ScenarioInfoClientService.PCScenarioService;

namespace ScenarioEditorControls {
    public partial class PluginResultHandler : UserControl {

        /// <summary>
        /// Step list last passed to setDatabindStepComboBox, kept so the jump-step combo box can be
        /// rebound to the same list when an action change toggles its panel.
        /// </summary>
        object scenarioStepLIst;

        // True only while the action selection is updating the panels.
        bool jumpStepRebindPending;

        #region 커스텀 이벤트
        [System.ComponentModel.Category("커스텀")]
        public event System.EventHandler PluginResultHandlerDeleteButtonClicked;

        [System.ComponentModel.Category("커스텀")]
        public bool activeDeleteButton {
            get {
                // Visible reads back false while this control or a parent is hidden, even after
                // true was set.
                return btn_Delete.Visible;
            }
            set {
                btn_Delete.Visible = value;
            }
        }

        [System.ComponentModel.Category("커스텀")]
        public bool activeNumericUpDown {
            get {
                // Enabled reads back false while a parent is disabled, even after true was set.
                return nud_ResultCode.Enabled;
            }
            set {
                nud_ResultCode.Enabled = value;
            }
        }
        #endregion

        /// <summary>
        /// 기본생성자
        /// </summary>
        public PluginResultHandler() {
            InitializeComponent();
            SsSkin.setStyle(this, null);
        }

        /// <summary>
        /// 오버로드 생성자 : 리스트에 다수의 컨트롤이 Add되는 경우 Add 시점의 리턴 코드(resultCode) 값 설정
        /// </summary>
        /// <param name="resultCode">0 또는 1을 초과하는 리턴 코드 값</param>
        public PluginResultHandler(int resultCode) : this() {
            // A nonzero code raises the lower bound to 1, while the designer caps the upper bound
            // at 255, so only code 0 keeps the default minimum of 0.
            if (resultCode != 0)
                nud_ResultCode.Minimum = 1;
            try {
                // An out-of-range value throws and is replaced by the low end, not the nearest
                // bound: 300 becomes 1 rather than 255, -5 becomes 1, and 0 stays 0.
                nud_ResultCode.Value = resultCode;
            } catch {
                if (resultCode != 0)
                    nud_ResultCode.Value = 1;
                else
                    nud_ResultCode.Value = 0;
            }
        }

        /// <summary>
        /// VerifyAction에 사용할 리턴코드 값이 반환된다.
        /// </summary>
        public int getResultCode {
            get { return (int)nud_ResultCode.Value; }
        }

        /// <summary>
        /// 상황 : 처리
        /// 이벤트 : 처리 작업유형을 선택하면 동일행에서 수치값 추가입력 또는 선행단계 이동이 가능한 컨트롤을 활성화한다
        /// </summary>
        private void cbo_ResultCodeAction_SelectedIndexChanged(object sender, EventArgs e) {
            // Layout is suspended so all visibility changes settle in one pass; the finally block
            // resumes it and clears the flag, even after the early return below.
            this.SuspendLayout();
            try {
                jumpStepRebindPending = true;
                if (cbo_ResultCodeAction.SelectedIndex == -1) {
                    pnl_ResultCodeValue.Visible = false;
                    pnl_ResultCodeJumpStep.Visible = false;
                    return;
                }

                // Items are compared as display strings from GetStringValue, not as enum names; a
                // string matching no branch leaves both panels as they were.
                string action = cbo_ResultCodeAction.SelectedItem.ToString();
                // 아무것도 없는 경우
                if (action == PCScenarioService.VerifyActionType.NONE.GetStringValue()
                    // PLAY
                    || action == PCScenarioService.VerifyActionType.PLAY.GetStringValue()
                    // PAUSE
                    || action == PCScenarioService.VerifyActionType.PAUSE.GetStringValue()
                    // REPLAY
                    || action == PCScenarioService.VerifyActionType.REPLAY.GetStringValue()
                    // PROCESS_RESTART
                    || action == PCScenarioService.VerifyActionType.PROCESS_RESTART.GetStringValue()
                    // END_PASS
                    || action == PCScenarioService.VerifyActionType.END_PASS.GetStringValue()) {

                    pnl_ResultCodeValue.Visible = false;
                    pnl_ResultCodeJumpStep.Visible = false;
                }
                // ui_OBJECT_CLICK
                else if (action == PCScenarioService.VerifyActionType.ui_OBJECT_CLICK.GetStringValue()
                    // ui_SLEEP
                    || action == PCScenarioService.VerifyActionType.ui_SLEEP.GetStringValue()) {
                    pnl_ResultCodeValue.Visible = true;
                    lbl_ResultCodeValue.Text = Resource.TextLib.Count;
                    pnl_ResultCodeJumpStep.Visible = false;
                }
                // ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE 숫자 저장  -> OBJECT구성요소의 SELECT_BOX 개체 선택 항목번호를 저장
                else if (action == PCScenarioService.VerifyActionType.ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE.GetStringValue()) {
                    pnl_ResultCodeValue.Visible = true;
                    lbl_ResultCodeValue.Text = Resource.TextLib.ItemNumber;
                    pnl_ResultCodeJumpStep.Visible = false;
                }
                // JUMP_STEP
                else if (action == VerifyActionType.JUMP_STEP.GetStringValue()) {
                    // Toggling this panel can raise the step combo box's VisibleChanged while the
                    // flag is set, which rebinds the step list and clears any earlier step.
                    pnl_ResultCodeJumpStep.Visible = true;
                    pnl_ResultCodeValue.Visible = false;
                }
            } finally { jumpStepRebindPending = false; ResumeLayout(true); }
        }

        /// <summary>
        /// 상황 : 컨트롤의 Result Action 개체에서 선택한 처리에 대해 파라미터를 설정하는 패널의 파라미터 정보를 반환한다
        /// 이벤트 : ScenarioDialog.pluginResultHandlerToClassData()
        /// </summary>
        public PluginResultAction getResultHandler(ItemOrderIndexCallback itemOrderToIndex) {
            // With no action selected, the returned object keeps the defaults of a new
            // PluginResultAction.
            PluginResultAction action = new PluginResultAction();
            if (cbo_ResultCodeAction.SelectedItem != null) {
                // Converts the display string back to the enum member name; an unrecognized string
                // gives null.
                action.actionType = GetVerifyActionTypeName(cbo_ResultCodeAction.SelectedItem.ToString());
                action.resultCode = (int)nud_ResultCode.Value;
                int rcv;
                // The text is read even when its panel is hidden. Empty or non-numeric text yields
                // 0 without calling the delegate; a typed order such as 3 is passed to
                // itemOrderToIndex and its result is stored.
                if (int.TryParse(txt_ResultCodeValue.Text, out rcv)) {
                    action.actionValue = itemOrderToIndex(rcv);
                } else {
                    action.actionValue = 0;
                }
                if (cbo_ResultCodeJumpStep.SelectedItem != null) {
                    // The cast requires the bound list to hold ScenarioStep objects; the step is
                    // read whatever action is selected.
                    PCScenarioService.ScenarioStep step = (PCScenarioService.ScenarioStep)cbo_ResultCodeJumpStep.SelectedItem;
                    action.stepNum = step.indexDS;
                    action.stepNumDisplay = step.orderDS;
                    action.step = step;
                }
            }
            return action;
        }

        /// <summary>
        /// 상황 : 저장되어 있는 PluginResultAction 항목을 컨트롤에 값으로 설정한다
        /// 이벤트 : ScenarioDialog.classDataToResultHandler()
        /// </summary>
        public void setVerifyResultActionData(PluginResultAction pluginResultAction, ItemIndexToOrderCallback itemIndexToOrder) {
            // A null argument leaves every control unchanged.
            if (pluginResultAction == null)
                return;

            string action;
            try {
                // The stored enum member name is turned into the display string the combo box
                // lists. A name that does not parse, including null, whose ArgumentNullException
                // derives from ArgumentException, is used as is.
                action = StringEnum.GetStringValue((PCScenarioService.VerifyActionType)Enum.Parse(typeof(PCScenarioService.VerifyActionType), pluginResultAction.actionType));
            } catch (ArgumentException) {
                action = pluginResultAction.actionType;
            }
            try {
                // A stored code outside the range falls back to the current Minimum, which is 0 or
                // 1 depending on the constructor used.
                nud_ResultCode.Value = pluginResultAction.resultCode;
            } catch {
                nud_ResultCode.Value = nud_ResultCode.Minimum;
            }
            // Selecting the action runs cbo_ResultCodeAction_SelectedIndexChanged, which may
            // rebind and clear the step list, so the jump step has to be restored after this, as
            // the last statement does.
            cbo_ResultCodeAction.SelectedItem = action;
            int itemOrder = itemIndexToOrder(pluginResultAction.actionValue);
            // The delegate maps the stored index back to an order. An order of 0 shows as empty
            // text, which getResultHandler turns back into 0.
            txt_ResultCodeValue.Text = itemOrder == 0 ? string.Empty : itemOrder.ToString();
            cbo_ResultCodeJumpStep.SelectedItem = pluginResultAction.step;
        }

        /// <summary>
        /// 상황 : 컨트롤의 Result Action 개체에 처리유형을 설정한다
        /// 이벤트 : ScenarioDialog.setPluginEditor(), ScenarioDialog.pluginResultHandlerToClassData()
        /// </summary>
        public void setResultActionType(object[] o) {
            // Replaces the action list; a null array leaves it empty with nothing selected.
            cbo_ResultCodeAction.Items.Clear();
            if (o != null) {
                cbo_ResultCodeAction.Items.AddRange(o);
                // Selecting the first item runs the selection handler, so panel visibility follows
                // the first action.
                if (cbo_ResultCodeAction.Items.Count > 0)
                    cbo_ResultCodeAction.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Result Action이 가지고 있는 항목을 배열에 담아 리턴한다
        /// </summary>
        public string[] getResultActionType() {
            // Cast<string> throws InvalidCastException if any item given to setResultActionType
            // was not a string.
            return cbo_ResultCodeAction.Items.Cast<string>().ToArray();
        }

        #region private
        /// <summary>
        /// Reverse of the conversion in setVerifyResultActionData: maps a display string to its
        /// VerifyActionType member name, or to null when none matches. It covers
        /// AI_ROUTINEBBACK_CLICK, which the selection handler has no branch for.
        /// </summary>
        private string GetVerifyActionTypeName(string actionName) {
            if (actionName == PCScenarioService.VerifyActionType.ui_SLEEP.GetStringValue()) {
                return PCScenarioService.VerifyActionType.ui_SLEEP.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.PLAY.GetStringValue()) {
                return PCScenarioService.VerifyActionType.PLAY.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.AI_ROUTINEBBACK_CLICK.GetStringValue()) {
                return PCScenarioService.VerifyActionType.AI_ROUTINEBBACK_CLICK.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.PAUSE.GetStringValue()) {
                return PCScenarioService.VerifyActionType.PAUSE.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.REPLAY.GetStringValue()) {
                return PCScenarioService.VerifyActionType.REPLAY.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.NONE.GetStringValue()) {
                return PCScenarioService.VerifyActionType.NONE.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE.GetStringValue()) {
                return PCScenarioService.VerifyActionType.ui_OBJECT_SELECTED_ITEM_NUMBER_SAVE.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.ui_OBJECT_CLICK.GetStringValue()) {
                return PCScenarioService.VerifyActionType.ui_OBJECT_CLICK.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.PROCESS_RESTART.GetStringValue()) {
                return PCScenarioService.VerifyActionType.PROCESS_RESTART.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.JUMP_STEP.GetStringValue()) {
                return PCScenarioService.VerifyActionType.JUMP_STEP.ToString();
            } else if (actionName == PCScenarioService.VerifyActionType.END_PASS.GetStringValue()) {
                return PCScenarioService.VerifyActionType.END_PASS.ToString();
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 컨트롤 삭제버튼 클릭이벤트
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e) {
            // Passes this control as sender so subscribers can tell which row's button was
            // pressed; with no subscribers the click does nothing.
            if (PluginResultHandlerDeleteButtonClicked != null)
                PluginResultHandlerDeleteButtonClicked(this, new EventArgs());
        }

        /// <summary>
        /// 컨트롤의 JUMP_TO 처리항목 선택에 사용할 개체목록인 step을 받아 ComboBox에 연결하는 역할.
        /// BoundList는 PCScenarioService.ScenarioStep으로 같은 List만이 연결이 가능하다.
        /// </summary>
        public void setDatabindStepComboBox(object obj) {
            // Items need a displayName property for DisplayMember, and must be ScenarioStep
            // objects for the cast in getResultHandler.
            scenarioStepLIst = obj;

            cbo_ResultCodeJumpStep.DataSource = obj;
            cbo_ResultCodeJumpStep.DisplayMember = "displayName";
            // Binding selects the first item; clearing it leaves no jump step chosen until the
            // user picks one.
            cbo_ResultCodeJumpStep.SelectedItem = null;
        }

        /// <summary>
        /// 광범위한 부분에서 컨트롤 초기화가 필요한경우.
        /// Visible값이 변경되는 경우 발생하며, ResultCode 처리방식 선택(cbo_ResultCodeAction)에서 JUMP_STEP이 선택된 경우만 초기화가 필요하다
        /// </summary>
        private void cbo_ResultCodeJumpStep_VisibleChanged(object sender, EventArgs e) {
            // Changes caused by the parent being shown or hidden keep the current step.
            if (!jumpStepRebindPending)
                return;
            // The combo box is detached before Items.Clear because bound items cannot be modified;
            // reassigning then reloads the stored list.
            cbo_ResultCodeJumpStep.DataSource = null;
            cbo_ResultCodeJumpStep.Items.Clear();
            cbo_ResultCodeJumpStep.DataSource = scenarioStepLIst;
            cbo_ResultCodeJumpStep.DisplayMember = "displayName";
            cbo_ResultCodeJumpStep.SelectedItem = null;
        }

        /// <summary>
        /// 컨트롤을 정보를 초기값 상태로 초기화
        /// </summary>
        public void init() {
            // Setting 0 throws when the constructor raised Minimum to 1, and the code then becomes
            // 1.
            try {
                nud_ResultCode.Value = 0;
            } catch {
                nud_ResultCode.Value = nud_ResultCode.Minimum;
            }
            // Reselecting the first action reruns the selection handler and resets panel
            // visibility.
            if (cbo_ResultCodeAction.Items.Count > 0)
                cbo_ResultCodeAction.SelectedIndex = 0;
            txt_ResultCodeValue.Text = string.Empty;
            // Index -1 clears the jump step without rebinding the list.
            cbo_ResultCodeJumpStep.SelectedIndex = -1;
        }

        /// <summary>
        /// VerifyAction의 ItemOrder의 값을 ItemIndex로 형변환하는 기능을 제공하는 대리자 정의
        /// </summary>
        public delegate int ItemOrderIndexCallback(int itemOrder);

        /// <summary>
        /// VerifyAction의 ItemIndex의 값을 ItemOrder로 형변환하는 기능을 제공하는 대리자 정의
        /// </summary>
        public delegate int ItemIndexToOrderCallback(int itemIndex);
    }
}
