/*
 * Extends the Telerik RadTextBox with several additions: a watermark, a border colour with red and
 * orange warning states, and appending of dropped text or file paths. It also selects all on a
 * triple click, strips unsupported emoji, and shows an expand button that opens a TextBoxForm
 * popup when single-line text overflows. OnTextChanged is the central step: it cleans emoji in a
 * deferred call, recolours the border, and shows or hides the button. _borderColor is the colour
 * every warning state falls back to, and showNewWindowButton together with top and bottom track
 * the padding the button has reserved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace CommonComponent
{
    public class SSTextBox : RadTextBox
    {
        [Category("Watermark"), Description("Watermark value")]
        public string Watermark
        {
            get { return _watermark; }
            set
            {
                _watermark = value;
                // Mirrored into NullText, which the Telerik control displays while the text is
                // empty; the same value is what setWatermarkState writes and compares against.
                NullText = _watermark;
            }
        }
        [Category("BorderColor"), Description("BorderColor value")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                // The child at index 2 of TextBoxElement is cast to BorderPrimitive here, in
                // invalidate and in OnTextChanged, so all border colouring depends on that child
                // order.
                _borderColor = value;
                ((BorderPrimitive)TextBoxElement.GetChildAt(2)).InnerColor = Color.Empty; // Inner消さないとBorderColorがそれでる
                ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = _borderColor;
            }
        }
        private Color _borderColor = Color.Empty;
        /// <summary>
        /// Reads true only while the border is exactly red; setting false restores _borderColor,
        /// which also drops an orange brace warning until the text next changes.
        /// </summary>
        public bool invalidate
        {
            get { return ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor == Color.Red; }
            set
            {
                if (value)
                {
                    ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = Color.Red;
                }
                else
                {
                    ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = _borderColor;
                }

            }

        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focusing or clicking the box clears the red mark, so a validation error shows only
            // until the user comes back to the field.
            invalidate = false;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            invalidate = false;
        }
        public BorderStyle BorderStyle { get; set; } = BorderStyle.None;
        private System.Windows.Forms.Button newWindowButton;
        private System.Drawing.Color color;
        private string _watermark;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// _timer and _clicks count mouse-ups that follow each other within the system double-click
        /// time, for triple-click detection.
        /// </summary>
        private Timer _timer = new Timer();
        private int _clicks = 0;
        private bool showNewWindowButton = false;

        /// <summary>
        /// Extra top and bottom padding applied only the first time the expand button is shown;
        /// both are zeroed then, so later shows add only right padding.
        /// </summary>
        private int top = 2;
        private int bottom = 1;

        private bool IsProcessing = false;
        private System.ComponentModel.IContainer components;

        public SSTextBox()
        {
            InitializeComponent();
            AllowDrop = true;
            DragEnter += new System.Windows.Forms.DragEventHandler(SSTextBox_DragEnter);
            DragDrop += new System.Windows.Forms.DragEventHandler(SSTextBox_DragDrop);

            newWindowButton = new System.Windows.Forms.Button();
            // Sized from the height at construction; moveNewWindowButton resizes and repositions
            // it later.
            newWindowButton.Size = new System.Drawing.Size(Height - 2, Height - 2);
            newWindowButton.TabIndex = 0;
            newWindowButton.TabStop = false;
            newWindowButton.FlatStyle = FlatStyle.Flat;
            newWindowButton.FlatAppearance.BorderSize = 0;
            newWindowButton.Text = "";
            newWindowButton.BackgroundImage = Properties.Resources.expand_28_left;
            newWindowButton.BackgroundImageLayout = ImageLayout.Stretch;
            newWindowButton.Visible = false;
            Controls.Add(newWindowButton);
            newWindowButton.Click += (c, e) =>
            {
                // The popup is twice as wide and ten times as tall as the box; with Width 100 and
                // Height 20 it is 200 by 200, its right edge lines up with the box's right edge,
                // and it is vertically centred on the box's bottom edge.
                var width = Width * 2;
                var height = Height * 10;
                var x = PointToScreen(Point.Empty).X + Width - width;
                var y = PointToScreen(Point.Empty).Y + Height - height / 2;
                // Each edit in the popup calls textboxFormTextChanged, so this box follows the
                // popup text live rather than on close.
                TextBoxForm form = new TextBoxForm(new TextBoxForm.TextChanged(textboxFormTextChanged), this, new Point(x, y), new Size(width, height));
                form.Show();
            };

            toolTip = new ToolTip();
        }

        protected override void Dispose(bool disposing)
        {
            toolTip?.RemoveAll();
            toolTip?.Dispose();
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        void textboxFormTextChanged(MyRadTextBox textBox)
        {
            // Assigning Text runs OnTextChanged again, so popup text also gets emoji removal, the
            // brace border check and the button update.
            Text = textBox.Text;
        }
        private void moveNewWindowButton()
        {
            newWindowButton.Size = new Size(Height - 2, Height - 2);
            // Right-aligned 3 px from the edge and centred vertically; with Height 24 the button
            // is 22 by 22 with Top 1.
            newWindowButton.Left = Width - newWindowButton.Size.Width - 3;
            newWindowButton.Top = (Height - newWindowButton.Size.Height) / 2;
        }

        private void SSTextBox_MouseUp(object sender, MouseEventArgs e)
        {

            // Each mouse-up restarts the timer; if it ticks before the next click, the count
            // returns to 0, so a third click inside the window selects all.
            _timer.Stop();
            _clicks++;

            _timer.Interval = SystemInformation.DoubleClickTime;
            _timer.Start();
            _timer.Tick += (s, t) =>
            {
                _timer.Stop();

                _clicks = 0;
            };

            if (_clicks >= 3)
            {
                SelectAll();
            }
        }
        private void SSTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Text takes precedence over files when both formats are offered, and the dropped data
            // is appended to the end rather than inserted at the drop point.
            if (e.Data.GetDataPresent(DataFormats.Text) &&
                (e.AllowedEffect & DragDropEffects.Copy) != 0)
            {
                this.Text = this.Text + (string)e.Data.GetData(DataFormats.StringFormat);
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                (e.AllowedEffect & DragDropEffects.Copy) != 0)
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (files != null && files.Length > 0)
                {
                    // Several paths are joined with semicolons, so dropping two files appends
                    // "a;b".
                    this.Text = this.Text + string.Join(";", files);
                }
            }
        }

        private void SSTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is accepted only when the source allows it; otherwise the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.Text) &&
                (e.AllowedEffect & DragDropEffects.Copy) != 0)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                (e.AllowedEffect & DragDropEffects.Copy) != 0)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// With true, an empty box gets the watermark as real text in dark grey; with false, the
        /// text is cleared only if it equals the watermark exactly, and the colour held in color is
        /// restored.
        /// </summary>
        public void setWatermarkState(bool state)
        {
            if (string.IsNullOrEmpty(_watermark))
                return;

            if (state)
            {
                if (this.Text.Length == 0)
                {
                    this.Text = _watermark;
                    this.ForeColor = Color.DarkGray;
                }
            }
            else
            {
                if (this.Text == _watermark)
                {
                    this.Text = "";
                    this.ForeColor = color;
                }
            }
        }
        public string TextWithoutWatermark
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // Assigning the cleaned text below raises TextChanged again, and this flag makes that
            // nested call skip the emoji check.
            var currText = this.Text;
            // The caret position is captured now because the cleanup runs later, after this event
            // returns.
            var currPos = this.SelectionStart;

            if (!IsProcessing && StringCheckUtil.IsContainsEmoji(currText))
            {
                var newText = StringCheckUtil.RemoveEmojis(currText);
                if (currText != newText)
                {
                    IsProcessing = true;
                    // BeginInvoke defers replacing the text until the current TextChanged
                    // finishes; the caret goes after the cleaned prefix, so "ab😀c" with the caret
                    // at 4 becomes "abc" with the caret at 2.
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            var pre = currText.Substring(0, currPos);
                            this.Text = newText;
                            var newPre = StringCheckUtil.RemoveEmojis(pre);
                            SelectionStart = newPre.Length;
                            // The localized message appears at the control's origin for 2000 ms.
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

            if (this.Text.Contains("{{") || this.Text.Contains("}}"))
            {
                // Counts are of non-overlapping matches, so "{{a}}{{" gives 2 against 1 and turns
                // the border orange; any balanced or brace-free text returns it to _borderColor.
                int ope = Regex.Matches(this.Text, "{{").Count;
                int close = Regex.Matches(this.Text, "}}").Count;

                if (ope != close)
                {
                    ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = Color.Orange;
                }
                else
                {
                    ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = _borderColor;
                }
            }
            else
            {
                ((BorderPrimitive)TextBoxElement.GetChildAt(2)).ForeColor = _borderColor;
            }

            // Multiline boxes never show the button; single-line ones show it when the measured
            // text is wider than Width minus horizontal margins, or contains a line break.
            if (!Multiline)
            {
                var textSize = getTextSize();
                if (textSize.Width > (Width - (Margin.Left + Margin.Right))
                    || Text.Contains(Environment.NewLine))
                {
                    if (!showNewWindowButton)
                    {
                        // Right padding reserves room for the button and its 3 px gap so typed
                        // text does not run under it.
                        Padding += new Padding(0, top, newWindowButton.Width + 3, bottom);
                        top = 0;
                        bottom = 0;

                        moveNewWindowButton();
                        newWindowButton.Visible = true;
                        showNewWindowButton = true;
                    }
                }
                else if (showNewWindowButton)
                {
                    // Hiding removes only the right padding; the one-time top and bottom padding
                    // stays.
                    Padding -= new Padding(0, 0, newWindowButton.Width + 3, 0);
                    newWindowButton.Visible = false;
                    showNewWindowButton = false;
                }
            }
        }
        public Size getTextSize()
        {
            // Measures with TextRenderer and the current Font, ignoring the control's own padding
            // and borders.
            return TextRenderer.MeasureText(Text, Font);
        }

        private void SSTextBox_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the button sized and anchored to the right edge whenever the control is
            // resized.
            moveNewWindowButton();
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SSTextBox
            // 
            this.AllowDrop = true;
            this.SizeChanged += new System.EventHandler(this.SSTextBox_SizeChanged);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SSTextBox_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
