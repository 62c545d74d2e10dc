using System;
using System.Drawing;
using System.Windows.Forms;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// The small "about" window of the PAM tray and the launcher: one line of text (the version) and a close button.
    /// </summary>
    public class InfoPopup : Form
    {
        private readonly Label label_info;
        private readonly Button btn_close;

        public InfoPopup(string text)
        {
            label_info = new Label { Name = "label_info", Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            btn_close = new Button { Name = "btn_close", Text = "OK", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.OK };
            Controls.Add(label_info);
            Controls.Add(btn_close);
            AcceptButton = btn_close;
            CancelButton = btn_close;
            ClientSize = new Size(260, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "InfoPopup";
            Text = "Info";
        }
    }
}
