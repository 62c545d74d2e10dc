/*
 * Runs a status window that never takes focus while a long operation runs elsewhere. It shows the
 * step order and name, a spinning waiting bar, and the total and current-operation elapsed times,
 * and adds a taskbar progress pulse and a thumbnail-toolbar Stop button. Callers open it with
 * StartProgress, which runs ShowDialog on a task thread, then update it from any thread through
 * the Set methods, and end it with CloseStatusForm. A one-second System.Timers timer cycles the
 * taskbar value and refreshes the time labels; every UI change is marshalled to the form's thread.
 * Closing the window any other way raises StopButtonClick.
 */
using net.beltero.WinApis;

using Microsoft.WindowsAPICodePack.Taskbar;

using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace net.jalbevio.forms
{
    public partial class PamStatusForm : Form
    {
        /// <summary>
        /// Raised by the Stop button, the thumbnail Stop button and, with null arguments, by
        /// closing the window while bEndProcess is still false.
        /// </summary>
        public EventHandler StopButtonClick;
        /// <summary>
        /// Advances by 20 per tick: 30, 50, 70, 90, then 110 resets to 10, giving a repeating pulse
        /// against the maximum of 90.
        /// </summary>
        private int nIndexForTaskbar = 10;
        /// <summary>
        /// Set by CloseStatusForm so FormClosed does not report a stop, and so Load closes at once
        /// if the close request came first.
        /// </summary>
        private bool bEndProcess = false;
        /// <summary>
        /// Held only inside SetTaskBarProgress; a tick that cannot take it within 1 ms skips its
        /// update rather than queueing behind the previous one.
        /// </summary>
        readonly object lockobj = new object();

        #region Timer Related
        private System.Timers.Timer taskbarTimer;
        /// <summary>
        /// sw measures the total time since Load; sw_operation is restarted by each
        /// SetWaitingBarText.
        /// </summary>
        private System.Diagnostics.Stopwatch sw = null;
        private System.Diagnostics.Stopwatch sw_operation = null;
        #endregion
        private ThumbnailToolBarButton btn_ToolbarStop;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadPanel radPanelTop;
        private Telerik.WinControls.UI.RadPanel radPanelBottom;
        private Telerik.WinControls.UI.RadPanel radPanelCenter;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.SegmentedRingWaitingBarIndicatorElement segmentedRingWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadLabel radLabelStepOrder;
        private Telerik.WinControls.UI.RadLabel radLabelStepName;
        private Telerik.WinControls.UI.RadButton radButtonStop;
        private Telerik.WinControls.UI.RadLabel radLabelElapsedTime;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private Telerik.WinControls.UI.RadLabel radLabelElapsedTimeTotal;

        /// <summary>
        /// Places the window on the primary screen's working area before it is shown.
        /// </summary>
        public PamStatusForm(PamStatusFormLocation location = PamStatusFormLocation.Center)
        {
            InitializeComponent();

            Location = GetStartPosition(location);

            this.FormClosed += new FormClosedEventHandler(PamStatusForm_FormClosed);
        }

        /// <summary>
        /// Raising StopButtonClick here makes closing the window act as a stop request unless
        /// CloseStatusForm ended it; stopping the timer halts further ticks that would invoke onto
        /// the closed form.
        /// </summary>
        private void PamStatusForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (StopButtonClick != null && bEndProcess == false)
            {
                StopButtonClick(null, null);
            }

            if (taskbarTimer != null)
            {
                taskbarTimer.Stop();
            }
        }

        ~PamStatusForm()
        {
            ReleaseProcess();
        }

        /// <summary>
        /// Stops and drops both stopwatches and disposes the timer. Monitor.IsEntered is true only
        /// when the calling thread holds lockobj, so Exit runs only in that case.
        /// </summary>
        private void ReleaseProcess()
        {
            if (sw != null)
            {
                sw.Stop();
                sw = null;
            }

            if (sw_operation != null)
            {
                sw_operation.Stop();
                sw_operation = null;
            }

            if (taskbarTimer != null)
            {
                taskbarTimer.Dispose();
                taskbarTimer = null;
            }

            if (Monitor.IsEntered(lockobj))
            {
                Monitor.Exit(lockobj);
            }
        }

        // parent form.activate 되는걸 막기위한 오버라이드.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// If CloseStatusForm ran before the form loaded, Close is posted with BeginInvoke so it
        /// runs after this handler returns, and timer, waiting bar and taskbar setup are skipped.
        /// </summary>
        private void PamStatusForm_Load(object sender, EventArgs e)
        {
            if (bEndProcess)
            {
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    this.Close();
                }));
                return;
            }

            WinApi.SetBottomMost(this.Handle);
            this.SendToBack();

            // InitTimer must precede the first tick because SetElapsedTIme reads sw and
            // sw_operation.
            InitControlProcess();
            InitTimer();
            InitWatingBar();
            InitTaskbar();
        }

        // 버튼 초기화
        private void InitControlProcess()
        {
            // Centers the Stop button inside the bottom panel with the same helper used for the
            // window position.
            radButtonStop.Location = GetStartPosition(radPanelBottom.Size, radButtonStop.Size, PamStatusFormLocation.Center);

            radLabelStepName.ForeColor = Color.FromArgb(74, 74, 74);
            radLabelStepOrder.ForeColor = Color.FromArgb(74, 74, 74);
            radLabelElapsedTime.ForeColor = Color.FromArgb(74, 74, 74);
            radLabelElapsedTimeTotal.ForeColor = Color.FromArgb(74, 74, 74);
        }

        /// <summary>
        /// Builds a solid red 60 by 60 bitmap as the thumbnail button icon; when the taskbar API is
        /// unsupported, nothing is added. The button is attached to this window's handle, so it
        /// needs the handle that exists during Load.
        /// </summary>
        private void InitTaskbar()
        {
            using (Bitmap InnerZoomIcon = new Bitmap(60, 60))
            {
                using (Graphics G = Graphics.FromImage(InnerZoomIcon))
                {
                    G.Clear(Color.Red);
                }

                if (!TaskbarManager.IsPlatformSupported)
                {
                    return;
                }

                Icon ico = Icon.FromHandle(InnerZoomIcon.GetHicon());

                btn_ToolbarStop = new ThumbnailToolBarButton(ico, "Stop PAM");
                btn_ToolbarStop.Click += Btn_ToolbarStop_Click;
                TaskbarManager.Instance.ThumbnailToolBars.AddButtons(this.Handle, new ThumbnailToolBarButton[] { btn_ToolbarStop });
            }
        }

        /// <summary>
        /// The thumbnail button forwards to the same event as the Stop button.
        /// </summary>
        private void Btn_ToolbarStop_Click(object sender, ThumbnailButtonClickedEventArgs e)
        {
            StopButtonClick(sender, e);
        }

        // 타이머 초기화
        private void InitTimer()
        {
            // The total stopwatch starts now; sw_operation is only created here, so Current Op
            // reads 00:00:00 until the first SetWaitingBarText restarts it.
            sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the tick's
            // UI work goes through Invoke and BeginInvoke.
            taskbarTimer = new System.Timers.Timer();
            taskbarTimer.Interval = 1000;
            taskbarTimer.Elapsed += new ElapsedEventHandler(TaskbarTimer_Elapsed);
            taskbarTimer.Start();

            sw_operation = new System.Diagnostics.Stopwatch();
        }

        // WatingBar 초기화
        private void InitWatingBar()
        {
            radWaitingBar1.StartWaiting();
        }

        private void TaskbarTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            nIndexForTaskbar += 20;
            if (nIndexForTaskbar > 90)
            {
                nIndexForTaskbar = 10;
            }

            SetTaskBarProgress(nIndexForTaskbar);

            SetElapsedTIme();
        }

        /// <summary>
        /// Invoke blocks the tick until the form's thread has set the progress state and value
        /// (value out of 90), and the lock is released in finally either way. Exceptions, such as
        /// invoking after the handle is gone, are swallowed so the timer thread keeps running.
        /// </summary>
        private void SetTaskBarProgress(int value)
        {
            try
            {
                if (Monitor.TryEnter(lockobj, 1))
                {
                    try
                    {
                        try
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                if (!TaskbarManager.IsPlatformSupported)
                                {
                                    return;
                                }
                                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal, this.Handle);
                                TaskbarManager.Instance.SetProgressValue(value, 90);
                            }));
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        Monitor.Exit(lockobj);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A blank step order is ignored, so the previous one stays visible.
        /// </summary>
        public void SetStepNumber(string stepOrder)
        {
            if (string.IsNullOrWhiteSpace(stepOrder))
            {
                return;
            }

            SetControlText(radLabelStepOrder, stepOrder);
        }

        public void SetStepName(string stepName)
        {
            SetControlText(radLabelStepName, stepName);
        }

        /// <summary>
        /// The hh\:mm\:ss format shows the TimeSpan hours component, so 3725 seconds reads 01:02:05
        /// and whole days are not shown. Labels are set through SetControlText, so any thread may
        /// call this.
        /// </summary>
        public void SetElapsedTIme()
        {
            var totalElapsedTime = sw.Elapsed.ToString("hh\\:mm\\:ss");
            var currentOpElapsedTime = sw_operation.Elapsed.ToString("hh\\:mm\\:ss");
            SetControlText(radLabelElapsedTime, String.Format("Current Op({0})", currentOpElapsedTime));
            SetControlText(radLabelElapsedTimeTotal, String.Format("Total ({0})", totalElapsedTime));
        }

        /// <summary>
        /// Restarting sw_operation makes Current Op count from the latest message; it is recreated
        /// if missing. Failures are logged, not thrown.
        /// </summary>
        public void SetWaitingBarText(string text)
        {
            try
            {
                if (this.sw_operation == null)
                {
                    this.sw_operation = new System.Diagnostics.Stopwatch();
                }
                this.sw_operation.Restart();
                SetControlText(radWaitingBar1.WaitingIndicators[0], text);
            }
            catch (Exception e)
            {
                beltero.bsl.utils.Logger.Info("SetWaitingBarText Exception : {0}", e.ToString());
            }
        }

        /// <summary>
        /// dynamic lets both RadLabel and the waiting indicator element be passed; each must expose
        /// IsHandleCreated and Text at run time, and binding failures land in the outer catch. Text
        /// set before the handle exists is dropped. The posted delegate runs on the form's thread,
        /// where the assignment takes place.
        /// </summary>
        private void SetControlText(dynamic control, string text)
        {
            try
            {
                if (control.IsHandleCreated)
                {
                    try
                    {
                        this.BeginInvoke(new MethodInvoker(delegate ()
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    control.Text = text;
                                }));
                            }
                            else
                            {
                                control.Text = text;
                            }

                        }));
                    }
                    catch (Exception e)
                    {
                        beltero.bsl.utils.Logger.Info("SetControlText Exceptoin : {0}", e.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Aligns a child box inside a parent box. For Center with a 1920 by 1040 parent and a 400
        /// by 200 child, X = 760 and Y = 420. A value matching no case leaves the point at (0, 0).
        /// </summary>
        private Point GetStartPosition(Size parentControl, Size childControl, PamStatusFormLocation location)
        {
            var point = new Point();

            // parent size
            var parentControlWidth = parentControl.Width;
            var parentControlHeight = parentControl.Height;

            // child size
            var childControlWidth = childControl.Width;
            var childControlHeight = childControl.Height;

            switch (location)
            {
                case PamStatusFormLocation.TopLeft:
                    point.X = 0;
                    point.Y = 0;
                    break;
                case PamStatusFormLocation.TopCenter:
                    point.X = (parentControlWidth - childControlWidth) / 2;
                    point.Y = 0;
                    break;
                case PamStatusFormLocation.TopRight:
                    point.X = (parentControlWidth - childControlWidth);
                    point.Y = 0;
                    break;
                case PamStatusFormLocation.LeftCenter:
                    point.X = 0;
                    point.Y = (parentControlHeight - childControlHeight) / 2;
                    break;
                case PamStatusFormLocation.Center:
                    point.X = (parentControlWidth - childControlWidth) / 2;
                    point.Y = (parentControlHeight - childControlHeight) / 2;
                    break;
                case PamStatusFormLocation.RightCenter:
                    point.X = (parentControlWidth - childControlWidth);
                    point.Y = (parentControlHeight - childControlHeight) / 2;
                    break;
                case PamStatusFormLocation.BottomLeft:
                    point.X = 0;
                    point.Y = (parentControlHeight - childControlHeight);
                    break;
                case PamStatusFormLocation.BottomCenter:
                    point.X = (parentControlWidth - childControlWidth) / 2;
                    point.Y = (parentControlHeight - childControlHeight);
                    break;
                case PamStatusFormLocation.BottomRight:
                    point.X = (parentControlWidth - childControlWidth);
                    point.Y = (parentControlHeight - childControlHeight);
                    break;
            }

            return point;
        }

        /// <summary>
        /// Uses the primary screen's working area and the form's current Size, so Size must already
        /// be set by InitializeComponent.
        /// </summary>
        private Point GetStartPosition(PamStatusFormLocation location)
        {
            return GetStartPosition(Screen.PrimaryScreen.WorkingArea.Size, this.Size, location);
        }

        /// <summary>
        /// The flag is set before closing so FormClosed does not raise StopButtonClick. If the
        /// handle does not exist yet, Invoke throws and the error is swallowed, and Load later
        /// closes the form because the flag is set.
        /// </summary>
        public void CloseStatusForm()
        {
            try
            {
                this.bEndProcess = true;
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.Close();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// ShowDialog runs its own message loop on the task's thread, so this returns at once and
        /// that thread becomes the form's UI thread for every later Invoke.
        /// </summary>
        public void StartProgress()
        {
            Task task = new Task(() =>
            {
                this.ShowDialog();
            });
            task.Start();
        }

        /// <summary>
        /// After reporting the stop, the waiting text changes and the current-operation timer
        /// restarts while the caller winds down.
        /// </summary>
        private void radButtonStop_Click(object sender, EventArgs e)
        {
            StopButtonClick(sender, e);

            SetWaitingBarText("Waiting for PAM to stop.");
        }

        /// <summary>
        /// Hover swaps in the highlight colors from CommonVariable; sender must be a RadButton for
        /// the cast. MouseLeave restores the normal colors.
        /// </summary>
        private void radButtonStop_MouseHover(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadButton radButtonOk = (Telerik.WinControls.UI.RadButton)sender;
            radButtonOk.ForeColor = CommonVariable.colorButtonForeMouseUp;
            radButtonOk.BackColor = CommonVariable.colorButtonBackMouseUp;
            radButtonOk.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorderMouseUp;
        }

        private void radButtonStop_MouseLeave(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadButton radButtonOk = (Telerik.WinControls.UI.RadButton)sender;
            radButtonOk.ForeColor = CommonVariable.colorButtonFore;
            radButtonOk.BackColor = CommonVariable.colorButtonBack;
            radButtonOk.ButtonElement.BorderElement.ForeColor = CommonVariable.colorButtonBorder;
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
