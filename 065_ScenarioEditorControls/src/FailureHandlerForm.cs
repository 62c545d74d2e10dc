/*
 * A dialog for editing a list of failure handlers, each of which can call a step or function and
 * can resume or jump to a step and item. The handler list passed in is edited in place and shown
 * in a Telerik grid. Selecting a row copies that handler into the right-hand editor panel, and
 * leaving the panel copies the controls back into the same object. Steps and functions are matched
 * by indexDS and items by index, both when filling the combo boxes and when building each row's
 * Action text. Add and Delete change the list and then rebind the grid, and closing the form moves
 * focus off the panel so the last edit is saved.
 */
using ScenarioInfoClientService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScenarioInfoClientService.PCScenarioService;
using Telerik.WinControls.UI;
using net.beltero.pc.scenarioeditorUtils;
using CommonComponent;

namespace ScenarioEditorControls
{
    /// <summary>
    /// Every edit goes straight into the FailureHandler objects of failureHandlerList; the form
    /// keeps no separate copy of them.
    /// </summary>
    public class FailureHandlerForm : Form
    {
        /// <summary>
        /// The list the grid binds to: the instance the caller passed in, or a new empty one when
        /// null was passed.
        /// </summary>
        private List<FailureHandler> failureHandlerList;
        /// <summary>
        /// Steps offered in the Call Step and Goto Step combos, looked up by indexDS.
        /// </summary>
        private List<ScenarioStep> scenarioStepList;
        /// <summary>
        /// Functions offered in the Call Function combo; they are also ScenarioStep objects matched
        /// by indexDS.
        /// </summary>
        private List<ScenarioStep> scenarioFunctionList;

        private const string COLUMN_NAME_EDIT = "column_name_edit";
        /// <summary>
        /// Name of the command column that holds the Delete buttons; the click handler compares
        /// against it to tell a delete click from other command cells.
        /// </summary>
        private const string COLUMN_NAME_DELETE = "column_name_delete";

        private IContainer components;
        private Panel pnl_FailureHandlerMain;
        private RadGridView grd_ResultHandlerGridView;
        private Panel pnl_FailureHandlerRight;
        private Panel pnl_FailureHandlerName;
        private Panel pnl_FailureHandlerAction;
        private GroupBox grp_FailureHandlerAction;
        private SSTextBox txt_FailureHandlerName;
        private Label lbl_FailureHandlerName;
        private Panel pnl_CallStepFunction;
        private Panel pnl_CallStepFunctionAll;
        private RadioButton rdo_CallStepFunctionStep;
        private SSCheckBox chk_CallStepFunction;
        private Panel pnl_CallStepFunctionFunction;
        private RadioButton rdo_CallStepFunctionFunction;
        private SSComboBox cbo_CallStepFunctionFunction;
        private Panel pnl_CallStepFunctionStep;
        private SSComboBox cbo_CallStepFunctionStep;
        private Panel pnl_ResumeOrGoto;
        private Panel pnl_ResumeOrGotoAll;
        private Panel pnl_ResumeOrGotoGOto;
        private SSComboBox cbo_ResumeOrGotoGotoItem;
        private RadioButton rdo_ResumeOrGotoGoto;
        private SSComboBox cbo_ResumeOrGotoGotoStep;
        private Panel pnl_ResumeOrGotoResume;
        private RadioButton rdo_ResumeOrGotoResume;
        private SSCheckBox chk_ResumeOrGoto;
        private Panel pnl_ResumeOrGotoGotoStepItem;
        private SSButton btn_Add;
        private Panel panel1;

        private ToolTip tip = new ToolTip { AutoPopDelay = 2 };

        /// <summary>
        /// Order matters here. Controls must exist before styling and localized text are applied.
        /// The lists must be stored before initGridView binds the grid, because later the Action
        /// text reads the step and function lists. The step and function lists must be non-null,
        /// since ToArray is called on them.
        /// </summary>
        public FailureHandlerForm(List<FailureHandler> failureHandlerList, SSList<ScenarioStep> scenarioStepList, SSList<ScenarioStep> scenarioFunctionList)
        {
            InitializeComponent();
            SsSkin.setStyle(this, null);
            SetLocaleText();
            this.failureHandlerList = failureHandlerList;
            this.scenarioStepList = scenarioStepList;
            this.scenarioFunctionList = scenarioFunctionList;

            if (this.failureHandlerList == null)
            {
                this.failureHandlerList = new List<FailureHandler>();
            }
            else
            {
                // Handlers without a sentence builder get this form's makeActionSentence, so their
                // Action text comes from the steps and functions given here. Handlers that already
                // have one keep it.
                foreach (FailureHandler handler in this.failureHandlerList)
                {
                    if (handler.makeActionSentence == null)
                    {
                        handler.makeActionSentence = new FailureHandler.MakeActionSentence(makeActionSentence);
                    }
                }
            }

            // The combos hold the ScenarioStep objects themselves and show displayName.
            // setFailureHandlerDataToUI selects by reference from these same lists, and
            // saveFailureHandlerDataFromUi reads indexDS back from the selection.
            cbo_CallStepFunctionStep.Items.AddRange(scenarioStepList.ToArray());
            cbo_CallStepFunctionStep.DisplayMember = "displayName";

            cbo_CallStepFunctionFunction.Items.AddRange(scenarioFunctionList.ToArray());
            cbo_CallStepFunctionFunction.DisplayMember = "displayName";

            // The Goto Step combo shares the step list with Call Step; its item combo is filled
            // later, from whichever step is selected.
            cbo_ResumeOrGotoGotoStep.Items.AddRange(scenarioStepList.ToArray());
            cbo_ResumeOrGotoGotoStep.DisplayMember = "displayName";

            initGridView();
        }

        /// <summary>
        /// Replaces the designer's English captions with localized text. The name label joins the
        /// FailureHandler text, a space, and the Name text in lower case.
        /// </summary>
        private void SetLocaleText()
        {
            this.Text = Resource.TextLib.FailureHandler;
            lbl_FailureHandlerName.Text = Resource.TextLib.FailureHandler + " " + Resource.TextLib.Name.ToLower();

            grp_FailureHandlerAction.Text = Resource.TextLib.Action;
            chk_CallStepFunction.Text = Resource.TextLib.CallStepOrFunction;
            rdo_CallStepFunctionStep.Text = Resource.TextLib.Step;
            rdo_CallStepFunctionFunction.Text = Resource.TextLib.Function;

            chk_ResumeOrGoto.Text = Resource.TextLib.ResumeOrGoto;
            rdo_ResumeOrGotoResume.Text = Resource.TextLib.ResumeDescription;
            rdo_ResumeOrGotoGoto.Text = Resource.TextLib.Goto;
        }

        #region grd_ResultHandlerGridView_Event

        /// <summary>
        /// Setting DataSource makes the grid build columns from FailureHandler's properties and
        /// raise DataBindingComplete, where those columns are configured.
        /// </summary>
        private void initGridView()
        {
            grd_ResultHandlerGridView.DataSource = failureHandlerList;
        }

        /// <summary>
        /// Returns the edited list. Callers should read it here, because a null input was replaced
        /// by a new list in the constructor.
        /// </summary>
        public List<FailureHandler> getFailureHandlerList()
        {
            return failureHandlerList;
        }

        /// <summary>
        /// Builds the Action column text. For type 0 it looks up callStepNum in the steps, and for
        /// type 1 callFunctionNum in the functions. A step or function that is not found adds
        /// nothing, and so do other type values. Resume is appended with no newline. A found step
        /// with a missing item renders as "Goto Step [Login, ]".
        /// </summary>
        private string makeActionSentence(FailureHandler failureHandler)
        {
            StringBuilder sb = new StringBuilder();

            if (failureHandler.actionCallStepFunction)
            {
                if (failureHandler.actionCallStepFunctionType == 0)
                {
                    // Matches on indexDS, not on position in the list.
                    ScenarioStep step = scenarioStepList.Find(i => i.indexDS == failureHandler.callStepNum);
                    if (step != null)
                        sb.Append(string.Format("Call Step [{0}]{1}", step.displayName, Environment.NewLine));
                }
                else if (failureHandler.actionCallStepFunctionType == 1)
                {
                    ScenarioStep function = scenarioFunctionList.Find(i => i.indexDS == failureHandler.callFunctionNum);
                    if (function != null)
                        sb.Append(string.Format("Call Function [{0}]{1}", function.displayName, Environment.NewLine));
                }
            }

            // Checked separately from the call part, so one handler can show both. For example, a
            // step named Init plus resume gives "Call Step [Init]", a newline, then "Resume".
            if (failureHandler.actionResumeOrGoto)
            {
                if (failureHandler.actionResumeOrGotoType == 0)
                {
                    sb.Append(string.Format("Resume"));
                }
                else if (failureHandler.actionResumeOrGotoType == 1)
                {
                    ScenarioStep step = scenarioStepList.Find(i => i.indexDS == failureHandler.goToStepNum);
                    ScenarioItem item = null;
                    if (step != null)
                    {
                        // Items are matched by their index field against goToItemNum, and only
                        // within the step already found.
                        item = step.items.Find(i => i.index == failureHandler.goToItemNum);
                    }

                    if (step != null)
                        sb.Append(string.Format("Goto Step [{0}, {1}]", step.displayName, item == null ? "" : item.displayName));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Runs after every bind, including each rebind done by Add and Delete, so captions, widths
        /// and visibility are reapplied each time. Only the name, Action and disabled columns stay
        /// visible, and disabled is the only one left editable.
        /// </summary>
        private void grd_ResultHandlerGridView_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            grd_ResultHandlerGridView.Columns["failureHandlerName"].HeaderText = Resource.TextLib.Name;
            grd_ResultHandlerGridView.Columns["failureHandlerName"].Width = 150;
            grd_ResultHandlerGridView.Columns["failureHandlerName"].ReadOnly = true;

            grd_ResultHandlerGridView.Columns["Action"].HeaderText = Resource.TextLib.Action;
            grd_ResultHandlerGridView.Columns["Action"].Width = 300;
            grd_ResultHandlerGridView.Columns["Action"].ReadOnly = true;

            grd_ResultHandlerGridView.Columns["disabled"].HeaderText = Resource.TextLib.Disabled;
            grd_ResultHandlerGridView.Columns["disabled"].Width = 50;
            grd_ResultHandlerGridView.Columns["disabled"].ReadOnly = false;

            grd_ResultHandlerGridView.Columns["actionCallStepFunction"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["actionCallStepFunctionType"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["actionResumeOrGoto"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["actionResumeOrGotoType"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["callFunctionNum"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["callStepNum"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["goToItemNum"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["goToStepNum"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["resumePosition"].IsVisible = false;
            grd_ResultHandlerGridView.Columns["index"].IsVisible = false;

            // Each Move puts a column at position 0. Moving disabled, then Action, then name
            // therefore leaves the order name, Action, disabled.
            grd_ResultHandlerGridView.Columns.Move(grd_ResultHandlerGridView.Columns["disabled"].Index, 0);
            grd_ResultHandlerGridView.Columns.Move(grd_ResultHandlerGridView.Columns["Action"].Index, 0);
            grd_ResultHandlerGridView.Columns.Move(grd_ResultHandlerGridView.Columns["failureHandlerName"].Index, 0);

            // The null check adds the Delete column and subscribes CommandCellClick only on the
            // first bind, so rebinds neither duplicate the column nor attach the handler twice.
            // The literal here must match COLUMN_NAME_DELETE.
            if (grd_ResultHandlerGridView.MasterTemplate.Columns["column_name_delete"] == null)
            {
                var buttonColumn = new GridViewCommandColumn();
                buttonColumn.Name = COLUMN_NAME_DELETE;

                buttonColumn.DefaultText = "Delete";
                buttonColumn.TextAlignment = ContentAlignment.MiddleCenter;
                buttonColumn.UseDefaultText = true;
                grd_ResultHandlerGridView.MasterTemplate.Columns.Add(buttonColumn);

                grd_ResultHandlerGridView.CommandCellClick += new CommandCellClickEventHandler(Grd_ResultHandlerGridView_CommandCellClick);
            }
            grd_ResultHandlerGridView.MasterTemplate.Columns["column_name_delete"].Width = 50;
        }

        /// <summary>
        /// Grid 삭제 버튼 이벤트
        /// </summary>
        private void Grd_ResultHandlerGridView_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // The sender is the clicked command cell element; any other sender, or a cell in
            // another column, is ignored.
            GridCommandCellElement cell = sender as GridCommandCellElement;

            if (cell != null && cell.ColumnInfo.Name == COLUMN_NAME_DELETE)
            {
                // The row's bound object is the FailureHandler itself, so removing it here also
                // removes it from the caller's list.
                FailureHandler handler = (FailureHandler)cell.RowInfo.DataBoundItem;

                if (failureHandlerList.Contains(handler))
                    failureHandlerList.Remove(handler);

                // Clearing DataSource before setting it again forces the grid to rebuild its rows,
                // since a plain List raises no change notifications.
                grd_ResultHandlerGridView.DataSource = null;
                grd_ResultHandlerGridView.DataSource = failureHandlerList;
                grd_ResultHandlerGridView.Invalidate();
                grd_ResultHandlerGridView.Update();

                // When nothing is selected after the rebind, the editor panel is disabled so it no
                // longer edits the removed handler's values.
                if (grd_ResultHandlerGridView.SelectedRows.Count == 0)
                {
                    pnl_FailureHandlerRight.Enabled = false;
                }
            }
        }

        #endregion;

        /// <summary>
        /// Each radio sits in its own panel, so WinForms does not group them automatically; this
        /// pair of handlers keeps them exclusive by setting the other to the opposite value. The
        /// echoed event then sets this radio to the value it already has, so the chain stops there.
        /// </summary>
        private void rdo_CallStepFunctionStep_CheckedChanged(object sender, EventArgs e)
        {
            rdo_CallStepFunctionFunction.Checked = !rdo_CallStepFunctionStep.Checked;
            cbo_CallStepFunctionStep.Enabled = rdo_CallStepFunctionStep.Checked;
        }

        /// <summary>
        /// Mirror of the Step handler; it enables the function combo only while Function is chosen.
        /// </summary>
        private void rdo_CallStepFunctionFunction_CheckedChanged(object sender, EventArgs e)
        {
            rdo_CallStepFunctionStep.Checked = !rdo_CallStepFunctionFunction.Checked;
            cbo_CallStepFunctionFunction.Enabled = rdo_CallStepFunctionFunction.Checked;
        }

        /// <summary>
        /// Resume has no combo of its own; only the Goto handler enables the step and item panel.
        /// </summary>
        private void rdo_ResumeOrGotoResume_CheckedChanged(object sender, EventArgs e)
        {
            rdo_ResumeOrGotoGoto.Checked = !rdo_ResumeOrGotoResume.Checked;
        }

        private void rdo_ResumeOrGotoGoto_CheckedChanged(object sender, EventArgs e)
        {
            rdo_ResumeOrGotoResume.Checked = !rdo_ResumeOrGotoGoto.Checked;
            pnl_ResumeOrGotoGotoStepItem.Enabled = rdo_ResumeOrGotoGoto.Checked;
        }

        /// <summary>
        /// Unticking disables the nested radios and combos but keeps their values, and
        /// saveFailureHandlerDataFromUi still stores them.
        /// </summary>
        private void chk_CallStepFunction_CheckedChanged(object sender, EventArgs e)
        {
            pnl_CallStepFunctionAll.Enabled = chk_CallStepFunction.Checked;
        }

        private void chk_ResumeOrGoto_CheckedChanged(object sender, EventArgs e)
        {
            pnl_ResumeOrGotoAll.Enabled = chk_ResumeOrGoto.Checked;
        }

        /// <summary>
        /// Only the first selected row is loaded into the editor; with no selection the editor is
        /// disabled.
        /// </summary>
        private void grd_ResultHandlerGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (grd_ResultHandlerGridView.SelectedRows.Count == 0)
            {
                pnl_FailureHandlerRight.Enabled = false;
                return;
            }

            pnl_FailureHandlerRight.Enabled = true;

            FailureHandler failureHandler = (FailureHandler)grd_ResultHandlerGridView.SelectedRows[0].DataBoundItem;
            setFailureHandlerDataToUI(failureHandler);
        }

        /// <summary>
        /// Copies a handler into the controls. Setting the Goto Step combo can raise
        /// SelectedIndexChanged, which refills the item combo; the item list is rebuilt here anyway
        /// so the stored item can be selected from the matching step. A stored number with no match
        /// leaves its combo empty, because Find returns null.
        /// </summary>
        private void setFailureHandlerDataToUI(FailureHandler failureHandler)
        {
            if (failureHandler == null)
                return;

            pnl_FailureHandlerRight.SuspendLayout();

            txt_FailureHandlerName.Text = failureHandler.failureHandlerName;

            chk_CallStepFunction.Checked = failureHandler.actionCallStepFunction;
            rdo_CallStepFunctionStep.Checked = failureHandler.actionCallStepFunctionType == 0;
            rdo_CallStepFunctionFunction.Checked = failureHandler.actionCallStepFunctionType == 1;
            cbo_CallStepFunctionStep.SelectedItem = scenarioStepList.Find(i => i.indexDS == failureHandler.callStepNum);
            cbo_CallStepFunctionFunction.SelectedItem = scenarioFunctionList.Find(i => i.indexDS == failureHandler.callFunctionNum);

            chk_ResumeOrGoto.Checked = failureHandler.actionResumeOrGoto;
            rdo_ResumeOrGotoResume.Checked = failureHandler.actionResumeOrGotoType == 0;
            rdo_ResumeOrGotoGoto.Checked = failureHandler.actionResumeOrGotoType == 1;
            cbo_ResumeOrGotoGotoStep.SelectedItem = scenarioStepList.Find(i => i.indexDS == failureHandler.goToStepNum);

            ScenarioStep step = (ScenarioStep)cbo_ResumeOrGotoGotoStep.SelectedItem;
            if (step == null)
            {
                cbo_ResumeOrGotoGotoItem.Items.Clear();
                cbo_ResumeOrGotoGotoItem.SelectedItem = null;
            }
            else
            {
                cbo_ResumeOrGotoGotoItem.Items.Clear();
                cbo_ResumeOrGotoGotoItem.Items.AddRange(step.items.ToArray());
                cbo_ResumeOrGotoGotoItem.DisplayMember = "displayName";

                cbo_ResumeOrGotoGotoItem.SelectedItem = step.items.Find(i => i.index == failureHandler.goToItemNum);
            }

            pnl_FailureHandlerRight.ResumeLayout(false);
            pnl_FailureHandlerRight.PerformLayout();
        }


        /// <summary>
        /// Reverse of setFailureHandlerDataToUI. The types come from the radios: a checked Step
        /// gives call type 0, otherwise 1, and a checked Resume gives resume type 0, otherwise 1.
        /// An empty combo stores 0, so with no Goto step chosen both goToStepNum and goToItemNum
        /// are saved as 0.
        /// </summary>
        private void saveFailureHandlerDataFromUi(FailureHandler failureHandler)
        {
            if (failureHandler == null)
                return;

            failureHandler.failureHandlerName = txt_FailureHandlerName.Text;

            failureHandler.actionCallStepFunction = chk_CallStepFunction.Checked;
            failureHandler.actionCallStepFunctionType = (rdo_CallStepFunctionStep.Checked ? 0 : 1);
            failureHandler.callStepNum = (cbo_CallStepFunctionStep.SelectedItem == null ? 0 : ((ScenarioStep)cbo_CallStepFunctionStep.SelectedItem).indexDS);
            failureHandler.callFunctionNum = (cbo_CallStepFunctionFunction.SelectedItem == null ? 0 : ((ScenarioStep)cbo_CallStepFunctionFunction.SelectedItem).indexDS);

            failureHandler.actionResumeOrGoto = chk_ResumeOrGoto.Checked;
            failureHandler.actionResumeOrGotoType = (rdo_ResumeOrGotoResume.Checked ? 0 : 1);
            failureHandler.goToStepNum = (cbo_ResumeOrGotoGotoStep.SelectedItem == null ? 0 : ((ScenarioStep)cbo_ResumeOrGotoGotoStep.SelectedItem).indexDS);
            failureHandler.goToItemNum = (cbo_ResumeOrGotoGotoItem.SelectedItem == null ? 0 : ((ScenarioItem)cbo_ResumeOrGotoGotoItem.SelectedItem).index);
        }

        /// <summary>
        /// Any text editor the grid opens accepts several lines.
        /// </summary>
        private void grd_ResultHandlerGridView_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor textBox = e.ActiveEditor as RadTextBoxEditor;
            if (textBox != null)
            {
                textBox.Multiline = true;
            }
        }

        /// <summary>
        /// The previous cursor is restored in finally, so it is reset even if adding throws.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            Cursor currentCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The new handler gets this form's sentence builder and the next free index from
                // getFailureHandlerIndex.
                failureHandlerList.Add(new FailureHandler(new FailureHandler.MakeActionSentence(makeActionSentence), getFailureHandlerIndex()));

                grd_ResultHandlerGridView.DataSource = null;
                grd_ResultHandlerGridView.DataSource = failureHandlerList;

                grd_ResultHandlerGridView.SuspendLayout();
                // IsCurrent is cleared on every row first. The last row, the appended handler, is
                // then marked selected and current, which raises SelectionChanged and loads it
                // into the editor.
                foreach (var row in grd_ResultHandlerGridView.Rows)
                {
                    row.IsCurrent = false;
                }

                grd_ResultHandlerGridView.Rows[grd_ResultHandlerGridView.Rows.Count - 1].IsSelected = true;
                grd_ResultHandlerGridView.Rows[grd_ResultHandlerGridView.Rows.Count - 1].IsCurrent = true;
                grd_ResultHandlerGridView.ResumeLayout(false);
                grd_ResultHandlerGridView.PerformLayout();
            }
            finally
            {
                this.Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Returns one more than the largest index in use, and at least 1. Indices 3 and 1 give 4,
        /// and an empty list gives 1. Gaps left by deletes are not reused.
        /// </summary>
        private int getFailureHandlerIndex()
        {
            int index = 1;
            foreach (FailureHandler handler in failureHandlerList)
            {
                if (handler.index >= index)
                    index = handler.index + 1;
            }
            return index;
        }

        /// <summary>
        /// Writes the editor controls back into the selected handler when focus leaves the panel,
        /// then repaints the grid so the Action text shows the change. This is the only place the
        /// form saves edits.
        /// </summary>
        private void pnl_FailureHandlerRight_Leave(object sender, EventArgs e)
        {
            if (grd_ResultHandlerGridView.SelectedRows.Count == 0)
            {
                return;
            }
            FailureHandler failureHandler = (FailureHandler)grd_ResultHandlerGridView.SelectedRows[0].DataBoundItem;
            saveFailureHandlerDataFromUi(failureHandler);

            grd_ResultHandlerGridView.Update();
            grd_ResultHandlerGridView.Refresh();
            grd_ResultHandlerGridView.Invalidate();
        }

        /// <summary>
        /// The Add button lies outside the editor panel, so moving focus to it raises the panel's
        /// Leave and saves the edit in progress before the form closes.
        /// </summary>
        private void FailureHandlerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            btn_Add.Focus();
        }

        /// <summary>
        /// Refills the item combo with the chosen step's items whenever the Goto step changes. No
        /// item is selected afterwards, so one must be picked again.
        /// </summary>
        private void cbo_ResumeOrGotoGotoStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScenarioStep step = (ScenarioStep)cbo_ResumeOrGotoGotoStep.SelectedItem;

            if (step == null)
            {
                cbo_ResumeOrGotoGotoItem.Items.Clear();
                cbo_ResumeOrGotoGotoItem.SelectedItem = null;
                return;
            }
            cbo_ResumeOrGotoGotoItem.Items.Clear();
            cbo_ResumeOrGotoGotoItem.Items.AddRange(step.items.ToArray());
            cbo_ResumeOrGotoGotoItem.DisplayMember = "displayName";
        }

        private void grd_ResultHandlerGridView_MouseHover(object sender, EventArgs e)
        {
        }

        private void grd_ResultHandlerGridView_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer-held components only when disposing is true, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid fills the left side, the editor panel is docked right and
        /// starts disabled, and the Add button sits in a bottom strip. Each action's radios and
        /// combos start disabled until their checkbox is ticked. Each radio gets its own panel, and
        /// all event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FailureHandlerForm));
            this.pnl_FailureHandlerMain = new Panel();
            this.grd_ResultHandlerGridView = new RadGridView();
            this.pnl_FailureHandlerRight = new Panel();
            this.pnl_FailureHandlerAction = new Panel();
            this.grp_FailureHandlerAction = new GroupBox();
            this.pnl_ResumeOrGoto = new Panel();
            this.pnl_ResumeOrGotoAll = new Panel();
            this.pnl_ResumeOrGotoGOto = new Panel();
            this.pnl_ResumeOrGotoGotoStepItem = new Panel();
            this.cbo_ResumeOrGotoGotoItem = new SSComboBox();
            this.cbo_ResumeOrGotoGotoStep = new SSComboBox();
            this.rdo_ResumeOrGotoGoto = new RadioButton();
            this.pnl_ResumeOrGotoResume = new Panel();
            this.rdo_ResumeOrGotoResume = new RadioButton();
            this.chk_ResumeOrGoto = new SSCheckBox();
            this.pnl_CallStepFunction = new Panel();
            this.pnl_CallStepFunctionAll = new Panel();
            this.pnl_CallStepFunctionFunction = new Panel();
            this.rdo_CallStepFunctionFunction = new RadioButton();
            this.cbo_CallStepFunctionFunction = new SSComboBox();
            this.pnl_CallStepFunctionStep = new Panel();
            this.rdo_CallStepFunctionStep = new RadioButton();
            this.cbo_CallStepFunctionStep = new SSComboBox();
            this.chk_CallStepFunction = new SSCheckBox();
            this.pnl_FailureHandlerName = new Panel();
            this.txt_FailureHandlerName = new SSTextBox();
            this.lbl_FailureHandlerName = new Label();
            this.btn_Add = new SSButton();
            this.panel1 = new Panel();
            this.pnl_FailureHandlerMain.SuspendLayout();
            ((ISupportInitialize)(this.grd_ResultHandlerGridView)).BeginInit();
            ((ISupportInitialize)(this.grd_ResultHandlerGridView.MasterTemplate)).BeginInit();
            this.pnl_FailureHandlerRight.SuspendLayout();
            this.pnl_FailureHandlerAction.SuspendLayout();
            this.grp_FailureHandlerAction.SuspendLayout();
            this.pnl_ResumeOrGoto.SuspendLayout();
            this.pnl_ResumeOrGotoAll.SuspendLayout();
            this.pnl_ResumeOrGotoGOto.SuspendLayout();
            this.pnl_ResumeOrGotoGotoStepItem.SuspendLayout();
            this.pnl_ResumeOrGotoResume.SuspendLayout();
            this.pnl_CallStepFunction.SuspendLayout();
            this.pnl_CallStepFunctionAll.SuspendLayout();
            this.pnl_CallStepFunctionFunction.SuspendLayout();
            this.pnl_CallStepFunctionStep.SuspendLayout();
            this.pnl_FailureHandlerName.SuspendLayout();
            ((ISupportInitialize)(this.txt_FailureHandlerName)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_FailureHandlerMain
            // 
            this.pnl_FailureHandlerMain.AutoSize = true;
            this.pnl_FailureHandlerMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnl_FailureHandlerMain.Controls.Add(this.grd_ResultHandlerGridView);
            this.pnl_FailureHandlerMain.Dock = DockStyle.Fill;
            this.pnl_FailureHandlerMain.Location = new Point(0, 0);
            this.pnl_FailureHandlerMain.Name = "pnl_FailureHandlerMain";
            this.pnl_FailureHandlerMain.Padding = new Padding(10);
            this.pnl_FailureHandlerMain.Size = new Size(685, 363);
            this.pnl_FailureHandlerMain.TabIndex = 0;
            // 
            // grd_ResultHandlerGridView
            // 
            this.grd_ResultHandlerGridView.AutoSizeRows = true;
            this.grd_ResultHandlerGridView.Location = new Point(10, 10);
            this.grd_ResultHandlerGridView.MasterTemplate.AllowAddNewRow = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowCellContextMenu = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowColumnChooser = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowColumnReorder = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowDeleteRow = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowDragToGroup = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.grd_ResultHandlerGridView.MasterTemplate.AllowRowResize = false;
            this.grd_ResultHandlerGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.grd_ResultHandlerGridView.Name = "grd_ResultHandlerGridView";
            this.grd_ResultHandlerGridView.Size = new Size(580, 332);
            this.grd_ResultHandlerGridView.TabIndex = 0;
            this.grd_ResultHandlerGridView.CellEditorInitialized += new GridViewCellEventHandler(this.grd_ResultHandlerGridView_CellEditorInitialized);
            this.grd_ResultHandlerGridView.SelectionChanged += new EventHandler(this.grd_ResultHandlerGridView_SelectionChanged);
            this.grd_ResultHandlerGridView.DataBindingComplete += new GridViewBindingCompleteEventHandler(this.grd_ResultHandlerGridView_DataBindingComplete);
            this.grd_ResultHandlerGridView.MouseLeave += new EventHandler(this.grd_ResultHandlerGridView_MouseLeave);
            this.grd_ResultHandlerGridView.MouseHover += new EventHandler(this.grd_ResultHandlerGridView_MouseHover);
            // 
            // pnl_FailureHandlerRight
            // 
            this.pnl_FailureHandlerRight.Controls.Add(this.pnl_FailureHandlerAction);
            this.pnl_FailureHandlerRight.Controls.Add(this.pnl_FailureHandlerName);
            this.pnl_FailureHandlerRight.Dock = DockStyle.Right;
            this.pnl_FailureHandlerRight.Enabled = false;
            this.pnl_FailureHandlerRight.Location = new Point(685, 0);
            this.pnl_FailureHandlerRight.Name = "pnl_FailureHandlerRight";
            this.pnl_FailureHandlerRight.Size = new Size(372, 420);
            this.pnl_FailureHandlerRight.TabIndex = 1;
            this.pnl_FailureHandlerRight.Leave += new EventHandler(this.pnl_FailureHandlerRight_Leave);
            // 
            // pnl_FailureHandlerAction
            // 
            this.pnl_FailureHandlerAction.AutoSize = true;
            this.pnl_FailureHandlerAction.Controls.Add(this.grp_FailureHandlerAction);
            this.pnl_FailureHandlerAction.Dock = DockStyle.Top;
            this.pnl_FailureHandlerAction.Location = new Point(0, 71);
            this.pnl_FailureHandlerAction.Name = "pnl_FailureHandlerAction";
            this.pnl_FailureHandlerAction.Padding = new Padding(10);
            this.pnl_FailureHandlerAction.Size = new Size(372, 271);
            this.pnl_FailureHandlerAction.TabIndex = 2;
            // 
            // grp_FailureHandlerAction
            // 
            this.grp_FailureHandlerAction.AutoSize = true;
            this.grp_FailureHandlerAction.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grp_FailureHandlerAction.Controls.Add(this.pnl_ResumeOrGoto);
            this.grp_FailureHandlerAction.Controls.Add(this.pnl_CallStepFunction);
            this.grp_FailureHandlerAction.Dock = DockStyle.Fill;
            this.grp_FailureHandlerAction.Location = new Point(10, 10);
            this.grp_FailureHandlerAction.Name = "grp_FailureHandlerAction";
            this.grp_FailureHandlerAction.Size = new Size(352, 251);
            this.grp_FailureHandlerAction.TabIndex = 1;
            this.grp_FailureHandlerAction.TabStop = false;
            this.grp_FailureHandlerAction.Text = "Action";
            // 
            // pnl_ResumeOrGoto
            // 
            this.pnl_ResumeOrGoto.AutoSize = true;
            this.pnl_ResumeOrGoto.Controls.Add(this.pnl_ResumeOrGotoAll);
            this.pnl_ResumeOrGoto.Controls.Add(this.chk_ResumeOrGoto);
            this.pnl_ResumeOrGoto.Dock = DockStyle.Top;
            this.pnl_ResumeOrGoto.Location = new Point(3, 117);
            this.pnl_ResumeOrGoto.Name = "pnl_ResumeOrGoto";
            this.pnl_ResumeOrGoto.Padding = new Padding(10);
            this.pnl_ResumeOrGoto.Size = new Size(346, 131);
            this.pnl_ResumeOrGoto.TabIndex = 2;
            // 
            // pnl_ResumeOrGotoAll
            // 
            this.pnl_ResumeOrGotoAll.AutoSize = true;
            this.pnl_ResumeOrGotoAll.Controls.Add(this.pnl_ResumeOrGotoGOto);
            this.pnl_ResumeOrGotoAll.Controls.Add(this.pnl_ResumeOrGotoResume);
            this.pnl_ResumeOrGotoAll.Dock = DockStyle.Top;
            this.pnl_ResumeOrGotoAll.Enabled = false;
            this.pnl_ResumeOrGotoAll.Location = new Point(10, 32);
            this.pnl_ResumeOrGotoAll.Name = "pnl_ResumeOrGotoAll";
            this.pnl_ResumeOrGotoAll.Padding = new Padding(10, 0, 0, 0);
            this.pnl_ResumeOrGotoAll.Size = new Size(326, 89);
            this.pnl_ResumeOrGotoAll.TabIndex = 5;
            // 
            // pnl_ResumeOrGotoGOto
            // 
            this.pnl_ResumeOrGotoGOto.AutoSize = true;
            this.pnl_ResumeOrGotoGOto.Controls.Add(this.pnl_ResumeOrGotoGotoStepItem);
            this.pnl_ResumeOrGotoGOto.Controls.Add(this.rdo_ResumeOrGotoGoto);
            this.pnl_ResumeOrGotoGOto.Dock = DockStyle.Top;
            this.pnl_ResumeOrGotoGOto.Location = new Point(10, 40);
            this.pnl_ResumeOrGotoGOto.Name = "pnl_ResumeOrGotoGOto";
            this.pnl_ResumeOrGotoGOto.Size = new Size(316, 49);
            this.pnl_ResumeOrGotoGOto.TabIndex = 6;
            // 
            // pnl_ResumeOrGotoGotoStepItem
            // 
            this.pnl_ResumeOrGotoGotoStepItem.AutoSize = true;
            this.pnl_ResumeOrGotoGotoStepItem.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnl_ResumeOrGotoGotoStepItem.Controls.Add(this.cbo_ResumeOrGotoGotoItem);
            this.pnl_ResumeOrGotoGotoStepItem.Controls.Add(this.cbo_ResumeOrGotoGotoStep);
            this.pnl_ResumeOrGotoGotoStepItem.Enabled = false;
            this.pnl_ResumeOrGotoGotoStepItem.Location = new Point(120, 6);
            this.pnl_ResumeOrGotoGotoStepItem.MinimumSize = new Size(193, 0);
            this.pnl_ResumeOrGotoGotoStepItem.Name = "pnl_ResumeOrGotoGotoStepItem";
            this.pnl_ResumeOrGotoGotoStepItem.Size = new Size(193, 40);
            this.pnl_ResumeOrGotoGotoStepItem.TabIndex = 6;
            // 
            // cbo_ResumeOrGotoGotoItem
            // 
            this.cbo_ResumeOrGotoGotoItem.BorderColor = Color.Empty;
            this.cbo_ResumeOrGotoGotoItem.Dock = DockStyle.Top;
            this.cbo_ResumeOrGotoGotoItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_ResumeOrGotoGotoItem.FormattingEnabled = true;
            this.cbo_ResumeOrGotoGotoItem.invalidate = false;
            this.cbo_ResumeOrGotoGotoItem.Location = new Point(0, 20);
            this.cbo_ResumeOrGotoGotoItem.Name = "cbo_ResumeOrGotoGotoItem";
            this.cbo_ResumeOrGotoGotoItem.Size = new Size(193, 20);
            this.cbo_ResumeOrGotoGotoItem.TabIndex = 5;
            // 
            // cbo_ResumeOrGotoGotoStep
            // 
            this.cbo_ResumeOrGotoGotoStep.BorderColor = Color.Empty;
            this.cbo_ResumeOrGotoGotoStep.Dock = DockStyle.Top;
            this.cbo_ResumeOrGotoGotoStep.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_ResumeOrGotoGotoStep.FormattingEnabled = true;
            this.cbo_ResumeOrGotoGotoStep.invalidate = false;
            this.cbo_ResumeOrGotoGotoStep.Location = new Point(0, 0);
            this.cbo_ResumeOrGotoGotoStep.Name = "cbo_ResumeOrGotoGotoStep";
            this.cbo_ResumeOrGotoGotoStep.Size = new Size(193, 20);
            this.cbo_ResumeOrGotoGotoStep.TabIndex = 4;
            this.cbo_ResumeOrGotoGotoStep.SelectedIndexChanged += new EventHandler(this.cbo_ResumeOrGotoGotoStep_SelectedIndexChanged);
            // 
            // rdo_ResumeOrGotoGoto
            // 
            this.rdo_ResumeOrGotoGoto.AutoSize = true;
            this.rdo_ResumeOrGotoGoto.Location = new Point(3, 3);
            this.rdo_ResumeOrGotoGoto.Name = "rdo_ResumeOrGotoGoto";
            this.rdo_ResumeOrGotoGoto.Padding = new Padding(3);
            this.rdo_ResumeOrGotoGoto.Size = new Size(55, 22);
            this.rdo_ResumeOrGotoGoto.TabIndex = 3;
            this.rdo_ResumeOrGotoGoto.TabStop = true;
            this.rdo_ResumeOrGotoGoto.Text = "Goto";
            this.rdo_ResumeOrGotoGoto.UseVisualStyleBackColor = true;
            this.rdo_ResumeOrGotoGoto.CheckedChanged += new EventHandler(this.rdo_ResumeOrGotoGoto_CheckedChanged);
            // 
            // pnl_ResumeOrGotoResume
            // 
            this.pnl_ResumeOrGotoResume.AutoSize = true;
            this.pnl_ResumeOrGotoResume.Controls.Add(this.rdo_ResumeOrGotoResume);
            this.pnl_ResumeOrGotoResume.Dock = DockStyle.Top;
            this.pnl_ResumeOrGotoResume.Location = new Point(10, 0);
            this.pnl_ResumeOrGotoResume.Name = "pnl_ResumeOrGotoResume";
            this.pnl_ResumeOrGotoResume.Size = new Size(316, 40);
            this.pnl_ResumeOrGotoResume.TabIndex = 5;
            // 
            // rdo_ResumeOrGotoResume
            // 
            this.rdo_ResumeOrGotoResume.AutoSize = true;
            this.rdo_ResumeOrGotoResume.Location = new Point(3, 3);
            this.rdo_ResumeOrGotoResume.MaximumSize = new Size(316, 0);
            this.rdo_ResumeOrGotoResume.Name = "rdo_ResumeOrGotoResume";
            this.rdo_ResumeOrGotoResume.Padding = new Padding(3);
            this.rdo_ResumeOrGotoResume.Size = new Size(194, 34);
            this.rdo_ResumeOrGotoResume.TabIndex = 3;
            this.rdo_ResumeOrGotoResume.TabStop = true;
            this.rdo_ResumeOrGotoResume.Text = "Return to the failed operation \r\nand resume the scenario";
            this.rdo_ResumeOrGotoResume.UseVisualStyleBackColor = true;
            this.rdo_ResumeOrGotoResume.CheckedChanged += new EventHandler(this.rdo_ResumeOrGotoResume_CheckedChanged);
            // 
            // chk_ResumeOrGoto
            // 
            this.chk_ResumeOrGoto.AutoSize = true;
            this.chk_ResumeOrGoto.Dock = DockStyle.Top;
            this.chk_ResumeOrGoto.GroupName = null;
            this.chk_ResumeOrGoto.Location = new Point(10, 10);
            this.chk_ResumeOrGoto.Name = "chk_ResumeOrGoto";
            this.chk_ResumeOrGoto.OptionButton = SSCheckBox.OptionButtonType.None;
            this.chk_ResumeOrGoto.Padding = new Padding(3);
            this.chk_ResumeOrGoto.ParentControl = null;
            this.chk_ResumeOrGoto.Size = new Size(326, 22);
            this.chk_ResumeOrGoto.TabIndex = 2;
            this.chk_ResumeOrGoto.Text = "Resume or Goto";
            this.chk_ResumeOrGoto.UseVisualStyleBackColor = true;
            this.chk_ResumeOrGoto.CheckedChanged += new EventHandler(this.chk_ResumeOrGoto_CheckedChanged);
            // 
            // pnl_CallStepFunction
            // 
            this.pnl_CallStepFunction.AutoSize = true;
            this.pnl_CallStepFunction.Controls.Add(this.pnl_CallStepFunctionAll);
            this.pnl_CallStepFunction.Controls.Add(this.chk_CallStepFunction);
            this.pnl_CallStepFunction.Dock = DockStyle.Top;
            this.pnl_CallStepFunction.Location = new Point(3, 17);
            this.pnl_CallStepFunction.Name = "pnl_CallStepFunction";
            this.pnl_CallStepFunction.Padding = new Padding(10);
            this.pnl_CallStepFunction.Size = new Size(346, 100);
            this.pnl_CallStepFunction.TabIndex = 1;
            // 
            // pnl_CallStepFunctionAll
            // 
            this.pnl_CallStepFunctionAll.AutoSize = true;
            this.pnl_CallStepFunctionAll.Controls.Add(this.pnl_CallStepFunctionFunction);
            this.pnl_CallStepFunctionAll.Controls.Add(this.pnl_CallStepFunctionStep);
            this.pnl_CallStepFunctionAll.Dock = DockStyle.Top;
            this.pnl_CallStepFunctionAll.Enabled = false;
            this.pnl_CallStepFunctionAll.Location = new Point(10, 32);
            this.pnl_CallStepFunctionAll.Name = "pnl_CallStepFunctionAll";
            this.pnl_CallStepFunctionAll.Padding = new Padding(10, 0, 0, 0);
            this.pnl_CallStepFunctionAll.Size = new Size(326, 58);
            this.pnl_CallStepFunctionAll.TabIndex = 5;
            // 
            // pnl_CallStepFunctionFunction
            // 
            this.pnl_CallStepFunctionFunction.AutoSize = true;
            this.pnl_CallStepFunctionFunction.Controls.Add(this.rdo_CallStepFunctionFunction);
            this.pnl_CallStepFunctionFunction.Controls.Add(this.cbo_CallStepFunctionFunction);
            this.pnl_CallStepFunctionFunction.Dock = DockStyle.Top;
            this.pnl_CallStepFunctionFunction.Location = new Point(10, 29);
            this.pnl_CallStepFunctionFunction.Name = "pnl_CallStepFunctionFunction";
            this.pnl_CallStepFunctionFunction.Size = new Size(316, 29);
            this.pnl_CallStepFunctionFunction.TabIndex = 6;
            // 
            // rdo_CallStepFunctionFunction
            // 
            this.rdo_CallStepFunctionFunction.AutoSize = true;
            this.rdo_CallStepFunctionFunction.Location = new Point(3, 3);
            this.rdo_CallStepFunctionFunction.Name = "rdo_CallStepFunctionFunction";
            this.rdo_CallStepFunctionFunction.Padding = new Padding(3);
            this.rdo_CallStepFunctionFunction.Size = new Size(77, 22);
            this.rdo_CallStepFunctionFunction.TabIndex = 3;
            this.rdo_CallStepFunctionFunction.TabStop = true;
            this.rdo_CallStepFunctionFunction.Text = "Function";
            this.rdo_CallStepFunctionFunction.UseVisualStyleBackColor = true;
            this.rdo_CallStepFunctionFunction.CheckedChanged += new EventHandler(this.rdo_CallStepFunctionFunction_CheckedChanged);
            // 
            // cbo_CallStepFunctionFunction
            // 
            this.cbo_CallStepFunctionFunction.BorderColor = Color.Empty;
            this.cbo_CallStepFunctionFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_CallStepFunctionFunction.Enabled = false;
            this.cbo_CallStepFunctionFunction.FormattingEnabled = true;
            this.cbo_CallStepFunctionFunction.invalidate = false;
            this.cbo_CallStepFunctionFunction.Location = new Point(120, 6);
            this.cbo_CallStepFunctionFunction.Name = "cbo_CallStepFunctionFunction";
            this.cbo_CallStepFunctionFunction.Size = new Size(193, 20);
            this.cbo_CallStepFunctionFunction.TabIndex = 4;
            // 
            // pnl_CallStepFunctionStep
            // 
            this.pnl_CallStepFunctionStep.AutoSize = true;
            this.pnl_CallStepFunctionStep.Controls.Add(this.rdo_CallStepFunctionStep);
            this.pnl_CallStepFunctionStep.Controls.Add(this.cbo_CallStepFunctionStep);
            this.pnl_CallStepFunctionStep.Dock = DockStyle.Top;
            this.pnl_CallStepFunctionStep.Location = new Point(10, 0);
            this.pnl_CallStepFunctionStep.Name = "pnl_CallStepFunctionStep";
            this.pnl_CallStepFunctionStep.Size = new Size(316, 29);
            this.pnl_CallStepFunctionStep.TabIndex = 5;
            // 
            // rdo_CallStepFunctionStep
            // 
            this.rdo_CallStepFunctionStep.AutoSize = true;
            this.rdo_CallStepFunctionStep.Location = new Point(3, 3);
            this.rdo_CallStepFunctionStep.Name = "rdo_CallStepFunctionStep";
            this.rdo_CallStepFunctionStep.Padding = new Padding(3);
            this.rdo_CallStepFunctionStep.Size = new Size(54, 22);
            this.rdo_CallStepFunctionStep.TabIndex = 3;
            this.rdo_CallStepFunctionStep.TabStop = true;
            this.rdo_CallStepFunctionStep.Text = "Step";
            this.rdo_CallStepFunctionStep.UseVisualStyleBackColor = true;
            this.rdo_CallStepFunctionStep.CheckedChanged += new EventHandler(this.rdo_CallStepFunctionStep_CheckedChanged);
            // 
            // cbo_CallStepFunctionStep
            // 
            this.cbo_CallStepFunctionStep.BorderColor = Color.Empty;
            this.cbo_CallStepFunctionStep.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_CallStepFunctionStep.Enabled = false;
            this.cbo_CallStepFunctionStep.FormattingEnabled = true;
            this.cbo_CallStepFunctionStep.invalidate = false;
            this.cbo_CallStepFunctionStep.Location = new Point(120, 6);
            this.cbo_CallStepFunctionStep.Name = "cbo_CallStepFunctionStep";
            this.cbo_CallStepFunctionStep.Size = new Size(193, 20);
            this.cbo_CallStepFunctionStep.TabIndex = 4;
            // 
            // chk_CallStepFunction
            // 
            this.chk_CallStepFunction.AutoSize = true;
            this.chk_CallStepFunction.Dock = DockStyle.Top;
            this.chk_CallStepFunction.GroupName = null;
            this.chk_CallStepFunction.Location = new Point(10, 10);
            this.chk_CallStepFunction.Name = "chk_CallStepFunction";
            this.chk_CallStepFunction.OptionButton = SSCheckBox.OptionButtonType.None;
            this.chk_CallStepFunction.Padding = new Padding(3);
            this.chk_CallStepFunction.ParentControl = null;
            this.chk_CallStepFunction.Size = new Size(326, 22);
            this.chk_CallStepFunction.TabIndex = 2;
            this.chk_CallStepFunction.Text = "Call step or function";
            this.chk_CallStepFunction.UseVisualStyleBackColor = true;
            this.chk_CallStepFunction.CheckedChanged += new EventHandler(this.chk_CallStepFunction_CheckedChanged);
            // 
            // pnl_FailureHandlerName
            // 
            this.pnl_FailureHandlerName.AutoSize = true;
            this.pnl_FailureHandlerName.Controls.Add(this.txt_FailureHandlerName);
            this.pnl_FailureHandlerName.Controls.Add(this.lbl_FailureHandlerName);
            this.pnl_FailureHandlerName.Dock = DockStyle.Top;
            this.pnl_FailureHandlerName.Location = new Point(0, 0);
            this.pnl_FailureHandlerName.Name = "pnl_FailureHandlerName";
            this.pnl_FailureHandlerName.Padding = new Padding(10);
            this.pnl_FailureHandlerName.Size = new Size(372, 71);
            this.pnl_FailureHandlerName.TabIndex = 0;
            // 
            // txt_FailureHandlerName
            // 
            this.txt_FailureHandlerName.AllowDrop = true;
            this.txt_FailureHandlerName.AutoSize = false;
            this.txt_FailureHandlerName.BorderColor = Color.Empty;
            this.txt_FailureHandlerName.BorderStyle = BorderStyle.None;
            this.txt_FailureHandlerName.Dock = DockStyle.Bottom;
            this.txt_FailureHandlerName.invalidate = false;
            this.txt_FailureHandlerName.Location = new Point(10, 32);
            this.txt_FailureHandlerName.Name = "txt_FailureHandlerName";
            this.txt_FailureHandlerName.Size = new Size(352, 29);
            this.txt_FailureHandlerName.TabIndex = 1;
            this.txt_FailureHandlerName.TextWithoutWatermark = "";
            this.txt_FailureHandlerName.Watermark = null;
            // 
            // lbl_FailureHandlerName
            // 
            this.lbl_FailureHandlerName.AutoSize = true;
            this.lbl_FailureHandlerName.Dock = DockStyle.Top;
            this.lbl_FailureHandlerName.Location = new Point(10, 10);
            this.lbl_FailureHandlerName.Name = "lbl_FailureHandlerName";
            this.lbl_FailureHandlerName.Padding = new Padding(5);
            this.lbl_FailureHandlerName.Size = new Size(135, 22);
            this.lbl_FailureHandlerName.TabIndex = 0;
            this.lbl_FailureHandlerName.Text = "Failure handler name";
            // 
            // btn_Add
            // 
            this.btn_Add.AutoSize = true;
            this.btn_Add.Dock = DockStyle.Right;
            this.btn_Add.Down = null;
            this.btn_Add.Image = ((Image)(resources.GetObject("btn_Add.Image")));
            this.btn_Add.invalidate = false;
            this.btn_Add.Location = new Point(637, 10);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Text = "Add";
            this.btn_Add.Normal = null;
            this.btn_Add.Over = null;
            this.btn_Add.Size = new Size(38, 37);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 363);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(685, 57);
            this.panel1.TabIndex = 3;
            // 
            // FailureHandlerForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(1057, 420);
            this.Controls.Add(this.pnl_FailureHandlerMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_FailureHandlerRight);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FailureHandlerForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FailureHandler";
            this.FormClosing += new FormClosingEventHandler(this.FailureHandlerForm_FormClosing);
            this.pnl_FailureHandlerMain.ResumeLayout(false);
            ((ISupportInitialize)(this.grd_ResultHandlerGridView.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.grd_ResultHandlerGridView)).EndInit();
            this.pnl_FailureHandlerRight.ResumeLayout(false);
            this.pnl_FailureHandlerRight.PerformLayout();
            this.pnl_FailureHandlerAction.ResumeLayout(false);
            this.pnl_FailureHandlerAction.PerformLayout();
            this.grp_FailureHandlerAction.ResumeLayout(false);
            this.grp_FailureHandlerAction.PerformLayout();
            this.pnl_ResumeOrGoto.ResumeLayout(false);
            this.pnl_ResumeOrGoto.PerformLayout();
            this.pnl_ResumeOrGotoAll.ResumeLayout(false);
            this.pnl_ResumeOrGotoAll.PerformLayout();
            this.pnl_ResumeOrGotoGOto.ResumeLayout(false);
            this.pnl_ResumeOrGotoGOto.PerformLayout();
            this.pnl_ResumeOrGotoGotoStepItem.ResumeLayout(false);
            this.pnl_ResumeOrGotoResume.ResumeLayout(false);
            this.pnl_ResumeOrGotoResume.PerformLayout();
            this.pnl_CallStepFunction.ResumeLayout(false);
            this.pnl_CallStepFunction.PerformLayout();
            this.pnl_CallStepFunctionAll.ResumeLayout(false);
            this.pnl_CallStepFunctionAll.PerformLayout();
            this.pnl_CallStepFunctionFunction.ResumeLayout(false);
            this.pnl_CallStepFunctionFunction.PerformLayout();
            this.pnl_CallStepFunctionStep.ResumeLayout(false);
            this.pnl_CallStepFunctionStep.PerformLayout();
            this.pnl_FailureHandlerName.ResumeLayout(false);
            this.pnl_FailureHandlerName.PerformLayout();
            ((ISupportInitialize)(this.txt_FailureHandlerName)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
