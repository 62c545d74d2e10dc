/*
 * Filters text typed into a Telerik text box through StringCheckUtil. When the check flags the
 * text, the cleaned text is written back later via BeginInvoke, the caret is moved, and a
 * two-second tooltip shows a message. A flag keeps that write-back from being filtered again.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace CommonComponent
{
    public class MyRadTextBox : RadTextBox
    {
        /// <summary>
        /// Created in the constructor, reused for every message and disposed with the control.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// Set from scheduling until the deferred replacement finishes, so the TextChanged raised
        /// by assigning Text skips filtering.
        /// </summary>
        private bool IsProcessing = false;
        public MyRadTextBox() : base()
        {
            toolTip = new ToolTip();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (IsProcessing)
            {
                base.OnTextChanged(e);
                return;
            }

            var currText = this.Text;
            // Captured now because the deferred code runs after this event has returned.
            var currPos = SelectionStart;
            if (StringCheckUtil.IsContainsEmoji(currText))
            {
                var newText = StringCheckUtil.RemoveEmojis(currText);
                if (currText != newText)
                {
                    IsProcessing = true;
                    // Defers the Text assignment so Text is not changed inside its own TextChanged
                    // handler.
                    BeginInvoke(new Action(() =>
                    {
                        //过滤掉字符串中的emoji后, 需要保持光标的位置也正确设置
                        try
                        {
                            // Only the part before the caret is filtered, so its cleaned length is
                            // the new caret: if five characters precede the caret and filtering
                            // drops two, the caret lands at 3.
                            string s1 = currText.Substring(0, currPos);
                            this.Text = newText;
                            string s2 = StringCheckUtil.RemoveEmojis(s1);
                            SelectionStart = s2.Length;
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


        protected override void Dispose(bool disposing)
        {
            toolTip?.RemoveAll();
            toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }



}
