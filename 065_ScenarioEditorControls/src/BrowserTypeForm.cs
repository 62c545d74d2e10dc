/*
 * Modal dialog that lets the user pick one of four browser types with radio buttons and returns
 * the choice as a string. The constructor applies the skin and the localized button texts, then
 * checks the button that matches the given string. After the dialog closes with OK or Cancel, the
 * caller reads the choice through getBrowserType.
 */
using System;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using Resource;

namespace ScenarioEditorControls
{
    public partial class BrowserTypeForm : Form
    {
        public BrowserTypeForm(string browserType)
        {
            InitializeComponent();
            SsSkin.setStyle(this);

            this.ssButton_Ok.Text = TextLib.OK;
            this.ssButton_Cancel.Text = TextLib.Cancel;

            InitBrowserType(browserType);
        }

        private void InitBrowserType(string BrowserType)
        {
            this.radRadioButton_None.IsChecked = false;
            this.radRadioButton_Chrome.IsChecked = false;
            this.radRadioButton_Edge.IsChecked = false;
            this.radRadioButton_Iemode.IsChecked = false;

            // Matching is exact and case-sensitive; any other value, including an empty string or
            // null, checks None, and getBrowserType then returns an empty string.
            switch (BrowserType)
            {
                case "chrome": this.radRadioButton_Chrome.IsChecked = true; break;
                case "edge": this.radRadioButton_Edge.IsChecked = true; break;
                case "iemode": this.radRadioButton_Iemode.IsChecked = true; break;
                default: this.radRadioButton_None.IsChecked = true; break;
            }
        }

        /// <summary>
        /// Maps the checked button back to chrome, edge or iemode; None, or no checked button,
        /// gives an empty string.
        /// </summary>
        public string getBrowserType()
        {
            string BrowserType = "";
            if (this.radRadioButton_None.IsChecked)
            {
                BrowserType = "";
            }
            else if (this.radRadioButton_Chrome.IsChecked)
            {
                BrowserType = "chrome";
            }
            else if (this.radRadioButton_Edge.IsChecked)
            {
                BrowserType = "edge";
            }
            else if (this.radRadioButton_Iemode.IsChecked)
            {
                BrowserType = "iemode";
            }
            return BrowserType;
        }

        /// <summary>
        /// When a button turns on, every other button in panel_Btn is cleared so at most one stays
        /// checked; the loop casts each child of the panel, so the panel must hold only
        /// RadRadioButton controls.
        /// </summary>
        private void radRadioButton_BrowserType_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                Telerik.WinControls.UI.RadRadioButton radio = sender as Telerik.WinControls.UI.RadRadioButton;
                if (radio != null)
                {
                    foreach (Telerik.WinControls.UI.RadRadioButton button in this.panel_Btn.Controls)
                    {
                        if (button != radio)
                        {
                            button.IsChecked = false;
                        }
                    }
                }
            }
        }

        private void ssButton_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ssButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
