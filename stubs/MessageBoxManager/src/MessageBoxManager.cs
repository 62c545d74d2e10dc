// Stand-in for MessageBoxManager (CodeProject; relabels the buttons of MessageBox.Show through a user32 hook).
// Mono's MessageBox is a managed Form: while registered, a WinForms timer of the registering thread (it ticks
// inside the modal loop of MessageBox.Show) relabels the buttons of each open message box by their DialogResult.
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public class MessageBoxManager
    {
        public static string OK = "&OK";
        public static string Cancel = "&Cancel";
        public static string Abort = "&Abort";
        public static string Retry = "&Retry";
        public static string Ignore = "&Ignore";
        public static string Yes = "&Yes";
        public static string No = "&No";

        [ThreadStatic]
        private static Timer timer;
        [ThreadStatic]
        private static HashSet<Button> relabelled;

        /// <summary>
        /// Enables the relabelling for message boxes shown by the calling thread.
        /// </summary>
        public static void Register()
        {
            if (timer != null)
                throw new NotSupportedException("One hook per thread allowed.");
            relabelled = new HashSet<Button>();
            timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) => Relabel();
            timer.Start();
        }

        public static void Unregister()
        {
            if (timer == null)
                return;
            timer.Stop();
            timer.Dispose();
            timer = null;
            relabelled = null;
        }

        private static void Relabel()
        {
            var texts = new Dictionary<DialogResult, string>
            {
                { DialogResult.OK, OK }, { DialogResult.Cancel, Cancel }, { DialogResult.Abort, Abort },
                { DialogResult.Retry, Retry }, { DialogResult.Ignore, Ignore }, { DialogResult.Yes, Yes }, { DialogResult.No, No }
            };
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name != "MessageBoxForm")
                    continue;
                foreach (Control c in form.Controls)
                {
                    // Mono's OK button has no DialogResult; it is known by its own label then.
                    Button b = c as Button;
                    DialogResult result;
                    string text;
                    if (b == null || relabelled.Contains(b))
                        continue;
                    result = b.DialogResult;
                    if (result == DialogResult.None && !Enum.TryParse(b.Text.Replace("&", ""), out result))
                        continue;
                    if (texts.TryGetValue(result, out text))
                    {
                        b.Text = text;
                        relabelled.Add(b);
                    }
                }
            }
        }
    }
}
