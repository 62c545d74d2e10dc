using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    /// <summary>
    /// Label and a date-time picker for a DateTime property. The value is Unix seconds (UTC), as
    /// ModuleSetttingForm passes it in.
    /// </summary>
    public partial class LabelDateTimePicker : UserControl, IPropertyControl
    {
        public LabelDateTimePicker()
        {
            InitializeComponent();
            this.SizeChanged += LabelDateTimePicker_SizeChanged;
            SsSkin.setStyle(this);
        }

        private void LabelDateTimePicker_SizeChanged(object sender, EventArgs e)
        {
            this.radDateTimePicker1.Size = new System.Drawing.Size(this.Width - this.radLabel1.Width - 20, this.radDateTimePicker1.Height);
        }

        public LabelDateTimePicker(string label, long selectedDateTime) : this()
        {
            this.radLabel1.Text = label;
            this.radDateTimePicker1.Value = TimeUtil.GetDateTimeByUnixTimeStamp(selectedDateTime).ToLocalTime();
        }

        public object getValue()
        {
            return TimeUtil.GetUnixTimeStamp(this.radDateTimePicker1.Value);
        }
    }
}
