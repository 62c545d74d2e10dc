namespace BeldeTix {
    partial class UserCheckBox {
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
            this.pbox_Check = new System.Windows.Forms.PictureBox();
            this.lbl_CheckBoxText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Check)).BeginInit();
            this.SuspendLayout();
            // 
            // pbox_Check
            // 
            this.pbox_Check.Image = global::BeldeTix.Properties.Resources.checkbox0;
            this.pbox_Check.Location = new System.Drawing.Point(0, 0);
            this.pbox_Check.Margin = new System.Windows.Forms.Padding(0);
            this.pbox_Check.Name = "pbox_Check";
            this.pbox_Check.Size = new System.Drawing.Size(21, 22);
            this.pbox_Check.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Check.TabIndex = 0;
            this.pbox_Check.TabStop = false;
            this.pbox_Check.SizeChanged += new System.EventHandler(this.pbox_Check_SizeChanged);
            // 
            // lbl_CheckBoxText
            // 
            this.lbl_CheckBoxText.AutoSize = true;
            this.lbl_CheckBoxText.Location = new System.Drawing.Point(48, 0);
            this.lbl_CheckBoxText.Name = "lbl_CheckBoxText";
            this.lbl_CheckBoxText.Size = new System.Drawing.Size(38, 12);
            this.lbl_CheckBoxText.TabIndex = 1;
            this.lbl_CheckBoxText.Text = "label1";
            this.lbl_CheckBoxText.SizeChanged += new System.EventHandler(this.lbl_CheckBoxText_SizeChanged);
            // 
            // UserCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_CheckBoxText);
            this.Controls.Add(this.pbox_Check);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserCheckBox";
            this.Size = new System.Drawing.Size(89, 22);
            this.Load += new System.EventHandler(this.UserCheckBox_Load);
            this.SizeChanged += new System.EventHandler(this.UserCheckBox_SizeChanged);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserCheckBox_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Check)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbox_Check;
        private System.Windows.Forms.Label lbl_CheckBoxText;

    }
}
