/*
 * A user-control row that edits one case: a case text, an action type chosen from a combo, and,
 * depending on that type, an item-number text box (Goto) or a step combo (StepJump). Choosing an
 * action type switches which of those sub-panels is visible. setData loads a ResultHandler into
 * the controls, and getResultHandler writes the controls back into that same object, then runs
 * checkInvalidate to set its error flags. Editing the case text, or leaving it, calls the owner's
 * duplicate-check callback with this row. The close button hides the row and clears it; it stays
 * in its parent's controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScenarioInfoClientService;
using PCScenarioService = ScenarioInfoClientService.PCScenarioService;
using net.beltero.pc.scenarioeditorUtils;
using CommonComponent;


namespace EventCaseHandler
{
	public partial class CaseHandlerRow : UserControl
	{
		/// <summary>
		/// Callback supplied by the owner to check this row's case against other rows. It is called
		/// on every text change and when focus leaves the case box.
		/// </summary>
		public delegate void CheckDuplicateCase(CaseHandlerRow row);
		private object[] stepList = null;
		private object[] verifyActionTypes = null;
		private CheckDuplicateCase checkDuplicateCase;
		/// <summary>
		/// Backing value for the BorderStyle property below, which hides the inherited one; OnPaint
		/// draws the border itself.
		/// </summary>
		private BorderStyle border = BorderStyle.None;
		private ResultHandler resultHandler;

		public CaseHandlerRow(object[] verifyActionTypes, object[] stepList, CheckDuplicateCase checkDuplicateCase)
		{
			this.InitializeComponent();
			this.stepList = stepList;
			// stepList is stored first because selecting index 0 here fires SelectedIndexChanged,
			// and a StepJump action needs the steps already in place.
			this.setverifyActionTypeLIst(verifyActionTypes);
			this.checkDuplicateCase = checkDuplicateCase;
			SsSkin.setStyle(this, null);
			// The base border is turned off so that only the light-gray line from OnPaint is
			// drawn.
			base.BorderStyle = BorderStyle.None;
			this.BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Hides UserControl.BorderStyle. Setting it invalidates the control so OnPaint redraws
		/// with the new style.
		/// </summary>
		public BorderStyle BorderStyle
		{
			get { return border; }
			set
			{
				border = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyle == BorderStyle.FixedSingle)
			{
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
			}
		}
		/// <summary>
		/// Shared by the case combo, the item-number text and the step combo. It sets the row panel
		/// two levels up to a minimum height of the control's height plus its parent's vertical
		/// padding. For example, a 20-pixel combo in a panel with no padding gives a minimum height
		/// of 20.
		/// </summary>
		private void cbo_CaseDecisionRow_SizeChanged(object sender, EventArgs e)
		{
			Control obj = (Control)sender;
			obj.Parent.Parent.MinimumSize = new Size(0, 
				obj.Parent.Padding.Top + obj.Parent.Padding.Bottom + obj.Height);
		}

		/// <summary>
		/// This only stores the list. The step combo is filled again the next time StepJump is
		/// selected.
		/// </summary>
		public void setStepList(object[] o)
		{
			this.stepList = o;
		}

		public void setverifyActionTypeLIst(object[] o)
		{
			this.verifyActionTypes = o;
			this.cbo_CaseDecisionRow.Items.Clear();
			this.cbo_CaseDecisionRow.Items.AddRange(this.verifyActionTypes);

			if (cbo_CaseDecisionRow.Items.Count > 0)
			{
				this.cbo_CaseDecisionRow.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Returns the row to a blank state. It clears the invalid marks on the value and step
		/// controls so that earlier errors are not shown again.
		/// </summary>
		public void InitializeControl()
		{
			this.txt_CaseDecisionRowCase.Text = string.Empty;
			if (cbo_CaseDecisionRow.Items.Count > 0)
			{
				this.cbo_CaseDecisionRow.SelectedIndex = 0;
			}
			this.cbo_ActionStep.SelectedItem = null;
			this.txt_ActionValue.Text = string.Empty;
			this.txt_ActionValue.invalidate = false;
			this.cbo_ActionStep.invalidate = false;
		}

		/// <summary>
		/// The step label is set too, although this action type hides the step panel.
		/// </summary>
		public void setGotoUI()
		{
			this.pnl_ActionValue.Visible = true;
			this.lbl_ActionValue.Text = Resource.TextLib.ItemNumber;
			this.lbl_ActionStep.Text = Resource.TextLib.Step;
		}

		/// <summary>
		/// The step items are rebuilt on every call and shown by their displayName member, with no
		/// step selected. A null list leaves the combo empty.
		/// </summary>
		public void setJumpStepUI(object[] o)
		{
			this.pnl_ActionStep.Visible = true;
			this.cbo_ActionStep.Items.Clear();
			if (o != null)
			{
				this.cbo_ActionStep.Items.AddRange(o);

				this.cbo_ActionStep.DisplayMember = "displayName";
				this.cbo_ActionStep.SelectedItem = null;
			}
		}


		/// <summary>
		/// Goto shows the item number, StepJump the step, anything else neither. Layout is suspended so the
		/// visibility changes reflow once.
		/// </summary>
		private void cbo_CaseDecisionRow_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SuspendLayout();
			try
			{
				// The selected item is compared by its text against the string value of each
				// action-type enum member.
				string actionType = this.cbo_CaseDecisionRow.SelectedItem.ToString();

				if (actionType != StringEnum.GetStringValue(PCScenarioService.VerifyActionType.Goto).ToString() &&
					actionType != StringEnum.GetStringValue(PCScenarioService.VerifyActionType.StepJump).ToString())
				{
					this.pnl_ActionValue.Visible = false;
					this.pnl_ActionStep.Visible = false;
				}
				else if (actionType == StringEnum.GetStringValue(PCScenarioService.VerifyActionType.Goto).ToString())
				{
					this.pnl_ActionStep.Visible = false;
					setGotoUI();
				}
				else if (actionType == StringEnum.GetStringValue(PCScenarioService.VerifyActionType.StepJump).ToString())
				{
					this.pnl_ActionValue.Visible = false;
					setJumpStepUI(stepList);
				}
			}
			finally
			{
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}


		/// <summary>
		/// Invalid marks are raised only when showInvalidMark is true, and this method never clears
		/// them.
		/// </summary>
		public void setData(string caseString, ResultHandler resultHandler, bool showInvalidMark = false)
		{
			if (showInvalidMark && string.IsNullOrEmpty(caseString))
			{
				this.txt_CaseDecisionRowCase.invalidate = true;
			}
			this.txt_CaseDecisionRowCase.Text = caseString;
			this.resultHandler = resultHandler;
			if (resultHandler.actionType != null)
			{
				// The action type must be set before the step, so the StepJump branch has filled the
				// step combo before the step is selected.
				this.cbo_CaseDecisionRow.SelectedItem = resultHandler.actionType;
			}

			if (showInvalidMark && resultHandler.InvalidstepNum)
			{
				this.cbo_ActionStep.invalidate = true;
			}
			this.cbo_ActionStep.SelectedItem = resultHandler.step;

			if (showInvalidMark && resultHandler.InvaliditemIndex)
			{
				this.txt_ActionValue.invalidate = true;
			}
			this.txt_ActionValue.Text = resultHandler.itemOrder;

		}


		public string getCase()
		{
			return this.txt_CaseDecisionRowCase.Text;
		}

		public SSTextBox getCaseDecisionRowCaseTextBox()
		{
			return this.txt_CaseDecisionRowCase;
		}

		/// <summary>
		/// Reuses the handler given to setData, so the caller's object is overwritten with the
		/// current control values. A new handler is made only if none was set. No selected step
		/// gives a null step.
		/// </summary>
		public ResultHandler getResultHandler(out bool invalid)
		{
			if (resultHandler == null)
			{
				resultHandler = new ResultHandler();
			}
			resultHandler.actionType = this.cbo_CaseDecisionRow.SelectedItem.ToString();
			resultHandler.step = (PCScenarioService.ScenarioStep)this.cbo_ActionStep.SelectedItem;
			resultHandler.itemOrder = this.txt_ActionValue.Text;

			invalid = checkInvalidate(resultHandler);

			return resultHandler;
		}

		/// <summary>
		/// Suspending the parent's layout lets hiding and resetting the row reflow the container
		/// once.
		/// </summary>
		private void btn_Close_Click(object sender, EventArgs e)
		{
			try
			{
				this.Parent.SuspendLayout();
				this.Visible = false;
				this.InitializeControl();
			}
			finally
			{
				this.Parent.ResumeLayout(false);
				this.Parent.PerformLayout();
			}
		}

		/// <summary>
		/// Both flags are reset first so marks from an earlier check do not remain. Only a StepJump
		/// with no step, or a Goto with empty text, is invalid.
		/// </summary>
		public bool checkInvalidate(ResultHandler resultHandler)
		{
			bool invalid = false;
			resultHandler.InvalidstepNum = false;
			resultHandler.InvaliditemIndex = false;

			if (this.cbo_CaseDecisionRow.SelectedItem != null)
			{
				if (this.cbo_CaseDecisionRow.SelectedItem.ToString() == StringEnum.GetStringValue(PCScenarioService.VerifyActionType.StepJump) && this.cbo_ActionStep.SelectedItem == null)
				{
					invalid = true;
					resultHandler.InvalidstepNum = true;
				}

				if (this.cbo_CaseDecisionRow.SelectedItem.ToString() == StringEnum.GetStringValue(PCScenarioService.VerifyActionType.Goto) && string.IsNullOrEmpty(this.txt_ActionValue.Text))
				{
					invalid = true;
					resultHandler.InvaliditemIndex = true;
				}
			}
			return invalid;
		}

		/// <summary>
		/// Any edit re-runs the owner's duplicate check for this row.
		/// </summary>
		private void txt_CaseDecisionRowCase_TextChanged(object sender, EventArgs e)
		{
			if (checkDuplicateCase != null)
			{
				checkDuplicateCase(this);
			}
		}

		/// <summary>
		/// Leaving the box runs the check again with the final text.
		/// </summary>
		private void txt_CaseDecisionRowCase_Leave(object sender, EventArgs e)
		{
			if (checkDuplicateCase != null)
			{
				checkDuplicateCase(this);
			}
		}
	}
}
