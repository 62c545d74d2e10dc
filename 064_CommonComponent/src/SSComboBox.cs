/*
 * A ComboBox that draws a coloured one-pixel border over its window after the base has handled the
 * message whose id is WM_NCPAINT, and it suppresses the mouse wheel. BorderColor and the
 * invalidate flag both change _borderColor and force a frame redraw through the native
 * RedrawWindow call. The invalidate flag switches the border to red as an alert and restores the
 * saved colour when cleared, which gaining focus or a click does. An empty colour draws no border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSComboBox : ComboBox
    {
        private const int WM_NCPAINT = 0x0F;
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_IUPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;
        /// <summary>
        /// Colour to return to when the red alert is cleared. The BorderColor setter also writes
        /// it, so it follows the last colour the caller chose.
        /// </summary>
        private Color defBorderColor = Color.Empty;
        private Color _borderColor = Color.Empty;

        public SSComboBox()
        {
            MouseWheel += new MouseEventHandler(SSComboBox_MouseWheel);
        }

        [System.ComponentModel.Category("BorderColor")]
        [System.ComponentModel.Description("BorderColor value")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                defBorderColor = value;
                net.beltero.bsl.win32.classes.WinApis.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_IUPDATENOW | RDW_FRAME);
            }
        }

        public bool invalidate
        {
            // True whenever the border is red, including when red was set through BorderColor.
            get { return this._borderColor == Color.Red; }
            set
            {
                // 값이 true인데 기존 값이 red가 아닌 경우만 따로 기본 값을 색상을 저장한다.
                if (value)
                {
                    // Example: after BorderColor = Blue, setting invalidate = true saves Blue and
                    // shows red, and setting invalidate = false shows Blue again. If BorderColor
                    // itself was set to Red, clearing the flag leaves the border red.
                    if (_borderColor != Color.Red)
                    {                       
                        defBorderColor = _borderColor;                       
                    }

                    _borderColor = Color.Red;                   
                }
                else
                {
                    // 빨간색 표시 중이면 이전 borderColor값(없으면 Empty)으로 되돌린다.
                    if (_borderColor == Color.Red)
                        _borderColor = defBorderColor;
                }

                net.beltero.bsl.win32.classes.WinApis.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_IUPDATENOW | RDW_FRAME);
            }
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            this.invalidate = false;
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            this.invalidate = false;
        }

        /// <summary>
        /// Marking the wheel event handled keeps the base from applying its default wheel handling
        /// while the pointer is over the box.
        /// </summary>
        private void SSComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Mono raises a plain MouseEventArgs for the wheel.
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCPAINT)
            {
                if (this._borderColor != Color.Empty)
                {
                    // Draws on the window DC, whose origin is the outer top-left corner, so the
                    // rectangle from (0, 0) to (Width - 1, Height - 1) traces the outermost ring
                    // of pixels. The DC is released after the Graphics has been disposed.
                    var intPtr = net.beltero.bsl.win32.classes.WinApis.GetWindowDC(Handle);
                    using (var gfx = System.Drawing.Graphics.FromHdc(intPtr))
                        using (var pen = new System.Drawing.Pen(BorderColor))
                            gfx.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    net.beltero.bsl.win32.classes.WinApis.ReleaseDC(Handle, intPtr);
                }
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            // A resize redraws the frame so the border follows the new size.
            net.beltero.bsl.win32.classes.WinApis.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, RDW_INVALIDATE | RDW_IUPDATENOW | RDW_FRAME);
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();          
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AllowDrop = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
