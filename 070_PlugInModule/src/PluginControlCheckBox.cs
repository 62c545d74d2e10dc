/*
 * A settings row for one boolean plugin argument. It holds a label, checkBox1 with the value, an
 * optional use-option switch and a help button. The constructor loads a JSON default through
 * setDefaultValue, and argumentType decides whether the switch is shown. The switch's panel and
 * tick handlers enable or disable the label and the value together. Ticking or clearing the switch
 * raises useOptionCheckboxClicked with the label text, so setName should run before anyone relies
 * on that name. Hiding the row resets the switch, any added controls and the value to the stored
 * default.
 */
using CommonComponent;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlugInModule
{
    public partial class PluginControlCheckBox : UserControl
    {

        public enum ArgumentType
        {
            parameter ,
            option ,
        }

        private ArgumentType _argumentType;
        /// <summary>
        /// Handlers receive the label text set by setName and the switch's new tick state.
        /// </summary>
        public delegate void UseOptionCheckboxClicked(string optionName, Boolean isChecked);
        public event UseOptionCheckboxClicked useOptionCheckboxClicked;

        [Category("ArgumentType")]
        public ArgumentType argumentType
        {
            get { return this._argumentType; }
            // Setting option shows pnl_UseOption so the row can be switched on and off; parameter
            // hides it.
            set
            {
                this._argumentType = value;
                if (value == ArgumentType.option)
                {
                    this.pnl_UseOption.Visible = true;
                }
                else
                {
                    this.pnl_UseOption.Visible = false;
                }
            }
        }
        /// <summary>
        /// Kept so the hide reset can reload the same default later.
        /// </summary>
        private object _defaultValue;
        public PluginControlCheckBox(object defaultValue)
        {
            InitializeComponent();
            this._defaultValue = defaultValue;
            this.setDefaultValue(defaultValue);
        }
        /// <summary>
        /// Only null, JArray and JValue are handled; null unchecks. A JValue is read through its
        /// ToString with Boolean.TryParse, so true or "false" parse, while 1 or "yes" leave Checked
        /// as it was. The type test is exact, so any other token kind changes nothing.
        /// </summary>
        private void setDefaultValue(object defaultValue)
        {
            if (defaultValue == null)
            {
                this.checkBox1.Checked = false;
                return;
            }
            if (defaultValue.GetType() == typeof(JArray))
            {
                JArray jarray = (JArray)defaultValue;
                if (jarray != null)
                {
                    Boolean isFirst = true;
                    // Only the first item that parses sets the box and later ones are ignored, so
                    // ["x", false, true] leaves it unchecked.
                    foreach (JToken token in jarray)
                    {
                        if (token is JValue)
                        {
                            Boolean value = false;
                            if (Boolean.TryParse(((JValue)token).ToString(), out value))
                            {
                                if (isFirst)
                                {
                                    this.checkBox1.Checked = value;
                                    isFirst = false;
                                }
                            }
                        }
                    }
                }
            }
            else if (defaultValue.GetType() == typeof(JValue))
            {
                Boolean value;
                if (Boolean.TryParse(((JValue)defaultValue).ToString(), out value))
                {
                    this.checkBox1.Checked = value;
                }
            }
        }

        private bool _isExclusiveType;
        /// <summary>
        /// Only stored; setting it changes no control, unlike setExclusiveGroup.
        /// </summary>
        public bool isExclusiveType
        {
            get { return this._isExclusiveType; }
            set
            {
                this._isExclusiveType = value;
            }
        }
        /// <summary>
        /// Puts the use-option switch into the named group under parentControl in Exclusive mode;
        /// how the group then acts is up to SSCheckBox.
        /// </summary>
        public void setExclusiveGroup(string groupName, Control parentControl)
        {
            this.chk_UseOption.GroupName = groupName;
            this.chk_UseOption.ParentControl = parentControl;
            this.chk_UseOption.OptionButton = CommonComponent.SSCheckBox.OptionButtonType.Exclusive;
        }

        private string helpString = "";
        /// <summary>
        /// How long the help button's tooltip stays up: 10 000 ms.
        /// </summary>
        private int helpDisplayMilliseconds = 10 * 1000;
        /// <summary>
        /// Each click builds a fresh ToolTip and shows helpString beside btn_Help for
        /// helpDisplayMilliseconds.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            ToolTip tp = new ToolTip();
            tp.InitialDelay = 0;
            tp.AutomaticDelay = 0;
            tp.AutoPopDelay = 0;
            tp.ReshowDelay = 0;
            tp.Show(this.helpString, this.btn_Help, helpDisplayMilliseconds);
        }
        public void setName(string name)
        {
            this.lbl_Name.Text = name;
        }
        /// <summary>
        /// Stores the text for the help button. Only when it is neither null nor blank is it also
        /// attached to the label as a hover tooltip that stays up for up to 100 000 ms.
        /// </summary>
        public void setHelpStrging(string help)
        {
            this.helpString = help;
            if (this.helpString != null && !String.IsNullOrEmpty(this.helpString.Trim()))
            {
                ToolTip toolTip1 = new ToolTip();
                toolTip1.InitialDelay = 0;
                toolTip1.AutoPopDelay = 100000;
                toolTip1.SetToolTip(this.lbl_Name, this.helpString);
            }
        }

        /// <summary>
        /// While the switch is shown, the label and value are usable only if it is ticked. Once the
        /// switch is hidden they are enabled, so a plain parameter stays editable.
        /// </summary>
        private void pnl_UseOption_VisibleChanged(object sender, EventArgs e)
        {
            if (this.pnl_UseOption.Visible)
            {
                if (this.chk_UseOption.Checked)
                {
                    this.pnl_Text.Enabled = true;
                    this.pnl_Label.Enabled = true;
                }
                else
                {
                    this.pnl_Text.Enabled = false;
                    this.pnl_Label.Enabled = false;
                }
            }
            else
            {
                this.pnl_Text.Enabled = true;
                this.pnl_Label.Enabled = true;
            }
        }

        /// <summary>
        /// The label and value follow the tick, then subscribers get the label text and the new
        /// state. This runs for user clicks and for code that changes Checked.
        /// </summary>
        private void chk_UseOption_CheckedChanged(object sender, EventArgs e)
        {
            this.pnl_Text.Enabled = this.chk_UseOption.Checked;
            this.pnl_Label.Enabled = this.chk_UseOption.Checked;
            if (this.useOptionCheckboxClicked != null)
            {
                this.useOptionCheckboxClicked(this.lbl_Name.Text, this.chk_UseOption.Checked);
            }
        }
        private void PluginControlCheckBox_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the row itself resets it; a hidden parent (another tab shown) keeps it. It
            // clears the switch, firing useOptionCheckboxClicked if it was ticked. It then keeps
            // only checkBox1 in pnl_Text, restores the default and hides help.
            if(this.Visible == false && (this.Parent == null || this.Parent.Visible))
            {
                this.chk_UseOption.Checked = false;
                // Controls are collected first so that removing them does not disturb the loop
                // over pnl_Text.Controls.
                List<Control> removeList = new List<Control>();
                foreach (Control control in this.pnl_Text.Controls)
                {
                    if (control != this.checkBox1)
                    {
                        removeList.Add(control);
                    }
                }
                foreach (Control control in removeList)
                {
                    this.pnl_Text.Controls.Remove(control);
                }
                this.setDefaultValue(this._defaultValue);
                this.pnl_Help.Visible = false;
            }
        }
    }
}
