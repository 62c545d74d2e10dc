/*
 * A user control that shows two clear-cache options as checkboxes and exposes them as boolean
 * properties. The constructor builds the designer controls, resets both boxes to unchecked, sets a
 * 9-point font, applies the form-level SsSkin style, and then walks the control tree to style each
 * child by its type.
 */
using System;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ClearCacheActionControl
{
    public partial class ClearCacheForm : UserControl
    {
        /// <summary>
        /// Each property reads and writes its checkbox directly, so the checkbox holds the only
        /// copy of the option and there is no field to keep in sync.
        /// </summary>
        public bool IsClearInternetTemp { get { return check_ClearInternetTemp.Checked; } set { check_ClearInternetTemp.Checked = value; } }
        public bool IsClearCookie { get { return check_ClearCookie.Checked; } set { check_ClearCookie.Checked = value; } }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClearCacheForm()
        {            
            // Must run before InitializeControl, because the checkbox fields are null until they
            // are created here.
            InitializeComponent();

            //control 초기화
            InitializeControl();

            //----- style -----            
            this.Font = new Font(this.Font.FontFamily, 9f);
            SsSkin.setStyle(this, null);
            this.initStyleControl(this);
        }

        /// <summary>
        /// Public so a caller can clear both options again after the form has been built.
        /// </summary>
        public void InitializeControl()
        {
            check_ClearInternetTemp.Checked = false;
            check_ClearCookie.Checked = false;
        }

        #region ##### Etc #####

        /// <summary>
        /// initializ styles of control 
        /// </summary>
        /// <param name="control"></param>
        private void initStyleControl(Control control)
        {
            // The foreach casts every child to RadControl, so each control in the tree it visits
            // is expected to be a Telerik control.
            foreach (RadControl control2 in control.Controls)
            {
                // Writes the full type name and the name of each visited control to the console.
                Console.WriteLine("{0} -  {1}", control2.GetType().FullName, control2.Name);

                // The branches are tested in order and the first matching type wins. In this form,
                // group_ClearCache takes the group-box branch and its two checkboxes take the
                // checkbox branch.
                if (control2 is RadTextBox)
                {
                    (control2 as RadTextBox).Font = SsSkin.getFont(SsSkin.FontType.TitleLabel2);
                    (control2 as RadTextBox).BackColor = SsSkin.textBoxBackColor;
                    (control2 as RadTextBox).ForeColor = SsSkin.textBoxFontColor;
                    (control2 as RadTextBox).EnabledChanged += new EventHandler(textBox_EnabledChanged);
                }
                else if (control2 is RadLabel)
                {
                    // A label named lbl_AccountState keeps its existing look, and lbl_OCRResult
                    // gets only the color and not the font.
                    if (((Control)control2).Name == "lbl_AccountState") continue;
                    else if (((Control)control2).Name == "lbl_OCRResult")
                    {
                        ((Control)control2).ForeColor = SsSkin.labelFontColor;
                    }
                    else
                    {
                        ((Control)control2).ForeColor = SsSkin.labelFontColor;
                        ((Control)control2).Font = SsSkin.getFont(SsSkin.FontType.TitleLabel);
                    }
                }
                else if (control2 is RadCheckBox)
                {
                    ((Control)control2).ForeColor = SsSkin.labelFontColor;
                    ((Control)control2).Font = new Font(FontFamily.GenericSansSerif, 9f);
                }
                else if (control2 is RadPanel)
                {
                    // Panels with these names get the list background and are not descended into,
                    // so their children keep their current style.
                    if (((Control)control2).Name == "pnl_IconList"
                        || ((Control)control2).Name == "pnl_TypeKeys"
                        || ((Control)control2).Name == "pnl_SendEmail"
                        || ((Control)control2).Name == "pnl_EventClearCache"
                        )
                    {
                        ((Control)control2).BackColor = SsSkin.listBoxBackColor;
                        continue;
                    }
                    else
                    {
                        ((Control)control2).BackColor = SsSkin.panelBackColor;
                        // Recurses so that controls nested inside ordinary panels are styled too.
                        initStyleControl((Control)control2);
                    }

                }
                else if (control2 is RadGroupBox)
                {
                    ((Control)control2).Font = new Font(FontFamily.GenericSansSerif, 9f);
                    // Recursion is the only way the checkboxes are reached, because they are
                    // children of the group box and not of the form.
                    initStyleControl((Control)control2);
                }
                else if (control2 is RadButton)
                {
                    (control2 as RadButton).Font = SsSkin.getFont(SsSkin.FontType.Button);
                    (control2 as RadButton).BackColor = SsSkin.buttonBackColor;
                    (control2 as RadButton).ForeColor = SsSkin.buttonFontColor;
                }
            }
        }

        /// <summary>
        /// method about textBox's EnabledChanged
        /// textBox의 Enabled가 바뀔 때 BackColor 변경하기 위하여 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void textBox_EnabledChanged(object sender, EventArgs e)
        {
            (sender as RadTextBox).BackColor = (sender as RadTextBox).Enabled ? SsSkin.textBoxBackColor : SsSkin.panelBackColor;
        }
        #endregion
    }
}
