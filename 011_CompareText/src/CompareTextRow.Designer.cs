namespace CompareText
{
    partial class CompareTextRow
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.pnl_RelationalOperator = new System.Windows.Forms.Panel();
            this.cbo_RelationalOperator = new CommonComponent.SSComboBox();
            this.pnl_ReftValue = new System.Windows.Forms.Panel();
            this.cbo_LeftValue = new UserVariableControl.VariableComboBox();
            this.pnl_LogicalOperator = new System.Windows.Forms.Panel();
            this.cbo_LogicalOperator = new CommonComponent.SSComboBox();
            this.pnl_RightValue = new System.Windows.Forms.Panel();
            this.cbo_RightValue = new UserVariableControl.VariableComboBox();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_AddButton = new System.Windows.Forms.Panel();
            this.btn_AddButton = new CommonComponent.SSButton();
            this.pnl_RelationalOperator.SuspendLayout();
            this.pnl_ReftValue.SuspendLayout();
            this.pnl_LogicalOperator.SuspendLayout();
            this.pnl_RightValue.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.pnl_AddButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_RelationalOperator
            // 
            this.pnl_RelationalOperator.AutoSize = true;
            this.pnl_RelationalOperator.Controls.Add(this.cbo_RelationalOperator);
            this.pnl_RelationalOperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_RelationalOperator.Location = new System.Drawing.Point(0, 0);
            this.pnl_RelationalOperator.MinimumSize = new System.Drawing.Size(55, 0);
            this.pnl_RelationalOperator.Name = "pnl_RelationalOperator";
            this.pnl_RelationalOperator.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_RelationalOperator.Size = new System.Drawing.Size(55, 33);
            this.pnl_RelationalOperator.TabIndex = 0;
            // 
            // cbo_RelationalOperator
            // 
            this.cbo_RelationalOperator.BorderColor = System.Drawing.Color.Empty;
            this.cbo_RelationalOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_RelationalOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_RelationalOperator.FormattingEnabled = true;
            this.cbo_RelationalOperator.invalidate = false;
            this.cbo_RelationalOperator.Location = new System.Drawing.Point(2, 2);
            this.cbo_RelationalOperator.Name = "cbo_RelationalOperator";
            this.cbo_RelationalOperator.Size = new System.Drawing.Size(51, 20);
            this.cbo_RelationalOperator.TabIndex = 0;
            this.cbo_RelationalOperator.Visible = false;
            // 
            // pnl_ReftValue
            // 
            this.pnl_ReftValue.Controls.Add(this.cbo_LeftValue);
            this.pnl_ReftValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_ReftValue.Location = new System.Drawing.Point(55, 0);
            this.pnl_ReftValue.MinimumSize = new System.Drawing.Size(100, 0);
            this.pnl_ReftValue.Name = "pnl_ReftValue";
            this.pnl_ReftValue.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_ReftValue.Size = new System.Drawing.Size(121, 33);
            this.pnl_ReftValue.TabIndex = 1;
            // 
            // cbo_LeftValue
            // 
            this.cbo_LeftValue.AutoSize = true;
            this.cbo_LeftValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_LeftValue.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.Common;
            this.cbo_LeftValue.invalidate = false;
            this.cbo_LeftValue.Location = new System.Drawing.Point(2, 2);
            this.cbo_LeftValue.Name = "cbo_LeftValue";
            this.cbo_LeftValue.ShowHelpButton = false;
            this.cbo_LeftValue.Size = new System.Drawing.Size(117, 29);
            this.cbo_LeftValue.TabIndex = 0;
            this.cbo_LeftValue.WhatToShowList = UserVariableControl.VariableComboBox.ShowListType.Variable;
            // 
            // pnl_LogicalOperator
            // 
            this.pnl_LogicalOperator.AutoSize = true;
            this.pnl_LogicalOperator.Controls.Add(this.cbo_LogicalOperator);
            this.pnl_LogicalOperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_LogicalOperator.Location = new System.Drawing.Point(176, 0);
            this.pnl_LogicalOperator.MinimumSize = new System.Drawing.Size(50, 0);
            this.pnl_LogicalOperator.Name = "pnl_LogicalOperator";
            this.pnl_LogicalOperator.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_LogicalOperator.Size = new System.Drawing.Size(50, 33);
            this.pnl_LogicalOperator.TabIndex = 2;
            // 
            // cbo_LogicalOperator
            // 
            this.cbo_LogicalOperator.BorderColor = System.Drawing.Color.Empty;
            this.cbo_LogicalOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_LogicalOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_LogicalOperator.FormattingEnabled = true;
            this.cbo_LogicalOperator.invalidate = false;
            this.cbo_LogicalOperator.Location = new System.Drawing.Point(2, 2);
            this.cbo_LogicalOperator.Name = "cbo_LogicalOperator";
            this.cbo_LogicalOperator.Size = new System.Drawing.Size(46, 20);
            this.cbo_LogicalOperator.TabIndex = 1;
            // 
            // pnl_RightValue
            // 
            this.pnl_RightValue.Controls.Add(this.cbo_RightValue);
            this.pnl_RightValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_RightValue.Location = new System.Drawing.Point(226, 0);
            this.pnl_RightValue.MinimumSize = new System.Drawing.Size(100, 0);
            this.pnl_RightValue.Name = "pnl_RightValue";
            this.pnl_RightValue.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_RightValue.Size = new System.Drawing.Size(141, 33);
            this.pnl_RightValue.TabIndex = 3;
            // 
            // cbo_RightValue
            // 
            this.cbo_RightValue.AutoSize = true;
            this.cbo_RightValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_RightValue.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.Common;
            this.cbo_RightValue.invalidate = false;
            this.cbo_RightValue.Location = new System.Drawing.Point(2, 2);
            this.cbo_RightValue.Name = "cbo_RightValue";
            this.cbo_RightValue.ShowHelpButton = false;
            this.cbo_RightValue.Size = new System.Drawing.Size(137, 29);
            this.cbo_RightValue.TabIndex = 1;
            this.cbo_RightValue.WhatToShowList = UserVariableControl.VariableComboBox.ShowListType.Variable;
            this.cbo_RightValue.SizeChanged += new System.EventHandler(this.cbo_RightValue_SizeChanged);
            // 
            // pnl_Main
            // 
            this.pnl_Main.AutoSize = true;
            this.pnl_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Main.Controls.Add(this.pnl_AddButton);
            this.pnl_Main.Controls.Add(this.pnl_RightValue);
            this.pnl_Main.Controls.Add(this.pnl_LogicalOperator);
            this.pnl_Main.Controls.Add(this.pnl_ReftValue);
            this.pnl_Main.Controls.Add(this.pnl_RelationalOperator);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(400, 35);
            this.pnl_Main.TabIndex = 0;
            this.pnl_Main.SizeChanged += new System.EventHandler(this.pnl_Main_SizeChanged);
            // 
            // pnl_AddButton
            // 
            this.pnl_AddButton.AutoSize = true;
            this.pnl_AddButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_AddButton.Controls.Add(this.btn_AddButton);
            this.pnl_AddButton.Location = new System.Drawing.Point(347, 1);
            this.pnl_AddButton.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_AddButton.Name = "pnl_AddButton";
            this.pnl_AddButton.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_AddButton.Size = new System.Drawing.Size(31, 32);
            this.pnl_AddButton.TabIndex = 4;
            // 
            // btn_AddButton
            // 
            this.btn_AddButton.AutoSize = true;
            this.btn_AddButton.Down = null;
            this.btn_AddButton.invalidate = false;
            this.btn_AddButton.Location = new System.Drawing.Point(2, 2);
            this.btn_AddButton.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AddButton.Name = "btn_AddButton";
            this.btn_AddButton.Normal = null;
            this.btn_AddButton.Over = null;
            this.btn_AddButton.Size = new System.Drawing.Size(27, 28);
            this.btn_AddButton.TabIndex = 2;
            this.btn_AddButton.Text = "+";
            this.btn_AddButton.UseVisualStyleBackColor = true;
            this.btn_AddButton.Click += new System.EventHandler(this.btn_AddButton_Click);
            // 
            // CompareTextRow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.pnl_Main);
            this.Name = "CompareTextRow";
            this.Size = new System.Drawing.Size(400, 35);
            this.pnl_RelationalOperator.ResumeLayout(false);
            this.pnl_ReftValue.ResumeLayout(false);
            this.pnl_ReftValue.PerformLayout();
            this.pnl_LogicalOperator.ResumeLayout(false);
            this.pnl_RightValue.ResumeLayout(false);
            this.pnl_RightValue.PerformLayout();
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.pnl_AddButton.ResumeLayout(false);
            this.pnl_AddButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl_RelationalOperator;
        private CommonComponent.SSComboBox cbo_RelationalOperator;
        private System.Windows.Forms.Panel pnl_ReftValue;
        private UserVariableControl.VariableComboBox cbo_LeftValue;
        private System.Windows.Forms.Panel pnl_LogicalOperator;
        private CommonComponent.SSComboBox cbo_LogicalOperator;
        private System.Windows.Forms.Panel pnl_RightValue;
        private System.Windows.Forms.Panel pnl_Main;
        private UserVariableControl.VariableComboBox cbo_RightValue;
        private System.Windows.Forms.Panel pnl_AddButton;
        private CommonComponent.SSButton btn_AddButton;
    }
}
