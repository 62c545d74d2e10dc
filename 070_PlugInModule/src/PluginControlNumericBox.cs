/*
 * A settings row for one numeric plugin argument: nud_Value, plus any extra SSNumericUpDown boxes
 * stacked in pnl_Text when several values are allowed. Range and decimal places are kept in fields
 * and pushed to every box, and addNumericBox copies them into each new box while growing the row's
 * height. Values travel as text: getValue joins the non-empty boxes with MULTI_VALUE_DELIM, and
 * setValue splits such text back into boxes. The JSON default given to the constructor is reloaded
 * whenever the row itself is hidden, after the extra boxes are removed. A use-option switch
 * enables or disables the label and boxes together.
 */
using CommonComponent;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlugInModule
{
    public partial class PluginControlNumericBox : UserControl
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

        private bool _isMultiText;
        [Category("ArgumentType")]
        public ArgumentType argumentType
        {
            get { return this._argumentType; }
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
        /// Shows or hides the + button that appends a box; boxes already added stay either way.
        /// </summary>
        public bool isMultivalue
        {
            get { return this._isMultiText; }
            set {
                this._isMultiText = value;
                this.pnl_Plus.Visible = value;
            }
        }

        /// <summary>
        /// Starts at decimal's extremes so any default fits. Setting it updates every box already
        /// in pnl_Text, and through addNumericBox each box added later.
        /// </summary>
        private decimal _maximum = decimal.MaxValue;
        public decimal maximum
        {
            get { return this._maximum; }
            set {
                this._maximum = value;
                foreach (Control control in this.pnl_Text.Controls)
                {
                    if(control is NumericUpDown)
                    {
                        ((NumericUpDown)control).Maximum = value;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as maximum, for the lower bound.
        /// </summary>
        private decimal _minimum = decimal.MinValue;
        public decimal minimum
        {
            get { return this._minimum; }
            set {
                this._minimum = value;
                foreach (Control control in this.pnl_Text.Controls)
                {
                    if (control is NumericUpDown)
                    {
                        ((NumericUpDown)control).Minimum = value;
                    }
                }
            }
        }
        /// <summary>
        /// Applied to existing boxes now and to new ones in addNumericBox.
        /// </summary>
        private int _decimalPlace;
        public int decimalPlace
        {
            get { return this._decimalPlace; }
            set {
                this._decimalPlace = value;
                foreach (Control control in this.pnl_Text.Controls)
                {
                    if (control is NumericUpDown)
                    {
                        ((NumericUpDown)control).DecimalPlaces = value;
                    }
                }
            }
        }
        private object _defaultValue;
        public PluginControlNumericBox(object defaultValue)
        {
            // Before the default is loaded, nud_Value gets the stored range, decimal's full range
            // at this point. This keeps the Value assignments in setDefaultValue inside
            // Minimum..Maximum.
            InitializeComponent();
            ((NumericUpDown)this.nud_Value).Minimum = this._minimum;
            ((NumericUpDown)this.nud_Value).Maximum = this._maximum;
            this._defaultValue = defaultValue;
            this.setDefaultValue(defaultValue);
        }
        /// <summary>
        /// Starts from a value inside the current range: 0 when the range holds it, otherwise the
        /// nearest bound. For example, minimum 5 gives 5 and maximum -3 gives -3. A null default
        /// stops there; a JValue that parses as decimal replaces the start value, and any other
        /// token kind is ignored.
        /// </summary>
        private void setDefaultValue(object defaultValue)
        {
            if (this._minimum <= 0 && this._maximum >= 0)
            {
                ((NumericUpDown)this.nud_Value).Value = 0;
            }
            else if (this._minimum > 0)
            {
                ((NumericUpDown)this.nud_Value).Value = this._minimum;
            }
            else if (this._maximum < 0)
            {
                ((NumericUpDown)this.nud_Value).Value = this._maximum;
            }
            if (defaultValue == null)
            {
                return;
            }
            if (defaultValue.GetType() == typeof(JArray))
            {
                JArray jarray = (JArray)defaultValue;
                if (jarray != null)
                {
                    Boolean isFirst = true;
                    // The first item that parses fills nud_Value and each later one appends a box.
                    // Unparsable items are skipped without using up the first slot, so ["x", 3, 4]
                    // gives 3 in nud_Value and one extra box holding 4.
                    foreach (JToken token in jarray)
                    {
                        if (token is JValue)
                        {
                            decimal value;
                            if (decimal.TryParse(((JValue)token).ToString(), out value))
                            {
                                if (isFirst)
                                {
                                    ((NumericUpDown)this.nud_Value).Value = value;
                                    isFirst = false;
                                }
                                else
                                {
                                    addNumericBox(value);
                                }
                            }
                        }
                    }
                }
            }
            else if (defaultValue.GetType() == typeof(JValue))
            {
                decimal value;
                if (decimal.TryParse(((JValue)defaultValue).ToString(), out value))
                {
                    ((NumericUpDown)this.nud_Value).Value = value;
                }
            }
        }

        private bool _isExclusiveType;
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

        private string regexValidationString = "";
        private string helpString = "";
        private int helpDisplayMilliseconds = 10 * 1000;
        /// <summary>
        /// Each click builds a fresh ToolTip and shows helpString beside btn_Help for
        /// helpDisplayMilliseconds, 10 000 ms.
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
        /// While the switch is shown, the label and boxes are usable only if it is ticked. Once the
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
        /// The label and boxes follow the tick, then subscribers get the label text and the new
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
        /// <summary>
        /// Reports the switch's current tick state, which the hide reset clears.
        /// </summary>
        public bool isUseOption()
        {
            return this.chk_UseOption.Checked;
        }
        /// <summary>
        /// Every box added by the + button starts at 0.
        /// </summary>
        private void btn_Plus_Click(object sender, EventArgs e)
        {
            addNumericBox(0);
        }
        /// <summary>
        /// Builds a box with the stored range, decimal places and value; the initializer sets
        /// Minimum and Maximum before Value. It then adds the box to pnl_Text and resizes the whole
        /// row to fit the stack: the first control's height times the box count, plus the top
        /// padding twice. With 21-pixel boxes, padding 2 and three boxes, the row becomes 21*3+4 =
        /// 67.
        /// </summary>
        private SSNumericUpDown addNumericBox(decimal defaultValue)
        {
            int height = this.pnl_Text.Controls[0].Height;
            int top = this.pnl_Text.Padding.Top;
            SSNumericUpDown nud = 
                new SSNumericUpDown()
                {
                    Dock = DockStyle.Bottom,
                    Minimum = this._minimum,
                    Maximum = this._maximum,
                    Value = defaultValue,
                    DecimalPlaces = this._decimalPlace,
                    TextAlign = HorizontalAlignment.Right,
                };
            this.pnl_Text.Controls.Add(nud);
            int count = this.pnl_Text.Controls.Count;
            this.Height = (height * count) + (top * 2);
            return nud;
        }
        /// <summary>
        /// Separator between values in the text that getValue produces and setValue reads.
        /// </summary>
        private const String MULTI_VALUE_DELIM = "|*|*|";
        /// <summary>
        /// Casts every control in pnl_Text to SSNumericUpDown, so only such boxes may live there.
        /// Boxes with empty Text are skipped and the rest are joined in collection order: 1, empty
        /// and 2 give "1|*|*|2", and all empty gives "".
        /// </summary>
        public string getValue()
        {
            string result = "";
            Boolean isFirst = true;
            foreach (SSNumericUpDown control in this.pnl_Text.Controls)
            {
                if (!String.IsNullOrEmpty(control.Text))
                {
                    if (isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        result += MULTI_VALUE_DELIM;
                    }
                    result += control.Value.ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// A null value leaves the row untouched. Each piece is parsed as double and cast to
        /// decimal. Unparsable pieces after the first are dropped, so "5|*|*|x|*|*|7" gives 5 and
        /// one extra box holding 7. An empty string only removes the extra boxes.
        /// </summary>
        public void setValue(string value)
        {
            if (value == null)
            {
                return;
            }
            // Extra boxes from a default or an earlier value are removed first. The first piece
            // goes to nud_Value and the rest append boxes. isFirst flips before parsing, so an
            // unparsable first piece leaves the main box unchanged instead of shifting the next
            // piece into it.
            this.removeExtraBoxes();
            string[] values = value.Split(new string[] { MULTI_VALUE_DELIM }, StringSplitOptions.None);
            Boolean isFirst = true;
            foreach (string temp in values)
            {
                if (isFirst)
                {
                    isFirst = false;
                    double result = 0;
                    if(double.TryParse(temp, out result))
                    {
                        ((NumericUpDown)this.nud_Value).Value = (decimal)result;
                    }
                }
                else
                {
                    double result = 0;
                    if(double.TryParse(temp, out result))
                    {
                        addNumericBox((decimal)result);
                    }
                }
            }
        }

        private void PluginControlNumericBox_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the row itself resets it; a hidden parent (another tab shown) keeps it. It
            // clears the switch, which fires useOptionCheckboxClicked if it was ticked. It then
            // shrinks to one box, drops the extra boxes, reloads the default and hides help.
            if(this.Visible == false && (this.Parent == null || this.Parent.Visible))
            {
                this.chk_UseOption.Checked = false;
                // Extra boxes must go before the default is reloaded, because a JArray default
                // appends its later items as new boxes again.
                this.removeExtraBoxes();
                this.setDefaultValue(this._defaultValue);
                this.pnl_Help.Visible = false;
            }
        }

        /// <summary>
        /// Shrinks the row back to nud_Value alone, removing the boxes a default or a value added.
        /// </summary>
        private void removeExtraBoxes()
        {
            // Height is recomputed only when more than one box exists, from the first box:
            // 21-pixel boxes with padding 2 give 21+4 = 25.
            if (this.pnl_Text.Controls.Count > 1)
            {
                int height = this.pnl_Text.Controls[0].Height;
                int top = this.pnl_Text.Padding.Top;
                this.Height = height + (top * 2);
            }
            // Controls are collected first so that removing them does not disturb the loop over
            // pnl_Text.Controls.
            List<Control> removeList = new List<Control>();
            foreach (Control control in this.pnl_Text.Controls)
            {
                if (control != this.nud_Value)
                {
                    removeList.Add(control);
                }
            }
            foreach (Control control in removeList)
            {
                this.pnl_Text.Controls.Remove(control);
            }
        }
    }
}
