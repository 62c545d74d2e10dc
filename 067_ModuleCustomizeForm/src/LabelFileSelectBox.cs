using net.beltero.pc.scenarioeditorUtils;
using System;
using System.Windows.Forms;

namespace ModuleCustomizeForm
{
    /// <summary>
    /// Label, a path box and a browse button for a FilePath property. The value is the path text.
    /// </summary>
    public partial class LabelFileSelectBox : UserControl, IPropertyControl
    {
        public LabelFileSelectBox()
        {
            InitializeComponent();
            this.SizeChanged += LabelFileSelectBox_SizeChanged;
            SsSkin.setStyle(this);
        }

        private void LabelFileSelectBox_SizeChanged(object sender, EventArgs e)
        {
            this.radTextBox1.Size = new System.Drawing.Size(this.Width - this.radLabel1.Width - this.btnBrowse.Width - 20, this.radTextBox1.Height);
        }

        public LabelFileSelectBox(string label, string fileName) : this()
        {
            this.radLabel1.Text = label;
            if (fileName != null)
            {
                this.radTextBox1.Text = fileName;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.FileName = this.radTextBox1.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.radTextBox1.Text = dialog.FileName;
                }
            }
        }

        public object getValue()
        {
            return this.radTextBox1.Text;
        }
    }
}
