/*
 * A popup editor opened by SSTextBox: the constructor copies the source box's text and places the
 * form at the given screen location and size. Every edit in its multiline box calls the supplied
 * delegate, so the caller sees changes live. The form closes on Escape, on the minimise button, or
 * as soon as it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace CommonComponent
{
    public partial class TextBoxForm : Form
    {
        TextBoxForm.TextChanged textChanged;
        public delegate void TextChanged(MyRadTextBox textBox);
        public TextBoxForm(TextBoxForm.TextChanged textChanged, RadTextBox textBox, Point location, Size size)
        {
            this.InitializeComponent();
            //  キーボード入力するテキストボックスの内容を取得
            this.textChanged = textChanged;
            this.radTextBox1.Text = textBox.Text;
            this.radTextBox1.SelectionStart = 0;
            //  指定された位置とサイズでポップアップを配置
            Location = location;
            Size = size;
        }
        private void radTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (textChanged != null)
                textChanged(radTextBox1);
        }
        private void btn_VariablesPopupMinimize_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escapeキーが押されたらFormを閉じる
                Close();
            }
            // False is returned for every key, Escape included, so normal key handling still
            // proceeds.
            return false;
        }
        private void TextBoxForm_Deactivate(object sender, EventArgs e)
        {
            Close();
        }
    }
}
