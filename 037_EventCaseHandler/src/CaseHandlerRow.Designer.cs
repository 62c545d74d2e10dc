namespace EventCaseHandler
{
	partial class CaseHandlerRow
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を false に設定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.pnl_CaseDecisionRow = new System.Windows.Forms.Panel();
			this.pnl_CaseDecisionCombobox = new System.Windows.Forms.Panel();
			this.cbo_CaseDecisionRow = new CommonComponent.SSComboBox();
			this.btn_Close = new CommonComponent.SSButton();
			this.pnl_CaseDecisionLabel = new System.Windows.Forms.Panel();
			this.txt_CaseDecisionRowCase = new CommonComponent.SSTextBox();
			this.pnl_ActionValue = new System.Windows.Forms.Panel();
			this.pnl_ActionValueComboBox = new System.Windows.Forms.Panel();
			this.txt_ActionValue = new CommonComponent.SSTextBox();
			this.pnl_ActionValueLabel = new System.Windows.Forms.Panel();
			this.lbl_ActionValue = new System.Windows.Forms.Label();
			this.pnl_ActionStep = new System.Windows.Forms.Panel();
			this.pnl_ActionStepCombobox = new System.Windows.Forms.Panel();
			this.cbo_ActionStep = new CommonComponent.SSComboBox();
			this.pnl_ActionStepLabel = new System.Windows.Forms.Panel();
			this.lbl_ActionStep = new System.Windows.Forms.Label();
			this.pnl_CaseDecisionRow.SuspendLayout();
			this.pnl_CaseDecisionCombobox.SuspendLayout();
			this.pnl_CaseDecisionLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_CaseDecisionRowCase)).BeginInit();
			this.pnl_ActionValue.SuspendLayout();
			this.pnl_ActionValueComboBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_ActionValue)).BeginInit();
			this.pnl_ActionValueLabel.SuspendLayout();
			this.pnl_ActionStep.SuspendLayout();
			this.pnl_ActionStepCombobox.SuspendLayout();
			this.pnl_ActionStepLabel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl_CaseDecisionRow
			// 
			this.pnl_CaseDecisionRow.AutoSize = true;
			this.pnl_CaseDecisionRow.Controls.Add(this.pnl_CaseDecisionCombobox);
			this.pnl_CaseDecisionRow.Controls.Add(this.pnl_CaseDecisionLabel);
			this.pnl_CaseDecisionRow.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_CaseDecisionRow.Location = new System.Drawing.Point(2, 2);
			this.pnl_CaseDecisionRow.Margin = new System.Windows.Forms.Padding(0);
			this.pnl_CaseDecisionRow.MinimumSize = new System.Drawing.Size(0, 20);
			this.pnl_CaseDecisionRow.Name = "pnl_CaseDecisionRow";
			this.pnl_CaseDecisionRow.Size = new System.Drawing.Size(296, 20);
			this.pnl_CaseDecisionRow.TabIndex = 0;
			// 
			// pnl_CaseDecisionCombobox
			// 
			this.pnl_CaseDecisionCombobox.Controls.Add(this.cbo_CaseDecisionRow);
			this.pnl_CaseDecisionCombobox.Controls.Add(this.btn_Close);
			this.pnl_CaseDecisionCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_CaseDecisionCombobox.Location = new System.Drawing.Point(120, 0);
			this.pnl_CaseDecisionCombobox.Name = "pnl_CaseDecisionCombobox";
			this.pnl_CaseDecisionCombobox.Size = new System.Drawing.Size(176, 20);
			this.pnl_CaseDecisionCombobox.TabIndex = 1;
			// 
			// cbo_CaseDecisionRow
			// 
			this.cbo_CaseDecisionRow.BorderColor = System.Drawing.Color.Empty;
			this.cbo_CaseDecisionRow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbo_CaseDecisionRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_CaseDecisionRow.FormattingEnabled = true;
			this.cbo_CaseDecisionRow.invalidate = false;
			this.cbo_CaseDecisionRow.Location = new System.Drawing.Point(0, 0);
			this.cbo_CaseDecisionRow.Name = "cbo_CaseDecisionRow";
			this.cbo_CaseDecisionRow.Size = new System.Drawing.Size(151, 20);
			this.cbo_CaseDecisionRow.TabIndex = 0;
			this.cbo_CaseDecisionRow.SelectedIndexChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SelectedIndexChanged);
			this.cbo_CaseDecisionRow.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
			// 
			// btn_Close
			// 
			this.btn_Close.AutoSize = true;
			this.btn_Close.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_Close.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_Close.Down = null;
			this.btn_Close.invalidate = false;
			this.btn_Close.Location = new System.Drawing.Point(151, 0);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Normal = null;
			this.btn_Close.Over = null;
			this.btn_Close.Size = new System.Drawing.Size(25, 20);
			this.btn_Close.TabIndex = 1;
			this.btn_Close.Text = "×";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// pnl_CaseDecisionLabel
			// 
			this.pnl_CaseDecisionLabel.Controls.Add(this.txt_CaseDecisionRowCase);
			this.pnl_CaseDecisionLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_CaseDecisionLabel.Location = new System.Drawing.Point(0, 0);
			this.pnl_CaseDecisionLabel.Name = "pnl_CaseDecisionLabel";
			this.pnl_CaseDecisionLabel.Size = new System.Drawing.Size(120, 20);
			this.pnl_CaseDecisionLabel.TabIndex = 0;
			// 
			// txt_CaseDecisionRowCase
			// 
			this.txt_CaseDecisionRowCase.AllowDrop = true;
			this.txt_CaseDecisionRowCase.BorderColor = System.Drawing.Color.Empty;
			this.txt_CaseDecisionRowCase.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_CaseDecisionRowCase.invalidate = false;
			this.txt_CaseDecisionRowCase.Location = new System.Drawing.Point(0, 1);
			this.txt_CaseDecisionRowCase.Margin = new System.Windows.Forms.Padding(0);
			this.txt_CaseDecisionRowCase.Name = "txt_CaseDecisionRowCase";
			this.txt_CaseDecisionRowCase.Size = new System.Drawing.Size(86, 19);
			this.txt_CaseDecisionRowCase.TabIndex = 0;
			this.txt_CaseDecisionRowCase.TextWithoutWatermark = "";
			this.txt_CaseDecisionRowCase.Watermark = null;
			this.txt_CaseDecisionRowCase.TextChanged += new System.EventHandler(this.txt_CaseDecisionRowCase_TextChanged);
			this.txt_CaseDecisionRowCase.Leave += new System.EventHandler(this.txt_CaseDecisionRowCase_Leave);
			// 
			// pnl_ActionValue
			// 
			this.pnl_ActionValue.AutoSize = true;
			this.pnl_ActionValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnl_ActionValue.Controls.Add(this.pnl_ActionValueComboBox);
			this.pnl_ActionValue.Controls.Add(this.pnl_ActionValueLabel);
			this.pnl_ActionValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_ActionValue.Location = new System.Drawing.Point(2, 22);
			this.pnl_ActionValue.MinimumSize = new System.Drawing.Size(0, 19);
			this.pnl_ActionValue.Name = "pnl_ActionValue";
			this.pnl_ActionValue.Size = new System.Drawing.Size(296, 19);
			this.pnl_ActionValue.TabIndex = 1;
			// 
			// pnl_ActionValueComboBox
			// 
			this.pnl_ActionValueComboBox.Controls.Add(this.txt_ActionValue);
			this.pnl_ActionValueComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_ActionValueComboBox.Location = new System.Drawing.Point(208, 0);
			this.pnl_ActionValueComboBox.Name = "pnl_ActionValueComboBox";
			this.pnl_ActionValueComboBox.Size = new System.Drawing.Size(88, 19);
			this.pnl_ActionValueComboBox.TabIndex = 1;
			// 
			// txt_ActionValue
			// 
			this.txt_ActionValue.AllowDrop = true;
			this.txt_ActionValue.BorderColor = System.Drawing.Color.Empty;
			this.txt_ActionValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_ActionValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txt_ActionValue.invalidate = false;
			this.txt_ActionValue.Location = new System.Drawing.Point(0, 0);
			this.txt_ActionValue.Margin = new System.Windows.Forms.Padding(0);
			this.txt_ActionValue.Name = "txt_ActionValue";
			this.txt_ActionValue.Size = new System.Drawing.Size(88, 19);
			this.txt_ActionValue.TabIndex = 1;
			this.txt_ActionValue.TextWithoutWatermark = "";
			this.txt_ActionValue.Watermark = null;
			this.txt_ActionValue.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
			// 
			// pnl_ActionValueLabel
			// 
			this.pnl_ActionValueLabel.Controls.Add(this.lbl_ActionValue);
			this.pnl_ActionValueLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_ActionValueLabel.Location = new System.Drawing.Point(0, 0);
			this.pnl_ActionValueLabel.Name = "pnl_ActionValueLabel";
			this.pnl_ActionValueLabel.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.pnl_ActionValueLabel.Size = new System.Drawing.Size(208, 19);
			this.pnl_ActionValueLabel.TabIndex = 0;
			// 
			// lbl_ActionValue
			// 
			this.lbl_ActionValue.AutoEllipsis = true;
			this.lbl_ActionValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_ActionValue.Location = new System.Drawing.Point(30, 0);
			this.lbl_ActionValue.Name = "lbl_ActionValue";
			this.lbl_ActionValue.Size = new System.Drawing.Size(178, 19);
			this.lbl_ActionValue.TabIndex = 0;
			this.lbl_ActionValue.Text = "No case";
			this.lbl_ActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnl_ActionStep
			// 
			this.pnl_ActionStep.AutoSize = true;
			this.pnl_ActionStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnl_ActionStep.Controls.Add(this.pnl_ActionStepCombobox);
			this.pnl_ActionStep.Controls.Add(this.pnl_ActionStepLabel);
			this.pnl_ActionStep.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_ActionStep.Location = new System.Drawing.Point(2, 41);
			this.pnl_ActionStep.MinimumSize = new System.Drawing.Size(0, 20);
			this.pnl_ActionStep.Name = "pnl_ActionStep";
			this.pnl_ActionStep.Size = new System.Drawing.Size(296, 20);
			this.pnl_ActionStep.TabIndex = 2;
			// 
			// pnl_ActionStepCombobox
			// 
			this.pnl_ActionStepCombobox.Controls.Add(this.cbo_ActionStep);
			this.pnl_ActionStepCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_ActionStepCombobox.Location = new System.Drawing.Point(120, 0);
			this.pnl_ActionStepCombobox.Name = "pnl_ActionStepCombobox";
			this.pnl_ActionStepCombobox.Size = new System.Drawing.Size(176, 20);
			this.pnl_ActionStepCombobox.TabIndex = 1;
			// 
			// cbo_ActionStep
			// 
			this.cbo_ActionStep.BorderColor = System.Drawing.Color.Empty;
			this.cbo_ActionStep.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbo_ActionStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_ActionStep.FormattingEnabled = true;
			this.cbo_ActionStep.invalidate = false;
			this.cbo_ActionStep.Location = new System.Drawing.Point(0, 0);
			this.cbo_ActionStep.Name = "cbo_ActionStep";
			this.cbo_ActionStep.Size = new System.Drawing.Size(176, 20);
			this.cbo_ActionStep.TabIndex = 1;
			this.cbo_ActionStep.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
			// 
			// pnl_ActionStepLabel
			// 
			this.pnl_ActionStepLabel.Controls.Add(this.lbl_ActionStep);
			this.pnl_ActionStepLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_ActionStepLabel.Location = new System.Drawing.Point(0, 0);
			this.pnl_ActionStepLabel.Name = "pnl_ActionStepLabel";
			this.pnl_ActionStepLabel.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.pnl_ActionStepLabel.Size = new System.Drawing.Size(120, 20);
			this.pnl_ActionStepLabel.TabIndex = 0;
			// 
			// lbl_ActionStep
			// 
			this.lbl_ActionStep.AutoEllipsis = true;
			this.lbl_ActionStep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_ActionStep.Location = new System.Drawing.Point(30, 0);
			this.lbl_ActionStep.Name = "lbl_ActionStep";
			this.lbl_ActionStep.Size = new System.Drawing.Size(90, 20);
			this.lbl_ActionStep.TabIndex = 0;
			this.lbl_ActionStep.Text = "Step";
			this.lbl_ActionStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CaseHandlerRow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.pnl_ActionStep);
			this.Controls.Add(this.pnl_ActionValue);
			this.Controls.Add(this.pnl_CaseDecisionRow);
			this.MinimumSize = new System.Drawing.Size(300, 0);
			this.Name = "CaseHandlerRow";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.Size = new System.Drawing.Size(300, 63);
			this.pnl_CaseDecisionRow.ResumeLayout(false);
			this.pnl_CaseDecisionCombobox.ResumeLayout(false);
			this.pnl_CaseDecisionCombobox.PerformLayout();
			this.pnl_CaseDecisionLabel.ResumeLayout(false);
			this.pnl_CaseDecisionLabel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_CaseDecisionRowCase)).EndInit();
			this.pnl_ActionValue.ResumeLayout(false);
			this.pnl_ActionValueComboBox.ResumeLayout(false);
			this.pnl_ActionValueComboBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_ActionValue)).EndInit();
			this.pnl_ActionValueLabel.ResumeLayout(false);
			this.pnl_ActionStep.ResumeLayout(false);
			this.pnl_ActionStepCombobox.ResumeLayout(false);
			this.pnl_ActionStepLabel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel pnl_CaseDecisionRow;
		private System.Windows.Forms.Panel pnl_CaseDecisionCombobox;
		private CommonComponent.SSComboBox cbo_CaseDecisionRow;
		private System.Windows.Forms.Panel pnl_CaseDecisionLabel;
		private CommonComponent.SSTextBox txt_CaseDecisionRowCase;
		private System.Windows.Forms.Panel pnl_ActionValue;
		private System.Windows.Forms.Panel pnl_ActionValueComboBox;
		private System.Windows.Forms.Panel pnl_ActionValueLabel;
		private System.Windows.Forms.Label lbl_ActionValue;
		private CommonComponent.SSTextBox txt_ActionValue;
		private System.Windows.Forms.Panel pnl_ActionStep;
		private System.Windows.Forms.Panel pnl_ActionStepCombobox;
		private CommonComponent.SSComboBox cbo_ActionStep;
		private System.Windows.Forms.Panel pnl_ActionStepLabel;
		private System.Windows.Forms.Label lbl_ActionStep;
		private CommonComponent.SSButton btn_Close;
	}
}
