/*
 * An image-based check box: a picture box shows CheckedImage or unCheckedImage according to
 * Checked, and a text label sits Gap pixels to its right. A mouse release on the control or on
 * either child control toggles Checked, which swaps the image. Any size change of the control, the
 * image or the label re-runs arrangeControl to re-center the parts vertically.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeldeTix {
    public partial class UserCheckBox : UserControl {

        bool checkedField = false;
        int gapField = 0;
        Image checkedImageField;
        Image unCheckedImageField;


        public UserCheckBox() {
            InitializeComponent();


            // The children subscribe too, because clicks on the image or the label go to those
            // controls rather than to this one.
            foreach(Control control in this.Controls) {
                control.MouseUp += UserCheckBox_MouseUp;
            }

        }


        /// <summary>
        /// The setter reapplies the image even when the value does not change.
        /// </summary>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;

                setCheckState(value);


            }
        }

        /// <summary>
        /// Assigning either image does not refresh the displayed picture; the new image shows on
        /// the next Checked assignment or on Load.
        /// </summary>
        public Image CheckedImage {
            get {
                return this.checkedImageField;
            }
            set {
                this.checkedImageField = value;
            }
        }


        public Image unCheckedImage {
            get {
                return this.unCheckedImageField;
            }
            set {
                this.unCheckedImageField = value;
            }
        }


        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text {
            get {
                return lbl_CheckBoxText.Text;
            }
            set {
                lbl_CheckBoxText.Text = value;
            }
        }

        /// <summary>
        /// Horizontal pixels between the image and the label; setting it re-arranges the control
        /// immediately.
        /// </summary>
        public int Gap {
            get {
                return this.gapField;
            }
            set {
                gapField = value;
                arrangeControl();
            }
        }



       


        #region 리사이즈
        private void UserCheckBox_SizeChanged(object sender, EventArgs e) {
            this.arrangeControl();
        }

        private void pbox_Check_SizeChanged(object sender, EventArgs e) {
            this.arrangeControl();
        }

        private void lbl_CheckBoxText_SizeChanged(object sender, EventArgs e) {
            this.arrangeControl();
        }


        /// <summary>
        /// If the image is shorter than the label, the image is pinned to the top left and only the
        /// label is centered; otherwise both are centered. Example: Height 22, a 21x22 image, a
        /// 12-pixel label and a Gap of 5 put the image at (0, 0) and the label at (26, 5).
        /// </summary>
        private void arrangeControl() {

            if(pbox_Check.Height < lbl_CheckBoxText.Height) {
                pbox_Check.Top = 0;
                pbox_Check.Left = 0;
                int x = pbox_Check.Width + gapField;
                int y = this.Height / 2 - lbl_CheckBoxText.Height / 2;
                lbl_CheckBoxText.Location = new Point(x, y);
            } else {
                int x = 0;
                int y = this.Height / 2 - pbox_Check.Height / 2;
                pbox_Check.Location = new Point(x, y);
                x = pbox_Check.Width + gapField;
                y = this.Height / 2 - lbl_CheckBoxText.Height / 2;
                lbl_CheckBoxText.Location = new Point(x, y);
            }


        }


        #endregion



        private void setCheckState(bool checkState) {
            if(checkState) {
                this.pbox_Check.Image = this.CheckedImage;
            } else {
                this.pbox_Check.Image = this.unCheckedImage;
            }
        }

        /// <summary>
        /// The state is reapplied here because the images are usually assigned after construction.
        /// </summary>
        private void UserCheckBox_Load(object sender, EventArgs e) {
            setCheckState(this.Checked);
            arrangeControl();
        }


        /// <summary>
        /// Any mouse button toggles the state.
        /// </summary>
        private void UserCheckBox_MouseUp(object sender, MouseEventArgs e) {
            this.Checked = !this.Checked;
        }
    }
}
