/*
 * A PictureBox whose Image setter also calls one stored callback once the new image is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScenarioEditorControls
{
    public class ImageChagneEventPictureBox : PictureBox
    {
        public delegate void ImageChanged(object sender, EventArgs e);
        public ImageChanged OnImageChange;
        /// <summary>
        /// Because new hides the base property, the callback runs only when set through this type;
        /// a PictureBox reference skips it.
        /// </summary>
        public new Image Image
        {
            get
            {
            return base.Image;
            }
            set
            {
                base.Image = value;
            
                if (OnImageChange != null)
                {
                    OnImageChange(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Overwrites any earlier callback, since the field holds only one.
        /// </summary>
        public void setOnImageChageCallback(ImageChanged onImageChagneCallback)
        {
            OnImageChange = onImageChagneCallback;
        }
    }
}
