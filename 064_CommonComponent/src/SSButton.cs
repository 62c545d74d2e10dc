/*
 * A Button that swaps its BackgroundImage among three images as the mouse enters, presses,
 * releases and leaves, and can draw a small red dot as an alert mark. The image properties only
 * store images, except Normal, which also shows its image at once. The mouse overrides then copy
 * the stored image into BackgroundImage, and skip any that is null so the current image stays.
 * Callers set the invalidate flag to show the dot, and gaining focus or a click clears it again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSButton : Button
    {
        private Image _normal;
        private Image _over;
        private Image _down;
        private bool _invalidate;

        [System.ComponentModel.Category("BackgoundImage")]
        public Image Normal { get { return _normal; } set { _normal = value; this.BackgroundImage = value; } }
        [System.ComponentModel.Category("BackgoundImage")]
        public Image Over { get { return _over; } set { _over = value; } }
        [System.ComponentModel.Category("BackgoundImage")]
        public Image Down { get { return _down; } set { _down = value; } }
        /// <summary>
        /// Setting the flag calls Invalidate, so OnPaint redraws with or without the dot right
        /// away.
        /// </summary>
        public bool invalidate { get { return _invalidate; } set { _invalidate = value; Invalidate(); } }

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

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);


            if (_invalidate)
            {
                pevent.Graphics.FillEllipse(Brushes.Red, getTopRIght());
            }
        }

        /// <summary>
        /// Gives a 9 by 9 square at (2, 2) in client coordinates, the top-left corner, which
        /// FillEllipse turns into a circle.
        /// </summary>
        private Rectangle getTopRIght()
        {
            int margin = 2;
            int alarmSize = 9;

            return new Rectangle(margin, margin, alarmSize, alarmSize);
        }

       
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_normal != null) { this.BackgroundImage = _normal; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (_down != null) { this.BackgroundImage = _down; }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (_over != null) { this.BackgroundImage = _over; }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            if (_over != null) { this.BackgroundImage = _over; }
        }
    }
}
