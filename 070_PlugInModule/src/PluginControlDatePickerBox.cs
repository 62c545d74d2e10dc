/*
 * A form row for entering one or more dates as yyyy-MM-dd, with a label, an optional use-option
 * check box, a hidden-by-default plus button and a help button. The constructor keeps a JSON
 * default and fills the pickers from it. The plus button and setValue stack extra pickers inside
 * pnl_Text and grow the control's height. getValue joins the picker texts with "|*|*|" and
 * setValue splits on that separator, so the two round-trip. Hiding the row itself clears the
 * check, drops the extra pickers and reapplies the stored default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlugInModule
{
    public partial class PluginControlDatePickerBox : UserControl
    {
        public enum ArgumentType { parameter, option };

        /// <summary>
        /// Only the option mode shows the check box panel, whose VisibleChanged handler then ties
        /// the text and label panels' enabled state to the check box.
        /// </summary>
        ArgumentType _argumentType = ArgumentType.parameter;
        [Category("ArgumentType")]
        public ArgumentType argumentType
        {
            get
            {
                return _argumentType;
            }
            set
            {
                _argumentType = value;

                if (value == ArgumentType.option)
                {
                    pnl_UseOption.Visible = true;
                }
                else
                {
                    pnl_UseOption.Visible = false;
                }
            }
        }

        /// <summary>
        /// Toggles only the plus button's panel; pickers already added stay in place when this is
        /// turned off.
        /// </summary>
        private bool _isMultiText = false;
        public bool isMultivalue
        {
            get { return _isMultiText; }

            set
            {
                _isMultiText = value;
                pnl_Plus.Visible = value;
            }
        }

        private String regexValidationString = "";
        private String helpString = "";

        /// <summary>
        /// How long the help button's tooltip stays up: 10000 ms, so 10 seconds.
        /// </summary>
        private int helpDisplayMilliseconds = 10000;

        private Object _defaultValue;
        /// <summary>
        /// InitializeComponent must run before setDefaultValue, which writes dpb_Value and may add
        /// pickers; the default is kept so a hidden row can be reset to it.
        /// </summary>
        public PluginControlDatePickerBox(Object defaultValue)
        {
            InitializeComponent();
            _defaultValue = defaultValue;
            setDefaultValue(defaultValue);
        }

        /// <summary>
        /// A null default leaves the picker at its designer value, and only exact JArray or JValue
        /// types are handled. For an array, each non-null element yields one picker: the first goes
        /// to dpb_Value and later ones are added. An unparsable element still takes a picker set to
        /// the current time, so ["2020-01-02","x"] gives dpb_Value 2020-01-02 plus one extra picker
        /// at now.
        /// </summary>
        private void setDefaultValue(Object defaultValue)
        {
            if (defaultValue == null)
            {
                return;
            }
            

            if (defaultValue.GetType() == typeof(JArray))
            {
                JArray array = (JArray)defaultValue;
                if (array != null)
                {
                    bool isFirst = true;
                    // Elements must be JValue; the foreach cast throws on a nested array or
                    // object.
                    foreach (JValue jValue in array)
                    {
                        if (jValue != null)
                        {
                            DateTime dateTime = DateTime.Now;
                            if (DateTime.TryParse(jValue.ToString(), out dateTime))
                            {
                                if (isFirst)
                                {
                                    dpb_Value.Value = dateTime;
                                }
                                else
                                {
                                    addDateTimePickerBox(dateTime);
                                }
                            }
                            else
                            {
                                if (isFirst)
                                {
                                    dpb_Value.Value = DateTime.Now;
                                }
                                else
                                {
                                    addDateTimePickerBox(DateTime.Now);
                                }

                            }

                            // Cleared only after a non-null element, so leading nulls do not use
                            // up the dpb_Value slot.
                            isFirst = false;
                        }
                    }
                }
            }
            else if (defaultValue.GetType() == typeof(JValue))
            {
                JValue jValue = (JValue)defaultValue;

                DateTime dateTime = DateTime.Now;
                if (DateTime.TryParse(jValue.ToString(), out dateTime))
                {
                    dpb_Value.Value = dateTime;
                }
                else
                {
                    dpb_Value.Value = DateTime.Now;
                }
            }
        }

        private bool _isExclusiveType;
        public bool isExclusiveType
        {
            get
            {
                return _isExclusiveType;
            }

            set
            {
                _isExclusiveType = value;
            }
        }

        /// <summary>
        /// Switches the check box to radio mode with the given group name and parent; the grouping
        /// itself is done by SSCheckBox.
        /// </summary>
        public void setExclusiveGroup(string groupName, Control parentControl)
        {
            chk_UseOption.GroupName = groupName;
            chk_UseOption.ParentControl = parentControl;
            chk_UseOption.OptionButton = CommonComponent.SSCheckBox.OptionButtonType.radio;
        }

        /// <summary>
        /// Builds a new ToolTip on each click, with delays zeroed, shown over btn_Help for
        /// helpDisplayMilliseconds.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            ToolTip tt = new ToolTip();
            tt.InitialDelay = 0;
            tt.AutomaticDelay = 0;
            tt.AutoPopDelay = 0;
            tt.ReshowDelay = 0;

            tt.Show(helpString, btn_Help, helpDisplayMilliseconds);
        }

        public void setName(String name)
        {
            lbl_Name.Text = name;
        }

        /// <summary>
        /// The text is always stored for the help button, but only non-blank help also puts a
        /// long-lived hover tooltip on the label. This method does not show pnl_Help.
        /// </summary>
        public void setHelpStrging(String help)
        {
            helpString = help;

            if (helpString != null && !String.IsNullOrEmpty(helpString.Trim()))
            {
                ToolTip tt = new ToolTip();
                tt.InitialDelay = 0;
                tt.AutoPopDelay = 100000;
                tt.SetToolTip(lbl_Name, helpString);
            }
        }

        public delegate void UseOptionCheckboxClicked(String optionName, bool isChecked);
        public event UseOptionCheckboxClicked useOptionCheckboxClicked;

        /// <summary>
        /// A hidden check box panel means parameter mode, so the text and label panels are enabled
        /// regardless of the check state.
        /// </summary>
        private void pnl_UseOption_VisibleChanged(object sender, EventArgs e)
        {
            if (pnl_UseOption.Visible)
            {
                if (chk_UseOption.Checked)
                {
                    pnl_Text.Enabled = true;
                    pnl_Label.Enabled = true;
                }
                else
                {
                    pnl_Text.Enabled = false;
                    pnl_Label.Enabled = false;
                }
            }
            else
            {
                pnl_Text.Enabled = true;
                pnl_Label.Enabled = true;
            }
        }

        /// <summary>
        /// The label text is passed as the option name, so listeners tell rows apart by what
        /// setName gave them.
        /// </summary>
        private void chk_UseOption_CheckedChanged(object sender, EventArgs e)
        {
            pnl_Text.Enabled = chk_UseOption.Checked;
            pnl_Label.Enabled = chk_UseOption.Checked;

            if (useOptionCheckboxClicked != null)
            {
                useOptionCheckboxClicked(lbl_Name.Text, chk_UseOption.Checked);
            }
        }

        public bool isUseOption()
        {
            return chk_UseOption.Checked;
        }

        private void btn_Plus_Click(object sender, EventArgs e)
        {
            
            addDateTimePickerBox(DateTime.Now);
        }

        /// <summary>
        /// The first control in pnl_Text sets the row height, and the control's height becomes that
        /// height times the picker count plus top padding twice. For example, with height 21 and
        /// padding 2, a second picker gives 21*2+4 = 46. New pickers dock to the bottom, below the
        /// fill-docked dpb_Value.
        /// </summary>
        private DateTimePicker addDateTimePickerBox(DateTime defaultValue)
        {
            int configureHeight = pnl_Text.Controls[0].Height;
            int configurePadding = pnl_Text.Padding.Top;
            DateTimePicker dpb = new DateTimePicker();
            dpb.Dock = DockStyle.Bottom;
            dpb.Value = defaultValue;
            dpb.CustomFormat = "yyyy-MM-dd";
            dpb.Format = DateTimePickerFormat.Custom;
            

            pnl_Text.Controls.Add(dpb);

            int cntControl = pnl_Text.Controls.Count;

            this.Height = (configureHeight * cntControl) + (configurePadding * 2);

            return dpb;
        }

        /// <summary>
        /// Each control in pnl_Text is cast to DateTimePicker, read in collection order with
        /// dpb_Value first. Two pickers give "2020-01-02|*|*|2020-03-04", and empty texts are
        /// skipped along with their separator.
        /// </summary>
        public string getValue()
        {
            string returnValue = "";

            bool isFirst = true;
            foreach (DateTimePicker dpb in pnl_Text.Controls)
            {
                if (!String.IsNullOrEmpty(dpb.Text))
                {
                    if (isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        returnValue += "|*|*|";
                    }

                    returnValue += dpb.Text;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Extra pickers are removed first so repeated calls don't pile up. An unparsable first
        /// segment leaves dpb_Value as it was. Unparsable later segments are dropped, not filled
        /// with now, so "" or "x" changes nothing.
        /// </summary>
        public void setValue(String value)
        {
            if (value == null)
            {
                return;
            }
                
            removeExtraPickers();

            String[] arrayValue = value.Split(new String[] { "|*|*|" }, StringSplitOptions.None);
            bool isFirst = true;
            foreach (String aValue in arrayValue)
            {
                if (isFirst)
                {
                    isFirst = false;

                    DateTime dateTimeValue;
                    if(DateTime.TryParse(aValue, out dateTimeValue))
                    {
                        dpb_Value.Value = dateTimeValue;
                    }
                }
                else
                {
                    DateTime dateTimeValue;
                    if (DateTime.TryParse(aValue, out dateTimeValue))
                    {
                        addDateTimePickerBox(dateTimeValue);
                    }
                    
                }
            }
        }

        private void PluginControlDatePickerBox_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding the row itself resets it; a hidden parent (another tab shown) keeps it.
            if (!this.Visible && (this.Parent == null || this.Parent.Visible))
            {
                // Unchecking runs chk_UseOption_CheckedChanged when the state changes, which
                // disables the panels and raises useOptionCheckboxClicked.
                chk_UseOption.Checked = false;

                // Runs before the default is reapplied so the default's extra pickers are not
                // added on top of old ones.
                removeExtraPickers();

                setDefaultValue(_defaultValue);

                pnl_Help.Visible = false;
            }
        }

        /// <summary>
        /// Shrinks the row back to dpb_Value alone, removing the pickers a default or a value added.
        /// </summary>
        private void removeExtraPickers()
        {
            // Shrinks to one picker plus padding only when extras exist, for example 21 + 2*2 =
            // 25.
            if(pnl_Text.Controls.Count > 1)
            {
                int configureHeight = pnl_Text.Controls[0].Height;
                int configurePadding = pnl_Text.Padding.Top;

                this.Height = configureHeight + (configurePadding * 2);
            }

            // Collected first and removed afterwards, because removing inside the foreach would
            // change pnl_Text.Controls while it is being enumerated.
            List<Control> deleteControls = new List<Control>();
            foreach (Control control in pnl_Text.Controls)
            {
                if(control != dpb_Value)
                {
                    deleteControls.Add(control);
                }
            }

            foreach(Control control in deleteControls)
            {
                pnl_Text.Controls.Remove(control);
            }
        }
    }
}
