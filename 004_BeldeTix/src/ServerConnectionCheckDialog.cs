/*
 * Runs a batch of connection checks in a dialog with one progress row per check, and returns
 * whether every check passed. Callers queue host/port checks and PPM checks with the Add methods,
 * then call StartCheck. StartCheck builds a row for each check, shows the form, starts one thread
 * per check and waits until every thread has ended. Each check reports through
 * HostPortConnect_checkFinished, which folds its outcome into the shared result and reason fields
 * and moves the row update onto the UI thread. A user close counts as failure and aborts the
 * checks still running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using Resource;
using Telerik.WinControls.Enumerations;

namespace BeldeTix {
    public partial class ServerConnectionCheckDialog : Form {

        /// <summary>
        /// Checks queued by the Add methods; StartCheck turns each entry into one row and one
        /// thread.
        /// </summary>
        List<HostPortConnect> hostPortConnects = new List<HostPortConnect>();
        List<RunCheckPpm> runCheckPpms = new List<RunCheckPpm>();
        /// <summary>
        /// The overall outcome starts true and is only ever set to false, either by a failed check
        /// or by a user close; reason collects the text of every check that supplied one.
        /// </summary>
        bool result = true;
        string reason = string.Empty;

        /// <summary>
        /// One thread per queued check, in queue order; FormClosing walks this list to abort live
        /// threads.
        /// </summary>
        System.Collections.Generic.List<System.Threading.Thread> threadList = new List<System.Threading.Thread>();



        public ServerConnectionCheckDialog() {
            InitializeComponent();

            SsSkin.setStyle(this);
        }

        /// <summary>
        /// A host/port pair that is already queued is ignored, so adding host A with port 80 twice
        /// keeps one entry; PPM checks get no such filter.
        /// </summary>
        public void AddIpPortConnect(HostPortConnect ipPortConnect) {
            if(hostPortConnects.FindAll(x => x.host == ipPortConnect.host && x.port == ipPortConnect.port).Count == 0) {
                hostPortConnects.Add(ipPortConnect);
            }
        }

        public void AddRunCheckPpm(RunCheckPpm runCheckPpm) {
            runCheckPpms.Add(runCheckPpm);
        }


        /// <summary>
        /// Blocks the caller until all checks end and returns the combined result; the finally
        /// block closes the dialog whether it returns or throws.
        /// </summary>
        public bool StartCheck() {

            try {


                // Server rows are numbered from 1, so the second host's row reads "Connection to
                // Server2".
                int index = 1;
                List<ServerConnectionCheckDialogRow> rows = new List<ServerConnectionCheckDialogRow>();
                if(hostPortConnects.Count > 0) {
                    foreach(var ipPort in hostPortConnects) {


                        System.Threading.Thread t;
                        var row = makeWaitUi($"Connection to Server{index++.ToString()}");
                        panel1.Controls.Add(row);
                        row.Dock = DockStyle.Top;
                        // Top-docked controls are laid out from the back of the z-order, so
                        // bringing each new row to the front keeps rows in the order they were
                        // added, top to bottom.
                        row.BringToFront();
                        // The lambda captures this iteration's ipPort and row, and subscribes the
                        // finish handler before startCheck so the result comes back to this
                        // dialog.
                        t = new System.Threading.Thread(() => {
                            ipPort.checkFinished += HostPortConnect_checkFinished;
                            ipPort.startCheck(row);
                        });
                        threadList.Add(t);


                    }
                }

                if(runCheckPpms.Count > 0) {
                    foreach(var ppm in runCheckPpms) {

                        var row = makeWaitUi("PPM availability");
                        panel1.Controls.Add(row);
                        row.Dock = DockStyle.Top;
                        row.BringToFront();
                        System.Threading.Thread t = new System.Threading.Thread(() => {
                            ppm.checkFinished += HostPortConnect_checkFinished;
                            ppm.startCheck(row);
                        });
                        threadList.Add(t);

                    }
                }

                // The form is shown before any thread starts, so every row and its waiting bar are
                // visible while the checks run.
                this.Show();

                this.SuspendLayout();
                this.ResumeLayout();
                this.PerformLayout();

                foreach(var thread in threadList) {
                    if(thread != null)
                        thread.Start();
                }


                int checkCount = 0;
                // Polls every 100 ms until no thread is alive; the callbacks use Invoke, so the UI
                // thread must keep handling messages during this wait.
                while(threadList.FindAll(t => t.IsAlive).Count > 0) {
                    ControlEventUtil.Delay(100);
                    checkCount++;
                }

                if(!result) {
                    // TopMost is dropped so the error box, which lists the collected reasons, can
                    // appear above the dialog.
                    this.TopMost = false;
                    reason += "Please contact your network system administrator or support@vendor.example.";
                    MessageBox.Show(reason, TextLib.Fail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return result;
            } finally {
                // Errors from Close are swallowed so they cannot replace the returned result or an
                // exception already in flight.
                try {
                    this.Close();
                } catch { }
            }
        }



        /// <summary>
        /// Runs on a check's worker thread. A failure makes the overall result false for good, and
        /// each non-empty reason is appended with a blank line after it. Invoke blocks the worker
        /// until the UI thread has updated the row.
        /// </summary>
        private void HostPortConnect_checkFinished(ServerConnectionCheckDialogRow row, bool result, string reason) {
            if(!result) {
                this.result = false;
            }
            if(!string.IsNullOrEmpty(reason)) {
                this.reason += reason + Environment.NewLine + Environment.NewLine;
            }
            this.Invoke(new MethodInvoker(() => {
                row.setResult(result);
            }));
        }


        private ServerConnectionCheckDialogRow makeWaitUi(string itemName) {

            ServerConnectionCheckDialogRow checkDialogRow = new ServerConnectionCheckDialogRow(itemName);

            return checkDialogRow;
        }

        private void ServerConnectionCheckDialog_FormClosing(object sender, FormClosingEventArgs e) {
            // A user close marks the run as failed and aborts the threads still running, which
            // lets StartCheck's wait loop finish.
            if(e.CloseReason == CloseReason.UserClosing) {
                //중지한거라고 판단한다.
                this.result = false;

                foreach(var thread in this.threadList) {
                    if(thread.IsAlive) {
                        try {
                            thread.Abort();
                        } catch { }
                    }
                }
            }
        }
    }
}
