/*
 * A text box that shows gray placeholder text while it is empty and unfocused, can mask its input
 * as a password, and strips emoji as they are typed. The placeholder is ordinary Text: InitText
 * puts it in and saves the current ForeColor, and the focus handlers swap it out and back. SetText
 * and SetTextBoxUsePasswordChar move those changes onto the UI thread when needed. OnTextChanged
 * removes emoji on a later pass of the message loop, and IsProcessing keeps that removal from
 * filtering its own Text change again.
 */
using net.jalbevio.common;
using net.beltero.bsl.utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebSiteMonitorTray
{
    public class WatermarkTextBox : TextBox
    {
        #region VAR
        /// <summary>
        /// Text colour restored when the placeholder is cleared. Only InitText captures it, and
        /// only while the box is empty, so SetWatermarkText should be assigned after ForeColor is
        /// set.
        /// </summary>
        private Color oldForeColor;
        private ToolTip toolTip = null;
        /// <summary>
        /// True while a deferred emoji removal is pending, so the Text assignment it makes skips
        /// the filtering in OnTextChanged.
        /// </summary>
        private bool IsProcessing = false;
        private delegate void SetTextBoxUsePasswordCharDelegate(bool bUse);
        private delegate void SetTextDelegate(string text, Color color);
        #endregion
        /// <summary>
        /// When true, masking is switched off while the placeholder shows and switched back on when
        /// the box gets focus.
        /// </summary>
        public bool bUsePasswordString = false;

        #region fields
        string displayText = "";
        #endregion

        public WatermarkTextBox()
        {
            this.Text = displayText;
            toolTip = new System.Windows.Forms.ToolTip();
            this.GotFocus += WatermarkTextBox_GotFocus;
            this.LostFocus += WatermarkTextBox_LostFocus;
        }

        void WatermarkTextBox_LostFocus(object sender, EventArgs e)
        {
            // An empty box gets the placeholder back in gray. Masking is turned off first so the
            // placeholder text is readable.
            if (this.Text.Length == 0)
            {
                if (bUsePasswordString)
                {
                    this.UseSystemPasswordChar = false;
                }
                SetText(displayText, Color.Gray);
            }
            else
            {
                this.ForeColor = oldForeColor;
            }
        }

        void WatermarkTextBox_GotFocus(object sender, EventArgs e)
        {
            // Text equal to the placeholder is treated as empty, so a user entry that exactly
            // matches it is also cleared on focus.
            if (this.Text.Equals(displayText))
            {
                if (bUsePasswordString)
                {
                    // The handler is detached while masking is switched on, so a GotFocus raised
                    // during the switch does not run this code again.
                    this.GotFocus -= WatermarkTextBox_GotFocus;
                    SetTextBoxUsePasswordChar(true);
                    this.GotFocus += WatermarkTextBox_GotFocus;
                }
                
                SetText("", oldForeColor);
            }
        }

        public string SetWatermarkText
        {
            set
            {
                displayText = value;
                this.InitText();
            }
        }

        private void SetTextBoxUsePasswordChar(bool bUse)
        {
            try
            {
                // Invoke runs this method again on the control's thread and waits for it. Errors
                // are logged as warnings and not rethrown.
                if (this.InvokeRequired)
                {
                    SetTextBoxUsePasswordCharDelegate Delegate = new SetTextBoxUsePasswordCharDelegate(SetTextBoxUsePasswordChar);
                    this.Invoke(Delegate, new object[] { bUse });
                }
                else
                {
                    this.UseSystemPasswordChar = bUse;
                }
            }
            catch (Exception e)
            {
                Logger.Warning("SetTextBoxUsePasswordChar Exception : {0}", e);
            }
        }
        private void SetText(string text, Color color)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetTextDelegate Delegate = new SetTextDelegate(SetText);
                    this.Invoke(Delegate, new object[] { text, color });
                }
                else
                {
                    this.Text = text;
                    this.ForeColor = color;
                }
            }
            catch (Exception e)
            {
                Logger.Warning("SetText Exception : {0}", e);
            }
        }
        public void InitText()
        {
            if (this.Text.Length == 0)
            {
                this.Text = displayText;
                oldForeColor = this.ForeColor;
                this.ForeColor = Color.Gray;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (IsProcessing)
            {
                base.OnTextChanged(e);
                return;
            }
            string currText = Text;
            // The caret is captured now so the deferred edit can put it back at the same point in
            // the filtered text.
            int currPos = this.SelectionStart;
            if (StringCheckUtil.IsContainsEmoji(currText))
            {
                string newText = StringCheckUtil.RemoveEmojis(currText);
                if (currText != newText)
                {
                    IsProcessing = true;
                    // BeginInvoke defers the replacement until this TextChanged has finished, so
                    // Text is not changed from inside its own change notification.
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            string prefix = currText.Substring(0, currPos);
                            Text = newText;
                            string filterTextSet = StringCheckUtil.RemoveEmojis(prefix);
                            // The caret goes to the length of the emoji-free text before it. For
                            // example, a prefix of 4 characters that filters down to 2 puts the
                            // caret at 2.
                            this.SelectionStart = filterTextSet.Length;
                            // The tooltip appears at the box's top-left corner for 2000 ms.
                            toolTip.Show(StringCheckUtil.NotSupportEmojiMessage, this, 0, 0, 2000);
                        }
                        finally
                        {
                            IsProcessing = false;
                        }
                    }));
                }
            }
            base.OnTextChanged(e);
        }
    }
}
