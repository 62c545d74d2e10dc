namespace net.jalbevio.forms
{
    partial class PamStatusForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radPanelTop = new Telerik.WinControls.UI.RadPanel();
            this.radLabelStepName = new Telerik.WinControls.UI.RadLabel();
            this.radLabelStepOrder = new Telerik.WinControls.UI.RadLabel();
            this.radPanelCenter = new Telerik.WinControls.UI.RadPanel();
            this.radLabelElapsedTimeTotal = new Telerik.WinControls.UI.RadLabel();
            this.radLabelElapsedTime = new Telerik.WinControls.UI.RadLabel();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.segmentedRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.SegmentedRingWaitingBarIndicatorElement();
            this.radPanelBottom = new Telerik.WinControls.UI.RadPanel();
            this.radButtonStop = new Telerik.WinControls.UI.RadButton();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelTop)).BeginInit();
            this.radPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStepName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStepOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelCenter)).BeginInit();
            this.radPanelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelElapsedTimeTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelElapsedTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelBottom)).BeginInit();
            this.radPanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonStop)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanelTop
            // 
            this.radPanelTop.Controls.Add(this.radLabelStepName);
            this.radPanelTop.Controls.Add(this.radLabelStepOrder);
            this.radPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanelTop.Location = new System.Drawing.Point(0, 0);
            this.radPanelTop.Name = "radPanelTop";
            this.radPanelTop.Size = new System.Drawing.Size(300, 40);
            this.radPanelTop.TabIndex = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelTop.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // radLabelStepName
            // 
            this.radLabelStepName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radLabelStepName.Location = new System.Drawing.Point(60, 11);
            this.radLabelStepName.Name = "radLabelStepName";
            this.radLabelStepName.Size = new System.Drawing.Size(230, 18);
            this.radLabelStepName.TabIndex = 1;
            this.radLabelStepName.Text = "";
            // 
            // radLabelStepOrder
            // 
            this.radLabelStepOrder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radLabelStepOrder.Location = new System.Drawing.Point(10, 11);
            this.radLabelStepOrder.Name = "radLabelStepOrder";
            this.radLabelStepOrder.Size = new System.Drawing.Size(45, 18);
            this.radLabelStepOrder.TabIndex = 0;
            this.radLabelStepOrder.Text = "";
            // 
            // radPanelCenter
            // 
            this.radPanelCenter.Controls.Add(this.radLabelElapsedTimeTotal);
            this.radPanelCenter.Controls.Add(this.radLabelElapsedTime);
            this.radPanelCenter.Controls.Add(this.radWaitingBar1);
            this.radPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelCenter.Location = new System.Drawing.Point(0, 40);
            this.radPanelCenter.Name = "radPanelCenter";
            this.radPanelCenter.Size = new System.Drawing.Size(300, 110);
            this.radPanelCenter.TabIndex = 1;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelCenter.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // radLabelElapsedTimeTotal
            // 
            this.radLabelElapsedTimeTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabelElapsedTimeTotal.Location = new System.Drawing.Point(10, 88);
            this.radLabelElapsedTimeTotal.Name = "radLabelElapsedTimeTotal";
            this.radLabelElapsedTimeTotal.Size = new System.Drawing.Size(130, 18);
            this.radLabelElapsedTimeTotal.TabIndex = 2;
            this.radLabelElapsedTimeTotal.Text = "Total (00:00:00)";
            // 
            // radLabelElapsedTime
            // 
            this.radLabelElapsedTime.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabelElapsedTime.Location = new System.Drawing.Point(150, 88);
            this.radLabelElapsedTime.Name = "radLabelElapsedTime";
            this.radLabelElapsedTime.Size = new System.Drawing.Size(140, 18);
            this.radLabelElapsedTime.TabIndex = 1;
            this.radLabelElapsedTime.Text = "Current Op(00:00:00)";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(10, 3);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(280, 80);
            this.radWaitingBar1.TabIndex = 0;
            this.radWaitingBar1.WaitingIndicators.Add(this.segmentedRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 50;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.SegmentedRing;
            // 
            // segmentedRingWaitingBarIndicatorElement1
            // 
            this.segmentedRingWaitingBarIndicatorElement1.Name = "segmentedRingWaitingBarIndicatorElement1";
            // 
            // radPanelBottom
            // 
            this.radPanelBottom.Controls.Add(this.radButtonStop);
            this.radPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanelBottom.Location = new System.Drawing.Point(0, 150);
            this.radPanelBottom.Name = "radPanelBottom";
            this.radPanelBottom.Size = new System.Drawing.Size(300, 40);
            this.radPanelBottom.TabIndex = 2;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelBottom.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // radButtonStop
            // 
            this.radButtonStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.radButtonStop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radButtonStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.radButtonStop.Location = new System.Drawing.Point(100, 8);
            this.radButtonStop.Name = "radButtonStop";
            this.radButtonStop.Size = new System.Drawing.Size(100, 24);
            this.radButtonStop.TabIndex = 0;
            this.radButtonStop.Text = "Stop PAM";
            this.radButtonStop.Click += new System.EventHandler(this.radButtonStop_Click);
            this.radButtonStop.MouseLeave += new System.EventHandler(this.radButtonStop_MouseLeave);
            this.radButtonStop.MouseHover += new System.EventHandler(this.radButtonStop_MouseHover);
            // 
            // PamStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(300, 190);
            this.Controls.Add(this.radPanelCenter);
            this.Controls.Add(this.radPanelBottom);
            this.Controls.Add(this.radPanelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PamStatusForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MIRELOR RPA PAM Status";
            this.Load += new System.EventHandler(this.PamStatusForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelTop)).EndInit();
            this.radPanelTop.ResumeLayout(false);
            this.radPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStepName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStepOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelCenter)).EndInit();
            this.radPanelCenter.ResumeLayout(false);
            this.radPanelCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelElapsedTimeTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelElapsedTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelBottom)).EndInit();
            this.radPanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonStop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
