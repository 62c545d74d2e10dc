/*
 * One row of the connection-check dialog: a name, a dotted leader and a status area. The status
 * area spins a waiting bar from construction until setResult replaces it with a success or failure
 * image.
 */
using System.Drawing;
using System.Windows.Forms;
using net.beltero.bsl.win32.classes;
using net.beltero.PmTemplateWizard.Control;
using net.beltero.pc.scenarioeditorUtils;
using Telerik.WinControls.Enumerations;

namespace BeldeTix {
    public partial class ServerConnectionCheckDialogRow : UserControl {

        public ServerConnectionCheckDialogRow(string name) {
            InitializeComponent();

            SsSkin.setStyle(this);

            this.label1.Text = name;

            this.pbox_Success.Image = Properties.Resources.success;
            this.pbox_Failure.Image = Properties.Resources.failure;

            // Waiting starts at once, so a row shows progress as soon as it is added.
            startWaitUi();
        }

        public void setLabel(string name) {

            this.label1.Text = name;

            
        }

        public void startWaitUi() {
            this.radWaitingBar1.Visible = true;
            this.radWaitingBar1.StartWaiting();
        }

        /// <summary>
        /// Must run on the UI thread; the dialog calls it through Invoke.
        /// </summary>
        public void setResult(bool result) {
            this.radWaitingBar1.Visible = false;
            this.radWaitingBar1.StopWaiting();

            if(result) {
                this.pbox_Success.Visible = true;
            } else {
                this.pbox_Failure.Visible = true;
            }

            this.label2.Visible = true;
        }

    }
}
