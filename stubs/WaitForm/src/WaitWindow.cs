// Stand-in for WaitForm.WaitWindow (CodeProject library, not served by any registry): Show runs the worker on a background
// thread while a modal window shows the message, closes the window when the worker ends and rethrows its exception.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WaitForm
{
    public delegate void WaitWindowEventHandler(object sender, WaitWindowEventArgs e);

    public class WaitWindowEventArgs : EventArgs
    {
        public WaitWindowEventArgs(WaitWindow window) { Window = window; }
        public WaitWindow Window { get; private set; }
        public object Result { get; set; }
    }

    public class WaitWindow
    {
        private readonly Form form = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 90) };
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        private WaitWindow(string message)
        {
            form.Controls.Add(label);
            label.Text = message;
        }

        public string Message
        {
            get { return label.Text; }
            set { if (form.IsHandleCreated) form.BeginInvoke((Action)(() => label.Text = value)); else label.Text = value; }
        }

        public static object Show(WaitWindowEventHandler workerMethod, string message)
        {
            WaitWindow window = new WaitWindow(message);
            WaitWindowEventArgs args = new WaitWindowEventArgs(window);
            Exception error = null;
            window.form.Shown += (s, e) => new Thread(() =>
            {
                try { workerMethod(window, args); }
                catch (Exception ex) { error = ex; }
                window.form.BeginInvoke((Action)window.form.Close);
            }) { IsBackground = true }.Start();
            window.form.ShowDialog();
            window.form.Dispose();
            if (error != null) throw error;
            return args.Result;
        }
    }
}
