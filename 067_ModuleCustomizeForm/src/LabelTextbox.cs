/*
 * Has the same label-plus-input layout and sizing as LabelComboBox, but with a textbox instead of
 * a dropdown. getValue returns the textbox text as an object, and a null textValue leaves the box
 * empty.
 */
using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    public partial class LabelTextbox : UserControl, IPropertyControl
    {
        public LabelTextbox()
        {
            InitializeComponent();
            this.SizeChanged += LabelTextbox_SizeChanged;
            SsSkin.setStyle(this);
        }

        private void LabelTextbox_SizeChanged(object sender, EventArgs e)
        {
            // This uses the same width rule: the control width minus the label width minus 20.
            this.radTextBox1.Size = new System.Drawing.Size(this.Width - this.radLabel1.Width - 20, this.radTextBox1.Height);
        }

        public LabelTextbox(string label, string textValue) : this()
        {
            this.radLabel1.Text = label;
            if (textValue != null)
            {
                this.radTextBox1.Text = textValue;
            }
        }

        public object getValue()
        {
            return this.radTextBox1.Text;
        }
    }
}
