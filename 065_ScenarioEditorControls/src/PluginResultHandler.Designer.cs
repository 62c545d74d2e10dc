namespace ScenarioEditorControls {
    partial class PluginResultHandler {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnl_ResultCodeJumpStep = new System.Windows.Forms.Panel();
            this.lbl_ResultCodeJumpStep = new System.Windows.Forms.Label();
            this.pnl_ResultCodeValue = new System.Windows.Forms.Panel();
            this.lbl_ResultCodeValue = new System.Windows.Forms.Label();
            this.pnl_ResultCodeAction = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbo_ResultCodeJumpStep = new CommonComponent.SSComboBox();
            this.txt_ResultCodeValue = new CommonComponent.SSTextBox();
            this.cbo_ResultCodeAction = new CommonComponent.SSComboBox();
            this.nud_ResultCode = new CommonComponent.SSNumericUpDown();
            this.btn_Delete = new CommonComponent.SSButton();
            this.panel1.SuspendLayout();
            this.pnl_ResultCodeJumpStep.SuspendLayout();
            this.pnl_ResultCodeValue.SuspendLayout();
            this.pnl_ResultCodeAction.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ResultCodeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResultCode)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.pnl_ResultCodeJumpStep);
            this.panel1.Controls.Add(this.pnl_ResultCodeValue);
            this.panel1.Controls.Add(this.pnl_ResultCodeAction);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.MinimumSize = new System.Drawing.Size(250, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(294, 90);
            this.panel1.TabIndex = 0;
            // 
            // pnl_ResultCodeJumpStep
            // 
            this.pnl_ResultCodeJumpStep.Controls.Add(this.cbo_ResultCodeJumpStep);
            this.pnl_ResultCodeJumpStep.Controls.Add(this.lbl_ResultCodeJumpStep);
            this.pnl_ResultCodeJumpStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ResultCodeJumpStep.Location = new System.Drawing.Point(0, 60);
            this.pnl_ResultCodeJumpStep.Name = "pnl_ResultCodeJumpStep";
            this.pnl_ResultCodeJumpStep.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_ResultCodeJumpStep.Size = new System.Drawing.Size(294, 30);
            this.pnl_ResultCodeJumpStep.TabIndex = 179;
            this.pnl_ResultCodeJumpStep.Visible = false;
            // 
            // lbl_ResultCodeJumpStep
            // 
            this.lbl_ResultCodeJumpStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ResultCodeJumpStep.Location = new System.Drawing.Point(2, 2);
            this.lbl_ResultCodeJumpStep.Name = "lbl_ResultCodeJumpStep";
            this.lbl_ResultCodeJumpStep.Size = new System.Drawing.Size(64, 26);
            this.lbl_ResultCodeJumpStep.TabIndex = 167;
            this.lbl_ResultCodeJumpStep.Text = "Step";
            this.lbl_ResultCodeJumpStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ResultCodeValue
            // 
            this.pnl_ResultCodeValue.Controls.Add(this.txt_ResultCodeValue);
            this.pnl_ResultCodeValue.Controls.Add(this.lbl_ResultCodeValue);
            this.pnl_ResultCodeValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ResultCodeValue.Location = new System.Drawing.Point(0, 30);
            this.pnl_ResultCodeValue.Name = "pnl_ResultCodeValue";
            this.pnl_ResultCodeValue.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_ResultCodeValue.Size = new System.Drawing.Size(294, 30);
            this.pnl_ResultCodeValue.TabIndex = 176;
            this.pnl_ResultCodeValue.Visible = false;
            // 
            // lbl_ResultCodeValue
            // 
            this.lbl_ResultCodeValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ResultCodeValue.Location = new System.Drawing.Point(2, 2);
            this.lbl_ResultCodeValue.Name = "lbl_ResultCodeValue";
            this.lbl_ResultCodeValue.Size = new System.Drawing.Size(119, 26);
            this.lbl_ResultCodeValue.TabIndex = 167;
            this.lbl_ResultCodeValue.Text = "none";
            this.lbl_ResultCodeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ResultCodeAction
            // 
            this.pnl_ResultCodeAction.Controls.Add(this.cbo_ResultCodeAction);
            this.pnl_ResultCodeAction.Controls.Add(this.nud_ResultCode);
            this.pnl_ResultCodeAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ResultCodeAction.Location = new System.Drawing.Point(0, 0);
            this.pnl_ResultCodeAction.Name = "pnl_ResultCodeAction";
            this.pnl_ResultCodeAction.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_ResultCodeAction.Size = new System.Drawing.Size(294, 30);
            this.pnl_ResultCodeAction.TabIndex = 177;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Delete);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(296, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 95);
            this.panel2.TabIndex = 2;
            // 
            // cbo_ResultCodeJumpStep
            // 
            this.cbo_ResultCodeJumpStep.BackColor = System.Drawing.SystemColors.Window;
            this.cbo_ResultCodeJumpStep.BorderColor = System.Drawing.Color.Empty;
            this.cbo_ResultCodeJumpStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_ResultCodeJumpStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ResultCodeJumpStep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_ResultCodeJumpStep.FormattingEnabled = true;
            this.cbo_ResultCodeJumpStep.Location = new System.Drawing.Point(142, 2);
            this.cbo_ResultCodeJumpStep.Name = "cbo_ResultCodeJumpStep";
            this.cbo_ResultCodeJumpStep.Size = new System.Drawing.Size(150, 20);
            this.cbo_ResultCodeJumpStep.TabIndex = 168;
            this.cbo_ResultCodeJumpStep.VisibleChanged += new System.EventHandler(this.cbo_ResultCodeJumpStep_VisibleChanged);
            // 
            // txt_ResultCodeValue
            // 
            this.txt_ResultCodeValue.AllowDrop = true;
            this.txt_ResultCodeValue.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ResultCodeValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_ResultCodeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_ResultCodeValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_ResultCodeValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_ResultCodeValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_ResultCodeValue.Location = new System.Drawing.Point(142, 2);
            this.txt_ResultCodeValue.Name = "txt_ResultCodeValue";
            this.txt_ResultCodeValue.Size = new System.Drawing.Size(150, 19);
            this.txt_ResultCodeValue.TabIndex = 168;
            this.txt_ResultCodeValue.TextWithoutWatermark = "";
            this.txt_ResultCodeValue.Watermark = null;
            // 
            // cbo_ResultCodeAction
            // 
            this.cbo_ResultCodeAction.BorderColor = System.Drawing.Color.Empty;
            this.cbo_ResultCodeAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_ResultCodeAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ResultCodeAction.FormattingEnabled = true;
            this.cbo_ResultCodeAction.Location = new System.Drawing.Point(142, 2);
            this.cbo_ResultCodeAction.Name = "cbo_ResultCodeAction";
            this.cbo_ResultCodeAction.Size = new System.Drawing.Size(150, 20);
            this.cbo_ResultCodeAction.TabIndex = 2;
            this.cbo_ResultCodeAction.SelectedIndexChanged += new System.EventHandler(this.cbo_ResultCodeAction_SelectedIndexChanged);
            // 
            // nud_ResultCode
            // 
            this.nud_ResultCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.nud_ResultCode.Location = new System.Drawing.Point(2, 2);
            this.nud_ResultCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_ResultCode.Name = "nud_ResultCode";
            this.nud_ResultCode.Size = new System.Drawing.Size(70, 21);
            this.nud_ResultCode.TabIndex = 3;
            this.nud_ResultCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Delete.Down = null;
            this.btn_Delete.Location = new System.Drawing.Point(0, 0);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Normal = null;
            this.btn_Delete.Over = null;
            this.btn_Delete.Size = new System.Drawing.Size(30, 95);
            this.btn_Delete.TabIndex = 1;
            this.btn_Delete.Text = "Ⅹ";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // PluginResultHandler
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "PluginResultHandler";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(328, 99);
            this.panel1.ResumeLayout(false);
            this.pnl_ResultCodeJumpStep.ResumeLayout(false);
            this.pnl_ResultCodeValue.ResumeLayout(false);
            this.pnl_ResultCodeValue.PerformLayout();
            this.pnl_ResultCodeAction.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_ResultCodeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ResultCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnl_ResultCodeJumpStep;
        public CommonComponent.SSComboBox cbo_ResultCodeJumpStep;
        private System.Windows.Forms.Label lbl_ResultCodeJumpStep;
        private System.Windows.Forms.Panel pnl_ResultCodeValue;
        private CommonComponent.SSTextBox txt_ResultCodeValue;
        private System.Windows.Forms.Label lbl_ResultCodeValue;
        private System.Windows.Forms.Panel pnl_ResultCodeAction;
        private CommonComponent.SSComboBox cbo_ResultCodeAction;
        private CommonComponent.SSNumericUpDown nud_ResultCode;
        private CommonComponent.SSButton btn_Delete;
        private System.Windows.Forms.Panel panel2;
    }
}
