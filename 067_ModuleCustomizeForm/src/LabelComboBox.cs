/*
 * Pairs a label with a dropdown and returns the dropdown's text through IPropertyControl. The full
 * constructor first runs the parameterless one, which builds and styles the controls, and then
 * fills in the label, the placeholder, the list and an optional preselected text.
 */
using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    interface IPropertyControl
    {
        object getValue();
    }

    public partial class LabelComboBox : UserControl, IPropertyControl
    {
        public LabelComboBox()
        {
            InitializeComponent();

            this.SizeChanged += LabelComboBox_SizeChanged;

            SsSkin.setStyle(this);
        }

        private void LabelComboBox_SizeChanged(object sender, EventArgs e)
        {
            // This runs only when the control is resized, and gives the dropdown the width left
            // after the label plus 20. For example, a width of 389 and a 55-wide label gives 314.
            this.radDropDownList1.Size = new Size(this.Width - this.radLabel1.Width - 20, this.radDropDownList1.Height);
        }

        public LabelComboBox(string label, List<string> textValueList, string selectOneText = "Select One ...", string selectedText = "") : this()
        {
            this.radLabel1.Text = label;
            this.radDropDownList1.Text = selectOneText;
            if ( textValueList != null )
            {
                this.radDropDownList1.DataSource = new BindingList<string>(textValueList);
            }
            // A null or empty selectedText keeps the placeholder text showing.
            if (selectedText != null && selectedText != "")
            {
                this.radDropDownList1.Text = selectedText;
            }
        }

        /// <summary>
        /// This returns the displayed text, not a selected item.
        /// </summary>
        public object getValue()
        {
            return this.radDropDownList1.Text;
        }
    }
}
