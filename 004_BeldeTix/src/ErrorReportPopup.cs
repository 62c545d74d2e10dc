using System.Drawing;
using System.Windows.Forms;

namespace BeldeTix
{
    /// <summary>
    /// Asks after a crash whether to send the error report: OK sends it, Cancel does not.
    /// </summary>
    public class ErrorReportPopup : Form
    {
        public ErrorReportPopup(Icon icon, string appName)
        {
            Label label_message = new Label { Name = "label_message", Text = "An error occurred in " + appName + ". Send the error report?", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btn_cancel = new Button { Name = "btn_cancel", Text = Resource.TextLib.Cancel, DialogResult = DialogResult.Cancel };
            Button btn_send = new Button { Name = "btn_send", Text = Resource.TextLib.SendLogs, DialogResult = DialogResult.OK };
            buttons.Controls.Add(btn_cancel);
            buttons.Controls.Add(btn_send);
            Controls.Add(label_message);
            Controls.Add(buttons);
            AcceptButton = btn_send;
            CancelButton = btn_cancel;
            if (icon != null)
                Icon = icon;
            ClientSize = new Size(340, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "ErrorReportPopup";
            Text = appName;
        }
    }
}
