/*
 * Multi-column combo box that strips emoji from entered text, keeps the caret at the matching spot
 * and briefly shows a tooltip that emoji are not supported. The rewrite is deferred with
 * BeginInvoke and guarded by IsProcessing, because setting the text raises OnTextChanged again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonComponent;
using Telerik.WinControls.UI;

namespace UserVariableControl
{
    public class MyRadMultiColumnComboBox : RadMultiColumnComboBox
    {
        private ToolTip toolTip;
        /// <summary>
        /// True from scheduling the rewrite until it finishes; text changes then go straight to the
        /// base handler without another emoji check.
        /// </summary>
        bool IsProcessing = false;
        private System.ComponentModel.IContainer components;
        public MyRadMultiColumnComboBox() : base()
        {
            InitializeComponent();
            toolTip = new System.Windows.Forms.ToolTip();
        }
        protected override void Dispose(bool disposing)
        {
            // The tooltip is not held in components, so it is released here on its own.
            toolTip?.RemoveAll();
            toolTip?.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (IsProcessing)
            {
                base.OnTextChanged(e);
                return;
            }

            RadTextBoxItem textBoxItem = this.MultiColumnComboBoxElement.TextBoxElement.TextBoxItem;
            string currText = textBoxItem.Text;
            // Text and caret are captured now because the rewrite runs later on the message loop,
            // after this handler has returned.
            int currPos = textBoxItem.SelectionStart;

            if (StringCheckUtil.IsContainsEmoji(currText))
            {
                var newText = StringCheckUtil.RemoveEmojis(currText);
                if (currText != newText)
                {
                    IsProcessing = true;

                    // The replacement runs after this call; base.OnTextChanged below still fires
                    // first for the text that still holds the emoji.
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // 絵文字削除後のテキストを設定
                            string beforeCaretTextOriginal = currText.Substring(0, currPos);
                            textBoxItem.Text = newText;

                            // Only emoji before the caret move it. Example: "ab😀c" with the caret
                            // at 4, just after the emoji's two UTF-16 units, gives "ab" once the
                            // emoji is removed, so the caret lands at 2.
                            string beforeCaretTextWithoutEmoji = StringCheckUtil.RemoveEmojis(beforeCaretTextOriginal);

                            // 編集後のキャレット位置（絵文字の手前に置く）
                            textBoxItem.SelectionStart = beforeCaretTextWithoutEmoji.Length;

                            // Shown at the control's top-left corner for 2000 ms.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
