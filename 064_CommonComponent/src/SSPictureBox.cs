/*
 * A PictureBox that raises ImageChanged on every assignment to Image, even of the same image.
 * Assignments through a plain PictureBox reference raise nothing.
 */
using System;
using System.Windows.Forms;

namespace CommonComponent
{
    public class SSPictureBox : PictureBox
    {
        public new System.Drawing.Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                if (ImageChanged != null) { ImageChanged(this, new EventArgs()); }
            }
        }

        public event EventHandler ImageChanged;
    }
}
