/*
 * Edits one case-decision action, made of a chosen variable, a "no case" fallback result and a
 * list of case rows, each mapping case text to a result handler. setData fills the controls from a
 * clone of a CaseAction: it converts stored item indexes to displayed orders through the caller's
 * delegate, and it reuses hidden CaseHandlerRow controls before creating new ones. getData works
 * the other way: it converts orders back to indexes and collects visible rows into a dictionary
 * keyed by case text. setVerifyActionTypes and setStepList need to run before setData or adding
 * rows, because addRow passes both lists to new rows and setData looks steps up in stepList.
 * InitializeControl hides rows instead of removing them, so later loads can reuse them.
 */
using Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UserVariableControl;
using CommonComponent;
using ScenarioInfoClientService;
using net.beltero.pc.scenarioeditorUtils;
using ScenarioInfoClientService.PCScenarioService;

namespace EventCaseHandler
{
  public partial class CaseHandlerControl : UserControl
  {
    /// <summary>
    /// Action-type items shown in cbo_NoCase; kept so rows created later by addRow receive the same
    /// list.
    /// </summary>
    private object[] verifyActionTypes;
    /// <summary>
    /// Steps offered for StepJump; setData and the no-case step combo match against the indexDS of
    /// these entries.
    /// </summary>
    List<ScenarioStep> stepList;

    public CaseHandlerControl()
    {
      InitializeComponent();

      // Runs after InitializeComponent so the child controls already exist when styling and
      // localized texts are applied.
      SsSkin.setStyle(this, null);
      SetLocaleText();
    }
    private void variableComboBox1_SizeChanged(object sender, EventArgs e)
    {
      // Keeps the decision row at least as tall as the variable combo plus its parent panel's
      // vertical padding; with padding 0/0 and a height of 25, the minimum is 25, the designer's
      // value.
      pnl_CaseDecision.MinimumSize = new System.Drawing.Size(0, this.var_CaseDecision.Parent.Padding.Top + this.var_CaseDecision.Parent.Padding.Bottom + this.var_CaseDecision.Height);
    }

    private void cbo_CaseDecisionRow_SizeChanged(object sender, EventArgs e)
    {
      Control ctrl = (Control)sender;
      // The sender sits in a fill panel inside a row panel, for example cbo_NoCase in
      // pnl_NoCaseComboBox in pnl_NoCase, so Parent.Parent is the row whose minimum height follows
      // the input's height.
      ctrl.Parent.Parent.MinimumSize = new System.Drawing.Size(0, ctrl.Parent.Padding.Top + ctrl.Parent.Padding.Bottom + ctrl.Height);
    }

    public void SetLocaleText()
    {
      this.lbl_CaseDecision.Text = TextLib.CaseDecision;
      this.lbl_NoCase.Text = TextLib.NoCase;
      this.grp_Cases.Text = TextLib.Cases;
      this.btn_AddItem.Text = TextLib.AddCase;
      this.lbl_NoCaseActionStep.Text = TextLib.Step;
      // The no-case value label shows the item-number text, matching the Goto case in
      // cbo_NoCase_SelectedIndexChanged.
      this.lbl_NoCaseActionValue.Text = TextLib.ItemNumber;
    }

    /// <summary>
    /// Replaces the items in cbo_NoCase, which drops its current selection, and pushes the same
    /// array to every existing row.
    /// </summary>
    public void setVerifyActionTypes(object[] verifyActionTypes)
    {
      this.verifyActionTypes = verifyActionTypes;
      this.cbo_NoCase.Items.Clear();
      this.cbo_NoCase.Items.AddRange(verifyActionTypes);
      for (int i = 0; i < grp_Cases.Controls.Count; i++)
      {
        Control ctrl = grp_Cases.Controls[i];
        if (ctrl is CaseHandlerRow)
        {
          CaseHandlerRow caseDecision = (CaseHandlerRow)ctrl;
          caseDecision.setverifyActionTypeLIst(verifyActionTypes);
        }
      }
    }

    /// <summary>
    /// Each existing row gets its own array copy of the list; the stored list serves rows added
    /// later and the step lookups in setData.
    /// </summary>
    public void setStepList(List<ScenarioStep> stepList)
    {
      this.stepList = stepList;
      for (int i = 0; i < grp_Cases.Controls.Count; i++)
      {
        Control ctrl = grp_Cases.Controls[i];
        if (ctrl is CaseHandlerRow)//케이스 데이터
        {
          CaseHandlerRow caseDecision = (CaseHandlerRow)ctrl;
          object[] steps = stepList.ToArray();
          caseDecision.setStepList(steps);
        }
      }
    }
    /// <summary>
    /// Selecting index 0 raises cbo_NoCase_SelectedIndexChanged, which shows or hides the value and
    /// step rows; the try/finally makes sure layout resumes even if a step throws.
    /// </summary>
    public void InitializeControl()
    {
      this.SuspendLayout();
      try
      {
        if (cbo_NoCase.Items.Count > 0)
        {
          this.cbo_NoCase.SelectedIndex = 0;
        }

        clearVariableComboBox();

        clearCaseControlList();

        if (cbo_NoCase.Items.Count > 0)
        {
          this.cbo_NoCase.SelectedIndex = 0;
        }
        this.cbo_NoCaseActionStep.SelectedIndex = -1;
      }
      finally
      {
        this.ResumeLayout(false);
        this.PerformLayout();
      }
    }

    /// <summary>
    /// Walks backward and resets and hides each case row without removing it; getNexRow revives
    /// these hidden rows on the next load or Add click.
    /// </summary>
    private void clearCaseControlList()
    {
      if (grp_Cases.Controls.Count > 0)
      {
        for (int i = grp_Cases.Controls.Count - 1; i >= 0; i--)
        {
          if (grp_Cases.Controls[i] is CaseHandlerRow)
          {
            CaseHandlerRow caseDecision = (CaseHandlerRow)grp_Cases.Controls[i];
            caseDecision.InitializeControl();
            caseDecision.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Clears the list, the selection and the invalid mark together, so a reload starts unmarked.
    /// </summary>
    public void clearVariableComboBox()
    {
      var_CaseDecision.clearUserVariableList();
      var_CaseDecision.setSelectedData(null);
      var_CaseDecision.invalidate = false;
    }

    public void SetUserVariableList(List<UserStructer> userVariables)
    {
      var_CaseDecision.SetUserVariableList(userVariables);
    }
    /// <summary>
    /// Works on the result of Clone() rather than on caseAction1, because later lines write
    /// itemOrder and step onto its handlers.
    /// </summary>
    public void setData(CaseAction caseAction1, ItemIndexToOrder itemIndexToOrder, bool showInvalidMark = false)
    {
      this.SuspendLayout();
      CaseAction caseAction = (CaseAction)caseAction1.Clone();
      try
      {
        var_CaseDecision.setSelectedData(caseAction.variable);
        if (showInvalidMark && caseAction.InvalidVariable)
          var_CaseDecision.invalidate = true;
        if (caseAction.noCase != null)
        {
          VerifyActionType result;
          // actionType holds an enum name; when it parses, the combo shows that enum's string
          // value, otherwise cbo_NoCase keeps its current selection.
          if (Enum.TryParse(caseAction.noCase.actionType, out result))
          {
            cbo_NoCase.SelectedItem = StringEnum.GetStringValue(result);
          }
          if (showInvalidMark && caseAction.noCase.InvaliditemIndex)
            txt_NoCaseActionValue.invalidate = true;
          int itemIndex = 0;
          // With a delegate mapping index 3 to order 4, itemIndex "3" displays as "4"; non-numeric
          // text, or a null delegate, shows the raw itemIndex.
          if (itemIndexToOrder != null && int.TryParse(caseAction.noCase.itemIndex, out itemIndex))
          {
            caseAction.noCase.itemOrder = itemIndexToOrder(itemIndex).ToString();
          }
          else
            caseAction.noCase.itemOrder = caseAction.noCase.itemIndex;

          txt_NoCaseActionValue.Text = caseAction.noCase.itemOrder;

          // Looks the step up by matching stepNum to indexDS; when none matches, step is null and
          // the step combo ends with no selection.
          caseAction.noCase.step = stepList.Find(x => x.indexDS == caseAction.noCase.stepNum);

          if (showInvalidMark && caseAction.noCase.InvalidstepNum)
            cbo_NoCaseActionStep.invalidate = true;
          cbo_NoCaseActionStep.SelectedItem = caseAction.noCase.step;
        }
        else if (cbo_NoCase.Items.Count > 0)
        {
          this.cbo_NoCase.SelectedIndex = 0;
        }

        // The first loop rewrites each handler's actionType to its string value, its itemOrder and
        // its step; the second loop places one row per key, reusing hidden rows before creating
        // new ones.
        if (caseAction.cases != null && caseAction.cases.Count >= 0)
        {
          int itemIndex = 0;
          foreach (ResultHandler resultHandler in caseAction.cases.Values)
          {
            VerifyActionType result;
            if (Enum.TryParse(resultHandler.actionType, out result))
            { resultHandler.actionType = StringEnum.GetStringValue(result); }
            if (resultHandler != null && itemIndexToOrder != null && int.TryParse(resultHandler.itemIndex, out itemIndex))
            {
              resultHandler.itemOrder = itemIndexToOrder(itemIndex).ToString();
            }
            else
              resultHandler.itemOrder = resultHandler.itemIndex;

            resultHandler.step = stepList.Find(x => x.indexDS == resultHandler.stepNum);
          }
          foreach (string caseString in caseAction.cases.Keys)
          {
            // A reused row gets its data through setData here; a new row gets it inside addRow.
            CaseHandlerRow caseHandlerRow = getNexRow();

            if (caseHandlerRow == null)
            {
              caseHandlerRow = addRow(caseAction, caseString, showInvalidMark);
              this.grp_Cases.Controls.Add(caseHandlerRow);
            }
            else
            {
              caseHandlerRow.setData(caseString, caseAction.cases[caseString], showInvalidMark);
            }
          }
        }
      }

      finally
      {
        this.ResumeLayout(false);
        this.PerformLayout();
      }
    }

    /// <summary>
    /// Returns the first hidden row, made visible with its case mark cleared, or null when every
    /// row is shown. SendToBack makes the bottom-docked row dock first, so it lands below the rows
    /// already shown.
    /// </summary>
    private CaseHandlerRow getNexRow()
    {
      foreach (Control ctrl in grp_Cases.Controls)//숨겨진 로우가 있는지 체크
      {
        if (ctrl is CaseHandlerRow && ctrl.Visible == false)
        {
          ctrl.Visible = true;
          ctrl.SendToBack();
          ((CaseHandlerRow)ctrl).getCaseDecisionRowCaseTextBox().invalidate = false;
          return (CaseHandlerRow)ctrl;
        }
      }
      return null;
    }
    /// <summary>
    /// Builds a new CaseAction from the controls. invalid becomes true when checkInvalidate fails
    /// or any row reports a problem. Rows are read in Controls order, and only the first visible
    /// row with a given case text is kept; later duplicates are skipped. A typed order of "2" is
    /// stored as itemOrderToIndex(2).
    /// </summary>
    public CaseAction getData(ItemOrderToIndex itemOrderToIndex, VerificationReultStringValueToVerifyActionType verificationReultStringValueToVerifyActionType, out bool invalid)
    {
      invalid = false;
      CaseAction caseAction = new CaseAction();

      caseAction.variable = var_CaseDecision.getSelectedData();

      ResultHandler result = new ResultHandler();

      if (cbo_NoCase.SelectedItem != null && verificationReultStringValueToVerifyActionType != null)
      {
        result.actionType = verificationReultStringValueToVerifyActionType(cbo_NoCase.SelectedItem.ToString());
      }
      result.itemOrder = txt_NoCaseActionValue.Text;
      result.step = (ScenarioStep)this.cbo_NoCaseActionStep.SelectedItem;
      if (result.step != null)
        result.stepNum = result.step.indexDS;

      int itemOrder = 0;
      if (itemOrderToIndex != null && int.TryParse(result.itemOrder, out itemOrder))
      {
        result.itemIndex = itemOrderToIndex(itemOrder).ToString();
      }
      else
        result.itemIndex = result.itemOrder;

      caseAction.noCase = result;

      // checkInvalidate sets flags on caseAction.noCase, so it has to run after noCase is
      // assigned.
      if (checkInvalidate(caseAction))
        invalid = true;

      caseAction.cases = new Dictionary<string, ResultHandler>();
      for (int i = 0; i < this.grp_Cases.Controls.Count; i++)
      {
        Control ctrl = grp_Cases.Controls[i];
        if (ctrl is CaseHandlerRow && ctrl.Visible == true)
        {
          CaseHandlerRow caseDecision = (CaseHandlerRow)ctrl;

          if (!caseAction.cases.ContainsKey(caseDecision.getCase()))
          {
            bool check;
            ResultHandler resultHandler = caseDecision.getResultHandler(out check);
            if (check)
            {
              invalid = true;
            }
            if (resultHandler.actionType != null && verificationReultStringValueToVerifyActionType != null)
            {
              resultHandler.actionType = verificationReultStringValueToVerifyActionType(resultHandler.actionType);
            }
            int actionValue = 0;
            if (itemOrderToIndex != null && int.TryParse(resultHandler.itemOrder, out actionValue))
            {
              resultHandler.itemIndex = itemOrderToIndex(actionValue).ToString();
            }
            else
              resultHandler.itemIndex = resultHandler.itemOrder;

            if (resultHandler.step != null)
              resultHandler.stepNum = resultHandler.step.indexDS;

            caseAction.cases.Add(caseDecision.getCase(), resultHandler);
          }
        }
      }
      return caseAction;
    }

    /// <summary>
    /// New rows get the current action types, an array copy of the steps and checkDuplicateCase as
    /// their callback. Data is set only when the case text is already a key in caseAction.cases.
    /// The caller adds the row to grp_Cases.
    /// </summary>
    private CaseHandlerRow addRow(CaseAction caseAction,string caseString, bool showInvalidMark = false)
    {
      CaseHandlerRow caseHandlerRow = new CaseHandlerRow(verifyActionTypes, stepList.ToArray(), checkDuplicateCase);
      if (caseAction.cases != null && caseString != null && caseAction.cases.ContainsKey(caseString))
      {
        caseHandlerRow.setData(caseString, caseAction.cases[caseString], showInvalidMark);
      }

      caseHandlerRow.Dock = DockStyle.Bottom;
      caseHandlerRow.SendToBack();
      return caseHandlerRow;
    }

    /// <summary>
    /// First clears every row's mark, then compares each unmarked row with the rows after it and
    /// marks both rows of every equal pair. With rows "A", "B", "A", rows 0 and 2 are marked and
    /// row 1 is not.
    /// </summary>
    private void checkDuplicateCase(CaseHandlerRow row)
    {
      for (int i = 0; i < grp_Cases.Controls.Count; i++)
      {
        if (grp_Cases.Controls[i] is CaseHandlerRow)
          ((CaseHandlerRow)grp_Cases.Controls[i]).getCaseDecisionRowCaseTextBox().invalidate = false;
      }
      for (int i = 0; i < grp_Cases.Controls.Count; i++)
      {
        if (grp_Cases.Controls[i] is CaseHandlerRow)
        {
          CaseHandlerRow target = (CaseHandlerRow)grp_Cases.Controls[i];
          if (target.getCaseDecisionRowCaseTextBox().invalidate == false)
          {
            for (int j = i + 1; j < grp_Cases.Controls.Count; j++)
            {
              if (grp_Cases.Controls[j] is CaseHandlerRow)
              {
                CaseHandlerRow check = (CaseHandlerRow)grp_Cases.Controls[j];
                if (check.getCaseDecisionRowCaseTextBox().invalidate == false && check.getCase() == target.getCase())
                {
                  check.getCaseDecisionRowCaseTextBox().invalidate = true;
                  target.getCaseDecisionRowCaseTextBox().invalidate = true;
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Passes an empty CaseAction so addRow skips setData; a reused row is instead reset with empty
    /// case text and a new ResultHandler.
    /// </summary>
    private void btn_AddItem_Click(object sender, EventArgs e)
    {
      CaseAction caseAction = new CaseAction();
      try
      {
        this.SuspendLayout();

        CaseHandlerRow caseDecisionRow = getNexRow();
        if (caseDecisionRow == null)
        {
          caseDecisionRow = addRow(caseAction ,"");
          this.grp_Cases.Controls.Add(caseDecisionRow);
        }
        else
        {
          caseDecisionRow.setData("", new ResultHandler());
        }

        caseDecisionRow.Focus();
      }
      finally
      {
        this.ResumeLayout(false);
        this.PerformLayout();
      }
    }
    private void cbo_NoCase_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SuspendLayout();
      try
      {
        // Compares the displayed text against the enum string values, the same form setData puts
        // into the combo.
        string text = cbo_NoCase.SelectedItem.ToString();
        // Only Goto (item number) and StepJump (step) take a value, so both input rows are hidden
        // for every other action type.
        if (text != StringEnum.GetStringValue(VerifyActionType.Goto).ToString()
        && text != StringEnum.GetStringValue(VerifyActionType.StepJump).ToString())
        {
          pnl_ActionValue.Visible = false;
          pnl_ActionStep.Visible = false;
        }
        else if (text == StringEnum.GetStringValue(VerifyActionType.Goto).ToString())
        {
          pnl_ActionStep.Visible = false;
          pnl_ActionValue.Visible = true;
          lbl_NoCaseActionValue.Text = TextLib.ItemNumber;
          lbl_NoCaseActionStep.Text = TextLib.Step;
        }
        else if (text == StringEnum.GetStringValue(VerifyActionType.StepJump).ToString())
        {
          pnl_ActionValue.Visible = false;
          pnl_ActionStep.Visible = true;
          // The step list is rebuilt each time StepJump is chosen, and the selection is cleared, so
          // the user must pick a step again.
          cbo_NoCaseActionStep.Items.Clear();
          if (stepList != null)
          {
            cbo_NoCaseActionStep.Items.AddRange(stepList.ToArray());
            cbo_NoCaseActionStep.DisplayMember = "displayName";
            cbo_NoCaseActionStep.SelectedItem = null;
          }
        }
      }
      finally
      {
        this.ResumeLayout(false);
        this.PerformLayout();
      }

    }
    /// <summary>
    /// Marks the variable as invalid when none is selected or its text is empty. The flags are
    /// written onto caseAction, whose noCase must already be set. Returns true when any check
    /// fails.
    /// </summary>
    public bool checkInvalidate(CaseAction caseAction)
    {
      bool invalid = false;

      if (var_CaseDecision.getSelectedData() == null ||
        string.IsNullOrEmpty(var_CaseDecision.getSelectedData().VariableText))
      {
        invalid = true;
        caseAction.InvalidVariable = true;
      }

      // StepJump without a chosen step is invalid, and so is Goto with an empty item number. Each
      // case sets its own flag on noCase.
      if (cbo_NoCase.SelectedItem != null && cbo_NoCase.SelectedItem.ToString() == StringEnum.GetStringValue(VerifyActionType.StepJump) && cbo_NoCaseActionStep.SelectedItem == null)
      {
        invalid = true;
        caseAction.noCase.InvalidstepNum = true;
      }

      if (cbo_NoCase.SelectedItem != null && cbo_NoCase.SelectedItem.ToString() == StringEnum.GetStringValue(VerifyActionType.Goto) && string.IsNullOrEmpty(txt_NoCaseActionValue.Text))
      {
        invalid = true;
        caseAction.noCase.InvaliditemIndex = true;
      }
      return invalid;
    }

    /// <summary>
    /// Supplied by the caller to turn a stored item index into the order that is displayed; when it
    /// is null, setData copies the text unchanged.
    /// </summary>
    public delegate int ItemIndexToOrder(int itemIndex);

    public delegate int ItemOrderToIndex(int itemOrder);
    /// <summary>
    /// Maps an action-type string shown in a combo back to the form getData stores in actionType.
    /// </summary>
    public delegate string VerificationReultStringValueToVerifyActionType(string verificationResultStringValue);
  }
}
