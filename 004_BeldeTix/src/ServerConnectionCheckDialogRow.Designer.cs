using Telerik.WinControls.UI;

namespace BeldeTix {
    partial class ServerConnectionCheckDialogRow {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbox_Failure = new System.Windows.Forms.PictureBox();
            this.pbox_Success = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Failure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(61, 32);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pbox_Failure);
            this.panel2.Controls.Add(this.pbox_Success);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.radWaitingBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(188, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(42, 35);
            this.panel2.TabIndex = 1;
            // 
            // pbox_Failure
            // 
            this.pbox_Failure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbox_Failure.Location = new System.Drawing.Point(5, 5);
            this.pbox_Failure.Name = "pbox_Failure";
            this.pbox_Failure.Padding = new System.Windows.Forms.Padding(5);
            this.pbox_Failure.Size = new System.Drawing.Size(32, 25);
            this.pbox_Failure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_Failure.TabIndex = 3;
            this.pbox_Failure.TabStop = false;
            this.pbox_Failure.Visible = false;
            // 
            // pbox_Success
            // 
            this.pbox_Success.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbox_Success.Location = new System.Drawing.Point(5, 5);
            this.pbox_Success.Name = "pbox_Success";
            this.pbox_Success.Padding = new System.Windows.Forms.Padding(5);
            this.pbox_Success.Size = new System.Drawing.Size(32, 25);
            this.pbox_Success.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_Success.TabIndex = 2;
            this.pbox_Success.TabStop = false;
            this.pbox_Success.Visible = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(5, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radWaitingBar1.Location = new System.Drawing.Point(5, 5);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(32, 25);
            this.radWaitingBar1.TabIndex = 0;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.Visible = false;
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 50;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsRing;
            // 
            // dotsRingWaitingBarIndicatorElement1
            // 
            this.dotsRingWaitingBarIndicatorElement1.DotRadius = 6;
            this.dotsRingWaitingBarIndicatorElement1.ElementCount = 9;
            this.dotsRingWaitingBarIndicatorElement1.GradientAngle = 80F;
            this.dotsRingWaitingBarIndicatorElement1.LastDotRadius = 1;
            this.dotsRingWaitingBarIndicatorElement1.Name = "dotsRingWaitingBarIndicatorElement1";
            this.dotsRingWaitingBarIndicatorElement1.Radius = 9;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.label3.Size = new System.Drawing.Size(188, 35);
            this.label3.TabIndex = 2;
            this.label3.Text = ".............................................................................................................................";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerConnectionCheckDialogRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(230, 0);
            this.Name = "ServerConnectionCheckDialogRow";
            this.Size = new System.Drawing.Size(230, 35);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Failure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Success)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private RadWaitingBar radWaitingBar1;
        private System.Windows.Forms.Label label2;
        private DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private System.Windows.Forms.PictureBox pbox_Success;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbox_Failure;
    }
}
