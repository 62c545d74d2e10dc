using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    /// <summary>
    /// Label and a list of check boxes for a MultiSelect property. The value is the checked items
    /// joined by ';', and the same form pre-checks items.
    /// </summary>
    public partial class LabelCheckedComboBox : UserControl, IPropertyControl
    {
        public LabelCheckedComboBox()
        {
            InitializeComponent();
            this.SizeChanged += LabelCheckedComboBox_SizeChanged;
            SsSkin.setStyle(this);
        }

        private void LabelCheckedComboBox_SizeChanged(object sender, EventArgs e)
        {
            this.checkedListBox1.Size = new Size(this.Width - this.radLabel1.Width - 20, this.checkedListBox1.Height);
        }

        public LabelCheckedComboBox(string label, List<string> textValueList, string selectOneText = "Select One ...", string selectedText = "") : this()
        {
            this.radLabel1.Text = label;
            this.toolTip1.SetToolTip(this.checkedListBox1, selectOneText);
            if (textValueList != null)
            {
                string[] selected = (selectedText ?? "").Split(';');
                foreach (string item in textValueList)
                {
                    this.checkedListBox1.Items.Add(item, selected.Contains(item));
                }
            }
        }

        public object getValue()
        {
            return String.Join(";", this.checkedListBox1.CheckedItems.Cast<object>());
        }
    }
}
