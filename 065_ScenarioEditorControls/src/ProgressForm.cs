/*
 * Hosts a borderless progress popup that worker threads drive. It holds a title label, a
 * waiting-ring bar sharing one area with a progress bar, a single stop button, and an alternative
 * pair of action and close buttons. Public methods check InvokeRequired. From another thread, they
 * pass the target control, a value and a ControlActionType to controlInvoker through Invoke, which
 * applies the change on the UI thread; on the UI thread they change the control directly.
 * Exceptions in these methods are logged, not rethrown. Three flags record whether the form was
 * shown and which button closed it, so a caller can read the outcome afterwards.
 */
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using Telerik.WinControls.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScenarioEditorControls
{
    public class ProgressForm : Form
    {
        /// <summary>
        /// 폼이 Shown 되었는지 확인
        /// </summary>
        private bool isShownField = false;
        /// <summary>
        /// 폼이 Result Call이 되었는지 확인
        /// </summary>
        private bool isResultShowField = false;
        /// <summary>
        /// 폼이 단기 버튼이 클릭
        /// </summary>
        private bool isStopButtonClickedField = false;

        private IContainer components = null;
        private Panel pnl_addProgress;
        private RadWaitingBar radWaitingBar1;
        private RadProgressBar radProgressBar3;
        private Label lbl_ProgressTitle;
        private Panel pnl_OneButton;
        private Button btn_Stop;
        private Panel pnl_TwoButtons;
        private Button btn_Close;
        private Button btn_Action;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private SegmentedRingWaitingBarIndicatorElement segmentedRingWaitingBarIndicatorElement1;

        /// <summary>
        /// With a base form, Location is half the base form's width and height minus half this
        /// form's. For an 800x600 base form and a 250x234 form, that gives (275, 183), computed
        /// from the base form's size only. A null closeButtonText falls back to the resource
        /// caption. isActivateButton hides only the stop button, not its panel.
        /// </summary>
        public ProgressForm(Form baseForm, bool isActivateButton = true, string closeButtonText = null)
        {
            InitializeComponent();
            SsSkin.setStyle(this);

            if (baseForm != null)
                Location = new Point(baseForm.Width / 2 - Width / 2, baseForm.Height / 2 - Height / 2);
            else
                StartPosition = FormStartPosition.CenterScreen;

            if (closeButtonText == null)
            {
                btn_Stop.Text = Resource.TextLib.Close;
            }
            else
                btn_Stop.Text = closeButtonText;

            btn_Stop.Visible = isActivateButton;
        }
        /// <summary>
        /// Runs on the UI thread when passed through Invoke and casts value according to the
        /// action: string for SetText, int for the two progress actions, bool for Visible and
        /// Enable. A mismatched type throws InvalidCastException, which Invoke carries back to the
        /// calling method's catch. Close ignores control and closes this form.
        /// </summary>
        private void controlInvoker(Control control, object value, ControlActionType type)
        {
            switch (type)
            {
                case ControlActionType.SetText:
                    // The waiting bar shows the text of its first indicator, the segmented ring
                    // added in InitializeComponent, rather than its own Text.
                    if (control is RadWaitingBar)
                    {
                        (control as RadWaitingBar).WaitingIndicators[0].Text = (string)value;
                    }
                    else
                        control.Text = (string)value;
                    break;
                // Value1 is reset to 0 after Maximum is set, so the bar restarts empty under the
                // new range.
                case ControlActionType.SetProgressInitMaximum:
                    (control as RadProgressBar).Maximum = (int)value;
                    (control as RadProgressBar).Value1 = 0;
                    break;
                case ControlActionType.SetProgressValue:
                    (control as RadProgressBar).Value1 = (int)value;
                    break;
                // Setting visibility on the waiting bar through this path also starts its
                // animation, which is how showWaitingBar starts it from another thread. Other
                // controls are only shown or hidden and repainted.
                case ControlActionType.Visible:
                    control.Visible = (bool)value;
                    control.Invalidate();
                    {
                        if (control is RadWaitingBar)
                        {
                            (control as RadWaitingBar).StartWaiting();
                        }
                    }
                    break;
                // Same as Visible but for Enabled, including starting the animation when the
                // waiting bar is the target.
                case ControlActionType.Enable:
                    control.Enabled = (bool)value;
                    control.Invalidate();
                    {
                        if (control is RadWaitingBar)
                        {
                            (control as RadWaitingBar).StartWaiting();
                        }
                    }
                    break;
                case ControlActionType.Close:
                    this.Close();
                    break;
                case ControlActionType.StopWaiting:
                    {
                        if (control is RadWaitingBar)
                        {
                            (control as RadWaitingBar).StopWaiting();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// form tile 변경하자
        /// </summary>
        /// <param name="text"></param>
        public void setTitle(string text)
        {
            // Only the text is changed; the label is created hidden and this method leaves its
            // visibility as it is.
            try
            {
                if (lbl_ProgressTitle.InvokeRequired)
                {
                    lbl_ProgressTitle.Invoke(new ControlInvoker(controlInvoker), lbl_ProgressTitle, text, ControlActionType.SetText);
                }
                else
                {
                    lbl_ProgressTitle.Text = text;
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when setTitle... => {0}", err.ToString());
            }
        }

        /// <summary>
        /// waitingbar를 표시한다.
        /// </summary>
        /// <param name="text"></param>
        public void showWaitingBar(string text)
        {
            try
            {
                // The cross-thread path makes two Invoke calls: Visible first, which also starts
                // the animation, then SetText. Together they match the three direct steps below.
                if (radWaitingBar1.InvokeRequired)
                {
                    radWaitingBar1.Invoke(new ControlInvoker(controlInvoker), radWaitingBar1, true, ControlActionType.Visible);
                    radWaitingBar1.Invoke(new ControlInvoker(controlInvoker), radWaitingBar1, text, ControlActionType.SetText);
                }
                else
                {
                    radWaitingBar1.Visible = true;
                    radWaitingBar1.StartWaiting();
                    radWaitingBar1.WaitingIndicators[0].Text = text;
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when showWaitingBar... => {0}", err.ToString());
            }
        }

        /// <summary>
        /// form을 top most으로 설정
        /// </summary>
        /// <param name="value"></param>
        public void setTopMost(bool value)
        {
            try
            {
                // Invoke is called without checking InvokeRequired. On the UI thread it runs the
                // delegate inline, and without a window handle it throws, which is logged.
                Invoke(new MethodInvoker(delegate
                {
                    TopMost = value;
                }));
            }
            catch (Exception err)
            {
                Logger.Error("Error when setTopMost... => {0}", err.ToString());
            }
        }

        public void stopWaitingBar()
        {
            try
            {
                if (radWaitingBar1.InvokeRequired)
                {
                    // The empty string is ignored by the StopWaiting case.
                    radWaitingBar1.Invoke(new ControlInvoker(controlInvoker), radWaitingBar1, "", ControlActionType.StopWaiting);
                }
                else
                {
                    radWaitingBar1.StopWaiting();
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when stopWaitingBar... => {0}", err.ToString());
            }
        }
        public void setTextWaitingBar(string text)
        {
            try
            {
                // Changes only the indicator text; visibility and animation are left as they are.
                Invoke(new MethodInvoker(delegate
                {
                    radWaitingBar1.WaitingIndicators[0].Text = text;
                }));
            }
            catch (Exception err)
            {
                Logger.Error("Error when setTextWaitingBar... => {0}", err.ToString());
            }
        }
        /// <summary>
        /// progress close
        /// </summary>
        public void close()
        {
            try
            {
                // Routes through the Close action of controlInvoker, while CloseForm does the same
                // with an anonymous delegate; the two differ only in their log message.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ControlInvoker(controlInvoker), this, null, ControlActionType.Close);
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when close... => {0}", err.ToString());
            }
        }

        /// <summary>
        /// 폼이 쇼 되었는지 확인 하기
        /// </summary>
        /// <returns></returns>
        public bool isShown()
        {
            return isShownField;
        }

        /// <summary>
        /// form shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleProgressForm_Shown(object sender, EventArgs e)
        {
            isShownField = true;
        }

        /// <summary>
        /// 폼의 결과가 보여지고 있는지 확인 한다.
        /// </summary>
        /// <returns></returns>
        public bool isResultShow()
        {
            return isResultShowField;
        }

        /// <summary>
        /// 폼에 단기(stop) 버튼이 클릭 되었는지 확이 한다
        /// </summary>
        /// <returns></returns>
        public bool isStopButtonClicked()
        {
            return isStopButtonClickedField;
        }

        /// <summary>
        /// 단기 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already true when the closing events run.
            isStopButtonClickedField = true;
            this.Close();
        }

        /// <summary>
        /// 단기버튼만 표시 한다.
        /// </summary>
        /// <param name="bShow"></param>
        public void visibleCloseButton(bool bShow)
        {
            try
            {
                // Acts on the panel holding btn_Stop, so the button is hidden or shown together
                // with its padding. The cross-thread path goes through the Visible action, whose
                // waiting-bar branch does not apply here.
                if (pnl_OneButton.InvokeRequired)
                {
                    pnl_OneButton.Invoke(new ControlInvoker(controlInvoker), pnl_OneButton, bShow, ControlActionType.Visible);
                }
                else
                {
                    pnl_OneButton.Visible = bShow;
                    pnl_OneButton.Invalidate();
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when visibleCloseButton... => {0}", err.ToString());
            }
        }

        /// <summary>
        /// 단기버튼을 활성화/비활성화 한다.
        /// </summary>
        /// <param name="bShow"></param>
        public void enableCloseButton(bool bShow)
        {
            try
            {
                // Disabling the panel also disables btn_Stop inside it.
                if (pnl_OneButton.InvokeRequired)
                {
                    pnl_OneButton.Invoke(new ControlInvoker(controlInvoker), pnl_OneButton, bShow, ControlActionType.Enable);
                }
                else
                {
                    pnl_OneButton.Enabled = bShow;
                    pnl_OneButton.Invalidate();
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when enableCloseButton... => {0}", err.ToString());
            }
        }
        /// <summary>
        /// 폼을 닫음
        /// </summary>
        public void CloseForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.Close();
                    }));
                }
                else
                {
                    Close();
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when progress popup closing... => {0}", err.ToString());
            }
        }

        /// <summary>
        /// 두버튼을 표시 한다.
        /// 좌측 버튼은 action 을 우측 버튼은 close
        /// </summary>
        /// <param name="leftButtonCaption"></param>
        /// <param name="rightButtonsCation"></param>
        public void switchTwoButtons(string leftButtonCaption, string rightButtonsCation)
        {
            try
            {
                // Each control is checked and updated separately. The two-button panel is shown
                // and captioned before the one-button panel is hidden, so the stop button is
                // replaced by the Action and Close pair.
                if (pnl_TwoButtons.InvokeRequired)
                {
                    pnl_TwoButtons.Invoke(new ControlInvoker(controlInvoker), pnl_TwoButtons, true, ControlActionType.Visible);
                }
                else
                {
                    pnl_TwoButtons.Visible = true;
                    pnl_TwoButtons.Invalidate();
                }

                if(btn_Action.InvokeRequired)
                {
                    btn_Action.Invoke(new ControlInvoker(controlInvoker), btn_Action, leftButtonCaption, ControlActionType.SetText);
                }
                else
                {
                    btn_Action.Text = leftButtonCaption;
                }

                if (btn_Close.InvokeRequired)
                {
                    btn_Close.Invoke(new ControlInvoker(controlInvoker), btn_Close, rightButtonsCation, ControlActionType.SetText);
                }
                else
                {
                    btn_Close.Text = rightButtonsCation;
                }

                if (pnl_OneButton.InvokeRequired)
                {
                    pnl_OneButton.Invoke(new ControlInvoker(controlInvoker), pnl_OneButton, false, ControlActionType.Visible);
                }
                else
                {
                    pnl_OneButton.Visible = false;
                }
            }
            catch (Exception err)
            {
                Logger.Error("Error when switchTwoButtons... => {0}", err.ToString());
            }
        }



        /// <summary>
        /// 두개버튼의 좌측 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Action_Click(object sender, EventArgs e)
        {
            // Only this button sets isResultShowField; btn_Close_Click closes without setting any
            // flag.
            isResultShowField = true;
            this.Close();
        }

        /// <summary>
        /// 두개버튼의 우측 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 중앙정렬 하기 pannel 리사이즈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_TwoButtons_Resize(object sender, EventArgs e)
        {
            // Splits the panel into side padding of a sixth of its width each and two equal
            // buttons docked left and right, aiming for a 15 gap. For a width of 250: margin 41,
            // button width (250 - 82 - 15) / 2 = 76. The pixel lost to integer division widens the
            // gap to 16.
            Panel pnl = sender as Panel;
            int INTERVAL_Buttons = 15;
            int nLeftMargin = pnl.Width / 6;
            int nButtonsWidth = (pnl.Width - (nLeftMargin * 2) - INTERVAL_Buttons) / 2;

            pnl.Padding = new Padding(nLeftMargin, 5, nLeftMargin, 5);
            btn_Action.Width = nButtonsWidth;
            btn_Close.Width = nButtonsWidth;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked controls stack in reverse order of addition, so the title sits on top, then
        /// the progress area, the stop panel and the two-button panel. The waiting bar and
        /// radProgressBar3 both fill the same panel, and the waiting bar starts hidden. MaximumSize
        /// caps autosizing at 400x300.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_addProgress = new Panel();
            this.radWaitingBar1 = new RadWaitingBar();
            this.segmentedRingWaitingBarIndicatorElement1 = new SegmentedRingWaitingBarIndicatorElement();
            this.radProgressBar3 = new RadProgressBar();
            this.lbl_ProgressTitle = new Label();
            this.pnl_OneButton = new Panel();
            this.btn_Stop = new Button();
            this.pnl_TwoButtons = new Panel();
            this.btn_Close = new Button();
            this.btn_Action = new Button();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.pnl_addProgress.SuspendLayout();
            ((ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((ISupportInitialize)(this.radProgressBar3)).BeginInit();
            this.pnl_OneButton.SuspendLayout();
            this.pnl_TwoButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_addProgress
            // 
            this.pnl_addProgress.Controls.Add(this.radWaitingBar1);
            this.pnl_addProgress.Controls.Add(this.radProgressBar3);
            this.pnl_addProgress.Dock = DockStyle.Top;
            this.pnl_addProgress.Location = new Point(0, 34);
            this.pnl_addProgress.Name = "pnl_addProgress";
            this.pnl_addProgress.Padding = new Padding(5);
            this.pnl_addProgress.Size = new Size(250, 110);
            this.pnl_addProgress.TabIndex = 6;
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Dock = DockStyle.Fill;
            this.radWaitingBar1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.radWaitingBar1.ForeColor = Color.Black;
            this.radWaitingBar1.Location = new Point(5, 5);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new Size(240, 100);
            this.radWaitingBar1.StretchIndicatorsHorizontally = true;
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.ThemeName = "VisualStudio2012Dark";
            this.radWaitingBar1.Visible = false;
            this.radWaitingBar1.WaitingIndicators.Add(this.segmentedRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 20;
            this.radWaitingBar1.WaitingStyle = (Telerik.WinControls.Enumerations.WaitingBarStyles)6;
            // 
            // segmentedRingWaitingBarIndicatorElement1
            // 
            this.segmentedRingWaitingBarIndicatorElement1.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.segmentedRingWaitingBarIndicatorElement1.Name = "segmentedRingWaitingBarIndicatorElement1";
            this.segmentedRingWaitingBarIndicatorElement1.TextAlignment = ContentAlignment.BottomCenter;
            // 
            // radProgressBar3
            // 
            this.radProgressBar3.Dock = DockStyle.Fill;
            this.radProgressBar3.Location = new Point(5, 5);
            this.radProgressBar3.Name = "radProgressBar3";
            this.radProgressBar3.Size = new Size(240, 100);
            this.radProgressBar3.TabIndex = 0;
            this.radProgressBar3.ThemeName = "VisualStudio2012Dark";
            // 
            // lbl_ProgressTitle
            // 
            this.lbl_ProgressTitle.Dock = DockStyle.Top;
            this.lbl_ProgressTitle.Font = new Font("굴림", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.lbl_ProgressTitle.ForeColor = Color.White;
            this.lbl_ProgressTitle.Location = new Point(0, 0);
            this.lbl_ProgressTitle.Name = "lbl_ProgressTitle";
            this.lbl_ProgressTitle.Size = new Size(250, 34);
            this.lbl_ProgressTitle.TabIndex = 7;
            this.lbl_ProgressTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_ProgressTitle.Visible = false;
            // 
            // pnl_OneButton
            // 
            this.pnl_OneButton.Controls.Add(this.btn_Stop);
            this.pnl_OneButton.Dock = DockStyle.Top;
            this.pnl_OneButton.Location = new Point(0, 144);
            this.pnl_OneButton.Name = "pnl_OneButton";
            this.pnl_OneButton.Padding = new Padding(70, 5, 70, 15);
            this.pnl_OneButton.Size = new Size(250, 58);
            this.pnl_OneButton.TabIndex = 8;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Dock = DockStyle.Fill;
            this.btn_Stop.Location = new Point(70, 5);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new Size(110, 38);
            this.btn_Stop.TabIndex = 2;
            this.btn_Stop.Text = "button1";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new EventHandler(this.btn_Stop_Click);
            // 
            // pnl_TwoButtons
            // 
            this.pnl_TwoButtons.Controls.Add(this.btn_Close);
            this.pnl_TwoButtons.Controls.Add(this.btn_Action);
            this.pnl_TwoButtons.Dock = DockStyle.Top;
            this.pnl_TwoButtons.Location = new Point(0, 202);
            this.pnl_TwoButtons.Name = "pnl_TwoButtons";
            this.pnl_TwoButtons.Padding = new Padding(20, 5, 20, 15);
            this.pnl_TwoButtons.Size = new Size(250, 58);
            this.pnl_TwoButtons.TabIndex = 9;
            this.pnl_TwoButtons.Visible = false;
            this.pnl_TwoButtons.Resize += new EventHandler(this.pnl_TwoButtons_Resize);
            // 
            // btn_Close
            // 
            this.btn_Close.AutoSize = true;
            this.btn_Close.Dock = DockStyle.Right;
            this.btn_Close.Location = new Point(116, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(114, 38);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // btn_Action
            // 
            this.btn_Action.AutoSize = true;
            this.btn_Action.Dock = DockStyle.Left;
            this.btn_Action.Location = new Point(20, 5);
            this.btn_Action.Name = "btn_Action";
            this.btn_Action.Size = new Size(110, 38);
            this.btn_Action.TabIndex = 2;
            this.btn_Action.Text = "Action";
            this.btn_Action.UseVisualStyleBackColor = true;
            this.btn_Action.Click += new EventHandler(this.btn_Action_Click);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(250, 234);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_TwoButtons);
            this.Controls.Add(this.pnl_OneButton);
            this.Controls.Add(this.pnl_addProgress);
            this.Controls.Add(this.lbl_ProgressTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(400, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(250, 0);
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.SimpleProgressForm_Shown);
            this.pnl_addProgress.ResumeLayout(false);
            ((ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((ISupportInitialize)(this.radProgressBar3)).EndInit();
            this.pnl_OneButton.ResumeLayout(false);
            this.pnl_TwoButtons.ResumeLayout(false);
            this.pnl_TwoButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each member picks a case in controlInvoker and fixes the type that case expects in
        /// value.
        /// </summary>
        enum ControlActionType
        {
            /// <summary>
            /// Control Text 값 변경하기
            /// </summary>
            SetText,
            /// <summary>
            /// progress Value를 변경한다.
            /// </summary>
            SetProgressValue,
            /// <summary>
            /// progress Maximum을 입력된 값으로 설정하고 Value를 0으로 초기화한다.
            /// </summary>
            SetProgressInitMaximum,
            /// <summary>
            /// 콘트롤을 보이거나 보이지 않게 한다.
            /// </summary>
            Visible,
            /// <summary>
            /// 콘트롤을 클로즈한다.
            /// </summary>
            Close,
            /// <summary>
            /// 콘트롤을 멈춘다.
            /// </summary>
            StopWaiting,
            /// <summary>
            /// 콘트롤을 활성화/비활성화 시킨다.
            /// </summary>
            Enable
        }
        /// <summary>
        /// Matches controlInvoker's signature so Invoke can pass the control, value and action as
        /// its argument array.
        /// </summary>
        private delegate void ControlInvoker(Control control, object value, ControlActionType type);
    }
}
