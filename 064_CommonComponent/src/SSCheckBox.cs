/*
 * A CheckBox that, when OptionButton is Radio, acts like a radio button drawn with the radio
 * renderer. Checking it unchecks every other SSCheckBox with the same GroupName found anywhere
 * below ParentControl. Clicking an already checked box does nothing, so the user cannot clear it.
 * The mouse overrides keep hover and pressed flags that OnPaint turns into a RadioButtonState. In
 * Check mode the overrides fall back to plain CheckBox behaviour apart from the flag updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CommonComponent
{
    public class SSCheckBox : CheckBox
    {
        /// <summary>
        /// Each alias shares the numeric value of Check or Radio, so the comparisons below treat
        /// None, Normal, none and check exactly as Check.
        /// </summary>
        public enum OptionButtonType
        {
            Check = 0,
            Radio,
            // Names the callers use: plain check box or radio.
            None = Check, Normal = Check, none = Check, check = Check,
            Exclusive = Radio, exclusive = Radio, radio = Radio
        }

        #region Properties

        /// <summary>
        /// Without a ParentControl no other box is unchecked; the search covers all nested children
        /// of this control but not the control itself.
        /// </summary>
        [Category("AdvancedRadioButton")]
        [Description("Gets or sets the Control that specifies which RadioButton controls are affected.")]
        public Control ParentControl { get; set; }

        [Category("AdvancedRadioButton")]
        [Description("Gets or sets the name that specifies which RadioButton controls are mutually exclusive.")]
        public string GroupName { get; set; }

        [Category("AdvancedRadioButton")]
        public OptionButtonType OptionButton { get; set; }

        #endregion


        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (OptionButton != OptionButtonType.Radio)
                return;

            // Cater for when this control has been checked.
            if (Checked)
            {
                dynamic parent = null;
                if (ParentControl != null)
                    parent = GetAll(ParentControl, typeof(SSCheckBox));


                if (parent != null)
                {
                    // Unchecking another box re-enters its OnCheckedChanged, which returns early
                    // because that box is no longer Checked. GroupName is compared by string
                    // equality, so boxes with a null group name form one group.
                    foreach (Control control in parent)
                    {
                        // Ignore ourself - it has already been checked - but 
                        // uncheck all other Radio Buttons that are in this group.
                        if ((control != this) && (control as SSCheckBox).GroupName == GroupName)
                            (control as SSCheckBox).Checked = false;
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // The base OnClick is what toggles Checked when AutoCheck is on; skipping it for an
            // already checked radio keeps the box checked, as a radio click does.
            if (OptionButton == OptionButtonType.Radio)
            {
                if (!Checked)
                    base.OnClick(e);
            }
            else
                base.OnClick(e);
        }

        bool mouseHoverState;
        protected override void OnMouseEnter(EventArgs e)
        {
            mouseHoverState = true;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            mouseHoverState = false;
            base.OnMouseLeave(e);
        }

        bool mouseDownState;


        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseDownState = true;
            Invalidate();
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDownState = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (OptionButton != OptionButtonType.Radio)
            {
                base.OnPaint(pevent);
                return;
            }

            CheckBoxRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);
            RadioButtonState state;
            // Disabled wins over everything, then pressed, then hover, then normal; each is paired
            // with its checked or unchecked variant.
            if (Enabled)
            {
                if (mouseDownState)
                    state = Checked ? RadioButtonState.CheckedPressed : RadioButtonState.UncheckedPressed;
                else if (mouseHoverState)
                    state = Checked ? RadioButtonState.CheckedHot : RadioButtonState.UncheckedHot;
                else
                    state = Checked ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal;
            }
            else
            {
                state = Checked ? RadioButtonState.CheckedDisabled : RadioButtonState.UncheckedDisabled;
            }

            Size glyphSize = RadioButtonRenderer.GetGlyphSize(pevent.Graphics, state);

            // Glyph placement uses the client rectangle, so a partial repaint places it by the
            // control size rather than the region size.
            if (CheckAlign == System.Drawing.ContentAlignment.MiddleCenter)
            {
                if (String.IsNullOrEmpty(Text))
                {
                    // Example: a 100 by 20 client area and a 13 by 13 glyph give (50 - 6, 10 - 6)
                    // = (44, 4), using integer division.
                    RadioButtonRenderer.DrawRadioButton(pevent.Graphics, new Point(ClientRectangle.Width / 2 - glyphSize.Width / 2, ClientRectangle.Height / 2 - glyphSize.Height / 2), state);
                }
                else
                {

                    RadioButtonRenderer.DrawRadioButton(pevent.Graphics, new Point(ClientRectangle.Width / 2 - glyphSize.Width / 2, ClientRectangle.Height / 2 - glyphSize.Height / 2), ClientRectangle, Text, this.Font, Focused, state);
                }
            }
            else
            {
                // Any CheckAlign other than MiddleCenter is laid out with the glyph at the left
                // edge. Example: width 100 and glyph width 13 give text bounds starting at x = 13
                // with width 87, and the glyph at x = 0 centred vertically.
                Rectangle bounds = ClientRectangle;
                // Calculate correct bounds for text - the rest is space for glyph.
                bounds.Width -= glyphSize.Width;
                bounds.Location = new Point(bounds.Left + glyphSize.Width, bounds.Top);

                RadioButtonRenderer.DrawRadioButton(pevent.Graphics, new Point(0, bounds.Height / 2 - glyphSize.Height / 2), bounds, Text, this.Font, Focused, state);
            }
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="type">The type.</param>
        /// <returns>IEnumerable{Control}.</returns>
        private IEnumerable<Control> GetAll(Control control, System.Type type)
        {
            // Recurses into each child first, then appends the direct children, and keeps only
            // controls whose exact runtime type equals type, so subclasses are not matched. The
            // query is deferred and rebuilt each time it is enumerated.
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }


        private System.ComponentModel.IContainer components = null;

        #region 윈도우 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the components container when disposing from code, then lets the base release
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }         
            base.Dispose(disposing);
        }


        #endregion

    }
}
