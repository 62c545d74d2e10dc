/*
 * Shows a modal error dialog whose message label ends with a contact line holding clickable links.
 * The static Show builds the form, appends the contact text, and registers each link's character
 * range and target. It then widens the form to fit the measured text, up to a fixed cap, and
 * blocks in ShowDialog until the dialog closes. The OK button just closes the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace net.jalbevio.forms
{
    public partial class ErrorMessageForm : Form
    {
        /// <summary>
        /// WIDTH_PADDING is added on top of the width shortfall in Show, and MAX_WIDTH caps the
        /// form width there; past the cap, height grows instead.
        /// </summary>
        private const int WIDTH_PADDING = 10;
        private const int HEIGHT_PADDING = 0;
        private const int MAX_WIDTH = 410;

        private const string contactMessage = "For other inquiries, please contact ";
        private const string contactMessageDefault = "Please Contact ";
        private const string contactMailAddress = "tech@support.example";

        public ErrorMessageForm()
        {
            InitializeComponent();
        }

        public static DialogResult Show(IWin32Window owner, string msg, string title, string linkAddress = "", string linkText = "")
        {
            var father = new ErrorMessageForm();
            father.linkLabel_Message.Text = msg;
            father.Text = title;
            // With a link address, an empty link text becomes "Go to FAQ" and the message gains
            // the parenthesized link text plus the inquiry line; without one, only the default
            // contact line is appended.
            if (!string.IsNullOrWhiteSpace(linkAddress))
            {
                if (string.IsNullOrWhiteSpace(linkText))
                {
                    linkText = "Go to FAQ";
                }

                father.linkLabel_Message.Text += string.Format("({0})\n\n{1}{2}", linkText, contactMessage, contactMailAddress);
                // LastIndexOf finds the appended copy, so each link covers the added words even
                // when msg already contains the same text.
                father.linkLabel_Message.Links.Add(father.linkLabel_Message.Text.LastIndexOf(linkText), linkText.Length, linkAddress);
                father.linkLabel_Message.Links.Add(father.linkLabel_Message.Text.LastIndexOf(contactMailAddress), contactMailAddress.Length, string.Format("mailto:{0}", contactMailAddress));
            }
            else
            {
                father.linkLabel_Message.Text += string.Format("\n\n{0}{1}", contactMessageDefault, contactMailAddress);
                father.linkLabel_Message.Links.Add(father.linkLabel_Message.Text.LastIndexOf(contactMailAddress), contactMailAddress.Length, string.Format("mailto:{0}", contactMailAddress));
            }

            var textSize = System.Windows.Forms.TextRenderer.MeasureText(father.linkLabel_Message.Text, father.linkLabel_Message.Font);
            // The form grows by what the text lacks plus WIDTH_PADDING, then the panel takes the
            // text width.
            if (father.radPanel_Message.Width < textSize.Width)
            {
                father.Width += (textSize.Width - father.radPanel_Message.Width) + WIDTH_PADDING;
                father.radPanel_Message.Width = textSize.Width;

                // Once clamped, the height grows by one text height per whole MAX_WIDTH in the
                // text width. A 500 pixel text gives 500 / 410 = 1 extra height, and a 900 pixel
                // text gives 2.
                if (father.Width > MAX_WIDTH)
                {
                    father.Width = MAX_WIDTH;
                    int overPixel = textSize.Width / MAX_WIDTH;
                    father.Height += (textSize.Height * overPixel);
                }

            }

            return father.ShowDialog(owner);
        }

        private void radButton_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_Message_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = e.Link.LinkData as string;
            e.Link.Visited = true;
            if (url != null && (url.StartsWith("http") || url.StartsWith("www.") || url.StartsWith("mailto")))
            {
                Process.Start(url);
            }
        }
    }
}
