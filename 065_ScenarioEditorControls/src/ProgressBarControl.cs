/*
 * Shows one or two progress bars in a borderless form and lets other threads update them. The
 * first bar takes two values and the second takes one. Calling setProgressBar2 switches the form
 * into double mode, which reveals the second bar's panel. Updates are marshalled onto the UI
 * thread through Invoke and are dropped while the window handle does not exist yet. invokeClose,
 * by contrast, waits for the handle before closing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScenarioEditorControls
{
    public class ProgressBarControl : Form
    {
        public enum ProgressBarType { single, @double }
        private ProgressBarType _progressBarType;
        private IContainer components = null;
        private Panel panel1;
        private Panel panel3;
        private RadProgressBar radProgressBar2;
        private Panel panel2;
        private RadProgressBar radProgressBar1;

        public ProgressBarControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting this shows the second bar's panel only for the double value. panel1 grows and
        /// shrinks with it, so the form's height follows.
        /// </summary>
        public ProgressBarType ProgressBarShowType
        {
            get { return _progressBarType; }
            set
            {
                _progressBarType = value;
                panel3.Visible = _progressBarType == ProgressBarType.@double;
            }
        }

        public void setProgressBar1(string text, int progressValue1, int progressValue2, int max)
        {
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(delegate
                {
                    // Maximum is set before the range checks, so both values are tested against
                    // the new maximum. A value outside Minimum..max returns early. With max 100
                    // and progressValue1 120, Maximum becomes 100 but neither value nor the text
                    // changes. A bad progressValue2 leaves Value1 already updated.
                    radProgressBar1.Maximum = max;

                    if (progressValue1 <= max && progressValue1 >= radProgressBar1.Minimum)
                        radProgressBar1.Value1 = progressValue1;
                    else
                        return;

                    if (progressValue2 <= max && progressValue2 >= radProgressBar1.Minimum)
                        radProgressBar1.Value2 = progressValue2;
                    else
                        return;

                    radProgressBar1.Text = text;
                    radProgressBar1.Update();
                }));
            }
        }
        public int getProgressBar1Value1()
        {
            return radProgressBar1.Value1;
        }
        public int getProgressBar1Value2()
        {
            return radProgressBar1.Value2;
        }

        public void setProgressBar2(string text, int progressValue, int max)
        {
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(delegate
                {
                    // Any update to the second bar forces double mode, so its panel becomes
                    // visible.
                    if(ProgressBarShowType == ProgressBarType.single)
                    {
                        ProgressBarShowType = ProgressBarType.@double;
                    }

                    radProgressBar2.Maximum = max;

                    if (progressValue <= max && progressValue >= radProgressBar2.Minimum)
                        radProgressBar2.Value1 = progressValue;
                    else
                        return;

                    radProgressBar2.Text = text;
                    radProgressBar2.Update();
                }));
            }
        }
        public int getProgressBar2Value()
        {
            return radProgressBar2.Value1;
        }


        /// <summary>
        /// Polls with DelayNew(100) until the handle exists, blocking the caller, so a close
        /// requested before the form is shown still reaches the UI thread.
        /// </summary>
        public void invokeClose()
        {
            while (!IsHandleCreated)
            {
                net.beltero.pc.scenarioeditorUtils.ControlEventUtil.DelayNew(100);
            }
            this.Invoke(new MethodInvoker(delegate
            {
                Close();
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.radProgressBar2 = new RadProgressBar();
            this.panel2 = new Panel();
            this.radProgressBar1 = new RadProgressBar();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.radProgressBar2)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.radProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(0, 0);
            this.panel1.MinimumSize = new Size(360, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(360, 108);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.radProgressBar2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 54);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(10);
            this.panel3.Size = new Size(360, 54);
            this.panel3.TabIndex = 2;
            this.panel3.Visible = false;
            // 
            // radProgressBar2
            // 
            this.radProgressBar2.Location = new Point(10, 10);
            this.radProgressBar2.Margin = new Padding(0);
            this.radProgressBar2.Name = "radProgressBar2";
            this.radProgressBar2.Size = new Size(341, 34);
            this.radProgressBar2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.radProgressBar1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(360, 54);
            this.panel2.TabIndex = 1;
            // 
            // radProgressBar1
            // 
            this.radProgressBar1.Location = new Point(10, 10);
            this.radProgressBar1.Margin = new Padding(0);
            this.radProgressBar1.Name = "radProgressBar1";
            this.radProgressBar1.Size = new Size(341, 34);
            this.radProgressBar1.TabIndex = 0;
            // 
            // ProgressBarControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(365, 199);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ProgressBar";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.radProgressBar2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.radProgressBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
