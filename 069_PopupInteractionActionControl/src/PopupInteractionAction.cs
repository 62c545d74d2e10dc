/*
 * A WinForms user control that edits a popup interaction: the popup title, three buttons each with
 * a title and an action, and a timeout with its action. Button 1's action is a fixed label.
 * Buttons 2 and 3 take their action lists from the host through setButton2Items and
 * setButton3Items. When a selection changes, the control hides their extra rows and raises an
 * event carrying the chosen text, and the host answers by calling the matching set...GotoUI,
 * JumpUI or JumpStepUI method to reveal the right row. getInputData and setInputData copy all
 * fields to and from a PopupInteraction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using net.beltero.pc.scenarioeditorUtils;
using CommonComponent;
using Resource;
namespace PopupInteractionActionControl
{
    [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1502:ElementMustNotBeOnSingleLine", Justification = "Reviewed.")]
    [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1519:CurlyBracketsMustNotBeOmitted", Justification = "Reviewed.")]
    public partial class PopupInteractionAction : UserControl
    {
        /// <summary>
        /// Carries the selected action's text; subscribers receive it typed as EventArgs and must
        /// cast to read value.
        /// </summary>
        public class MyEventArgs : System.EventArgs
        {
            public string value
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Raised only when the second action combo holds a real selection; sender is this control
        /// and the args are a MyEventArgs.
        /// </summary>
        [Category("커스텀")]
        public event EventHandler SecondButtonActionComboboxChanged;
        [Category("커스텀")]
        public event EventHandler ThirdButtonActionComboboxChanged;

        /// <summary>
        /// SetDefaultText writes into controls built by InitializeComponent, so it has to run after
        /// it.
        /// </summary>
        public PopupInteractionAction()
        {
            this.InitializeComponent();
            SsSkin.setStyle(this);

            this.SetDefaultText();
        }

        /// <summary>
        /// Resets every field to its default. The action lists must already be loaded through
        /// setButton2Items and setButton3Items, because the selection steps are skipped on an empty
        /// list. Changing a selection fires the change handlers and so the events to the host.
        /// </summary>
        public void InitializeControl(string secondActionInit)
        {
            txt_PopupTitle.Text = "";
            txt_SecondButtonActionValue.Text = "";
            txt_ThirdButtonActionValue.Text = "";
            
            txt_FirstButtonTitle.Text = "Button1";
            txt_SecondButtonTitle.Text = "Button2";
            txt_ThirdButtonTitle.Text = "Button3";            

            if (cbo_SecondButtonAction.Items.Count > 0)
            {
                cbo_SecondButtonAction.SelectedItem = secondActionInit;
            }
            if (cbo_ThirdButtonAction.Items.Count > 0)
            {
                cbo_ThirdButtonAction.SelectedIndex = 0;
            }

            txt_Timeout.Text = "3600";
            // The count check limits the default to the designer's four timeout items, Button1
            // through AbortAsError.
            if (cbo_TimeoutAction.Items.Count == 4)
            {
                cbo_TimeoutAction.SelectedIndex = 3; //default is AbortAsError
            }
        }

        /// <summary>
        /// Fills labels and group captions from TextLib and seeds button titles and the 3600-second
        /// timeout; runs once from the constructor.
        /// </summary>
        private void SetDefaultText()
        {
            this.grb_custumButton1.Text = TextLib.Button1;
            this.grb_custumButton2.Text = TextLib.Button2;
            this.grb_custumButton3.Text = TextLib.Button3;            

            this.lbl_FirstButtonTitle.Text = TextLib.Title;
            this.lbl_SecondButtonTitle.Text = TextLib.Title;
            this.lbl_ThirdButtonTitle.Text = TextLib.Title;
            this.lbl_PopupTitle.Text = TextLib.PopupTitle;

            this.lbl_FirstButtonAction.Text = TextLib.ButtonAction;
            this.lbl_SecondButtonAction.Text = TextLib.ButtonAction;
            this.lbl_ThirdButtonAction.Text = TextLib.ButtonAction;

            this.lbl_FirstButtonActionValue.Text = "Resume scenario"; //not from TextLib : CommonComponent&Globalization

            this.txt_FirstButtonTitle.Text = TextLib.Button1;
            this.txt_SecondButtonTitle.Text = TextLib.Button2;
            this.txt_ThirdButtonTitle.Text = TextLib.Button3;            

            this.txt_Timeout.Text = "3600";
            if (cbo_TimeoutAction.Items.Count == 4)
            {
                cbo_TimeoutAction.SelectedIndex = 3; //default is AbortAsError
            }
        }

        /// <summary>
        /// Replaces the whole list, which drops the current selection; a later InitializeControl or
        /// setInputData picks one again.
        /// </summary>
        public void setButton2Items(object[] o)
        {
            cbo_SecondButtonAction.Items.Clear();
            cbo_SecondButtonAction.Items.AddRange(o);
        }

        public void setButton3Items(object[] o)
        {
            cbo_ThirdButtonAction.Items.Clear();
            cbo_ThirdButtonAction.Items.AddRange(o);
        }

        /// <summary>
        /// Both optional rows are hidden first, so only the row the host re-opens from the event
        /// stays visible. A cleared selection (-1) returns early, leaves them hidden and raises no
        /// event.
        /// </summary>
        private void cbo_SecondButtonAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnl_SecondButtonActionValue.Visible = false;
            pnl_SecondButtonActionJumpStep.Visible = false;

            if (cbo_SecondButtonAction.SelectedIndex == -1)
            {
                return;
            }
            string selectedItemString = cbo_SecondButtonAction.SelectedItem.ToString();

            MyEventArgs eventArgs = new MyEventArgs();
            eventArgs.value = selectedItemString;
            SecondButtonActionComboboxChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// The Goto and Jump variants share one text box and differ only in its label, ItemNumber
        /// versus Count.
        /// </summary>
        public void setSecondGotoUI()
        {
            pnl_SecondButtonActionValue.Visible = true;
            lbl_SecondButtonActionValue.Text = TextLib.ItemNumber;
        }

        public void setSecondJumpUI()
        {
            pnl_SecondButtonActionValue.Visible = true;
            lbl_SecondButtonActionValue.Text = TextLib.Count;
        }

        /// <summary>
        /// Shows the step row and reloads it. Items are shown by their displayName property, and no
        /// step is preselected. A null array leaves the list empty.
        /// </summary>
        public void setSecondJumpStepUI(object[] o)
        {
            pnl_SecondButtonActionJumpStep.Visible = true;
            cbo_SecondButtonActionJumpStep.Items.Clear();
            if (o != null)
            {
                cbo_SecondButtonActionJumpStep.Items.AddRange(o);
                cbo_SecondButtonActionJumpStep.DisplayMember = "displayName";
                cbo_SecondButtonActionJumpStep.SelectedItem = null;
            }
        }

        /// <summary>
        /// Same flow as the second button, but the title box is also disabled while "Not-in-Use" is
        /// selected.
        /// </summary>
        private void cbo_ThirdButtonAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnl_ThirdButtonActionValue.Visible = false;
            pnl_ThirdButtonActionJumpStep.Visible = false;

            if (cbo_ThirdButtonAction.SelectedIndex == -1)
            {
                return;
            }
            string selectedItemString = cbo_ThirdButtonAction.SelectedItem.ToString();

            this.txt_ThirdButtonTitle.Enabled = (selectedItemString != "Not-in-Use");

            MyEventArgs eventArgs = new MyEventArgs();
            eventArgs.value = selectedItemString;
            ThirdButtonActionComboboxChanged?.Invoke(this, eventArgs);
        }

        public void setThirdGotoUI()
        {
            pnl_ThirdButtonActionValue.Visible = true;
            lbl_ThirdButtonActionValue.Text = TextLib.ItemNumber;
        }

        public void setThirdJumpUI()
        {
            pnl_ThirdButtonActionValue.Visible = true;
            lbl_ThirdButtonActionValue.Text = TextLib.Count;
        }

        public void setThirdJumpStepUI(object[] o)
        {
            pnl_ThirdButtonActionJumpStep.Visible = true;
            cbo_ThirdButtonActionJumpStep.Items.Clear();
            if (o != null)
            {
                cbo_ThirdButtonActionJumpStep.Items.AddRange(o);
                cbo_ThirdButtonActionJumpStep.DisplayMember = "displayName";
                cbo_ThirdButtonActionJumpStep.SelectedItem = null;
            }
        }

        /// <summary>
        /// Collects the fields into a PopupInteraction. Button 1's action is the fixed label text.
        /// Missing selections become null, and step objects are passed through as they are. A third
        /// action of "Not-in-Use" is stored as "Disuse". The timeout stays unparsed text.
        /// </summary>
        public PopupInteraction getInputData()
        {
            return new PopupInteraction()
            {
                title = this.txt_PopupTitle.Text,

                firstButtonTitle = this.txt_FirstButtonTitle.Text,
                firstButtonAction = this.lbl_FirstButtonActionValue.Text,

                secondButtonTitle = this.txt_SecondButtonTitle.Text,
                secondButtonAction = cbo_SecondButtonAction.SelectedItem == null ? null :
                    cbo_SecondButtonAction.SelectedItem.ToString(),
                secondButtonActionValue = txt_SecondButtonActionValue.Text,
                secondButtonStep = cbo_SecondButtonActionJumpStep.SelectedItem,

                thirdButtonTitle = this.txt_ThirdButtonTitle.Text,
                thirdButtonAction = cbo_ThirdButtonAction.SelectedItem == null ? null : 
                    cbo_ThirdButtonAction.SelectedItem.ToString() == "Not-in-Use" ? "Disuse" : cbo_ThirdButtonAction.SelectedItem.ToString(),
                thirdButtonActionValue = txt_ThirdButtonActionValue.Text,
                thirdButtonStep = cbo_ThirdButtonActionJumpStep.SelectedItem,

                timeoutSec = this.txt_Timeout.Text,
                timeoutAction = (cbo_TimeoutAction.SelectedItem != null) ? cbo_TimeoutAction.SelectedItem.ToString() : null
            };
        }

        /// <summary>
        /// Each action combo is assigned before its step combo. A step list that the host reloads
        /// from the change event is therefore in place before the stored step is selected. The
        /// stored step and action must match list items or they are not selected.
        /// </summary>
        public void setInputData(PopupInteraction pauseWithPopup)
        {
            txt_PopupTitle.Text = pauseWithPopup.title;
            
            txt_FirstButtonTitle.Text = pauseWithPopup.firstButtonTitle;

            cbo_SecondButtonAction.SelectedItem = pauseWithPopup.secondButtonAction;
            txt_SecondButtonActionValue.Text = pauseWithPopup.secondButtonActionValue;
            txt_SecondButtonTitle.Text = pauseWithPopup.secondButtonTitle;
            cbo_SecondButtonActionJumpStep.SelectedItem = pauseWithPopup.secondButtonStep;

            // Reverses the "Disuse" mapping from getInputData so the stored value matches the list
            // entry again.
            cbo_ThirdButtonAction.SelectedItem = pauseWithPopup.thirdButtonAction == "Disuse" ? "Not-in-Use" : pauseWithPopup.thirdButtonAction;
            txt_ThirdButtonActionValue.Text = pauseWithPopup.thirdButtonActionValue;
            txt_ThirdButtonTitle.Text = pauseWithPopup.thirdButtonTitle;
            cbo_ThirdButtonActionJumpStep.SelectedItem = pauseWithPopup.thirdButtonStep;

            txt_Timeout.Text = pauseWithPopup.timeoutSec;

            cbo_TimeoutAction.SelectedItem = pauseWithPopup.timeoutAction;
            // A missing timeout action replaces the loaded timeout with 3600 sec and AbortAsError
            // (index 3). The timeout text set above is overwritten here.
            if (string.IsNullOrWhiteSpace(pauseWithPopup.timeoutAction))
            {
                txt_Timeout.Text = "3600"; //default 3600 sec
                cbo_TimeoutAction.SelectedIndex = 3; //default is AbortAsError
            }
        }

        /// <summary>
        /// Only when the four designer items are present, a Button3 timeout action (index 2) is
        /// switched to AbortAsError (index 3); any other choice is left alone.
        /// </summary>
        public void setTimeoutActionFailure()
        {
            if (cbo_TimeoutAction.Items.Count == 4)
            {
                if (cbo_TimeoutAction.SelectedIndex == 2)
                {
                    cbo_TimeoutAction.SelectedIndex = 3;
                }
            }
        }

        /// <summary>
        /// Choosing Button3 for the timeout while the third button's action is the first entry of
        /// its host-supplied list is redirected to AbortAsError. The re-entrant call then sees
        /// index 3 and stops.
        /// </summary>
        private void cbo_TimeoutAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbo_TimeoutAction.SelectedIndex == 2 && cbo_ThirdButtonAction.SelectedIndex == 0)
            {
                setTimeoutActionFailure();
            }
        }
    }    
}
