namespace ExcelActionControl
{
    partial class WriteExcelControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_SelectVariable;
        private Telerik.WinControls.UI.RadLabel lbl_SelectVariable;
        private System.Windows.Forms.Panel pnl_StartCellPosition;
        private Telerik.WinControls.UI.RadTextBox txt_StartCellPosition;
        private Telerik.WinControls.UI.RadLabel lbl_StartCellPosition;
        private System.Windows.Forms.Panel pnl_WriteDirection;
        private Telerik.WinControls.UI.RadRadioButton rdo_col;
        private Telerik.WinControls.UI.RadLabel lbl_WriteDirection;
        private Telerik.WinControls.UI.RadRadioButton rdo_row;
        private Telerik.WinControls.UI.RadLabel lbl_StartCellPositionEG;
        private UserVariableControl.VariableComboBox cbo_SelectVariable;
        private System.Windows.Forms.Panel pnl_Data;
        private System.Windows.Forms.Panel pnl_Delete;
        private Telerik.WinControls.UI.RadButton btn_Delete;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.pnl_SelectVariable = new System.Windows.Forms.Panel();
            this.cbo_SelectVariable = new UserVariableControl.VariableComboBox();
            this.lbl_SelectVariable = new Telerik.WinControls.UI.RadLabel();
            this.pnl_StartCellPosition = new System.Windows.Forms.Panel();
            this.txt_StartCellPosition = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_StartCellPositionEG = new Telerik.WinControls.UI.RadLabel();
            this.lbl_StartCellPosition = new Telerik.WinControls.UI.RadLabel();
            this.pnl_WriteDirection = new System.Windows.Forms.Panel();
            this.rdo_col = new Telerik.WinControls.UI.RadRadioButton();
            this.lbl_WriteDirection = new Telerik.WinControls.UI.RadLabel();
            this.rdo_row = new Telerik.WinControls.UI.RadRadioButton();
            this.pnl_Data = new System.Windows.Forms.Panel();
            this.pnl_Delete = new System.Windows.Forms.Panel();
            this.btn_Delete = new Telerik.WinControls.UI.RadButton();
            this.pnl_SelectVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).BeginInit();
            this.pnl_StartCellPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartCellPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_StartCellPositionEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_StartCellPosition)).BeginInit();
            this.pnl_WriteDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_col)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_WriteDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_row)).BeginInit();
            this.pnl_Data.SuspendLayout();
            this.pnl_Delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_SelectVariable
            // 
            this.pnl_SelectVariable.Controls.Add(this.cbo_SelectVariable);
            this.pnl_SelectVariable.Controls.Add(this.lbl_SelectVariable);
            this.pnl_SelectVariable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SelectVariable.Location = new System.Drawing.Point(0, 0);
            this.pnl_SelectVariable.Name = "pnl_SelectVariable";
            this.pnl_SelectVariable.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_SelectVariable.Size = new System.Drawing.Size(301, 30);
            this.pnl_SelectVariable.TabIndex = 15;
            // 
            // cbo_SelectVariable
            // 
            this.cbo_SelectVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_SelectVariable.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.All;
            this.cbo_SelectVariable.Location = new System.Drawing.Point(108, 3);
            this.cbo_SelectVariable.Name = "cbo_SelectVariable";
            this.cbo_SelectVariable.ShowHelpButton = true;
            this.cbo_SelectVariable.Size = new System.Drawing.Size(190, 24);
            this.cbo_SelectVariable.TabIndex = 12;
            this.cbo_SelectVariable.WhatToShowList = UserVariableControl.VariableComboBox.ShowListType.All;
            // 
            // lbl_SelectVariable
            // 
            this.lbl_SelectVariable.AutoSize = false;
            this.lbl_SelectVariable.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SelectVariable.Location = new System.Drawing.Point(3, 3);
            this.lbl_SelectVariable.Name = "lbl_SelectVariable";
            this.lbl_SelectVariable.Size = new System.Drawing.Size(105, 24);
            this.lbl_SelectVariable.TabIndex = 10;
            this.lbl_SelectVariable.Text = "Select variable";
            // 
            // pnl_StartCellPosition
            // 
            this.pnl_StartCellPosition.Controls.Add(this.txt_StartCellPosition);
            this.pnl_StartCellPosition.Controls.Add(this.lbl_StartCellPositionEG);
            this.pnl_StartCellPosition.Controls.Add(this.lbl_StartCellPosition);
            this.pnl_StartCellPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_StartCellPosition.Location = new System.Drawing.Point(0, 30);
            this.pnl_StartCellPosition.Name = "pnl_StartCellPosition";
            this.pnl_StartCellPosition.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_StartCellPosition.Size = new System.Drawing.Size(301, 30);
            this.pnl_StartCellPosition.TabIndex = 16;
            // 
            // txt_StartCellPosition
            // 
            this.txt_StartCellPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_StartCellPosition.Location = new System.Drawing.Point(108, 3);
            this.txt_StartCellPosition.Name = "txt_StartCellPosition";
            this.txt_StartCellPosition.Size = new System.Drawing.Size(137, 24);
            this.txt_StartCellPosition.TabIndex = 9;
            // 
            // lbl_StartCellPositionEG
            // 
            this.lbl_StartCellPositionEG.AutoSize = false;
            this.lbl_StartCellPositionEG.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_StartCellPositionEG.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_StartCellPositionEG.Location = new System.Drawing.Point(245, 3);
            this.lbl_StartCellPositionEG.Name = "lbl_StartCellPositionEG";
            this.lbl_StartCellPositionEG.Size = new System.Drawing.Size(53, 24);
            this.lbl_StartCellPositionEG.TabIndex = 11;
            this.lbl_StartCellPositionEG.Text = "e.g. B2";
            this.lbl_StartCellPositionEG.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_StartCellPosition
            // 
            this.lbl_StartCellPosition.AutoSize = false;
            this.lbl_StartCellPosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_StartCellPosition.Location = new System.Drawing.Point(3, 3);
            this.lbl_StartCellPosition.Name = "lbl_StartCellPosition";
            this.lbl_StartCellPosition.Size = new System.Drawing.Size(105, 24);
            this.lbl_StartCellPosition.TabIndex = 10;
            this.lbl_StartCellPosition.Text = "Start cell position";
            // 
            // pnl_WriteDirection
            // 
            this.pnl_WriteDirection.Controls.Add(this.rdo_col);
            this.pnl_WriteDirection.Controls.Add(this.lbl_WriteDirection);
            this.pnl_WriteDirection.Controls.Add(this.rdo_row);
            this.pnl_WriteDirection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WriteDirection.Location = new System.Drawing.Point(0, 60);
            this.pnl_WriteDirection.Name = "pnl_WriteDirection";
            this.pnl_WriteDirection.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_WriteDirection.Size = new System.Drawing.Size(301, 30);
            this.pnl_WriteDirection.TabIndex = 17;
            // 
            // rdo_col
            // 
            this.rdo_col.Location = new System.Drawing.Point(217, 6);
            this.rdo_col.Name = "rdo_col";
            this.rdo_col.Size = new System.Drawing.Size(66, 18);
            this.rdo_col.TabIndex = 13;
            this.rdo_col.Text = "Vertical ↓";
            // 
            // lbl_WriteDirection
            // 
            this.lbl_WriteDirection.AutoSize = false;
            this.lbl_WriteDirection.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_WriteDirection.Location = new System.Drawing.Point(3, 3);
            this.lbl_WriteDirection.Name = "lbl_WriteDirection";
            this.lbl_WriteDirection.Size = new System.Drawing.Size(105, 24);
            this.lbl_WriteDirection.TabIndex = 11;
            this.lbl_WriteDirection.Text = "Data orientation";
            // 
            // rdo_row
            // 
            this.rdo_row.Location = new System.Drawing.Point(115, 6);
            this.rdo_row.Name = "rdo_row";
            this.rdo_row.Size = new System.Drawing.Size(85, 18);
            this.rdo_row.TabIndex = 12;
            this.rdo_row.Text = "Horizontal →";
            // 
            // pnl_Data
            // 
            this.pnl_Data.Controls.Add(this.pnl_WriteDirection);
            this.pnl_Data.Controls.Add(this.pnl_StartCellPosition);
            this.pnl_Data.Controls.Add(this.pnl_SelectVariable);
            this.pnl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Data.Location = new System.Drawing.Point(0, 0);
            this.pnl_Data.Name = "pnl_Data";
            this.pnl_Data.Size = new System.Drawing.Size(301, 90);
            this.pnl_Data.TabIndex = 18;
            // 
            // pnl_Delete
            // 
            this.pnl_Delete.Controls.Add(this.btn_Delete);
            this.pnl_Delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Delete.Location = new System.Drawing.Point(301, 0);
            this.pnl_Delete.Name = "pnl_Delete";
            this.pnl_Delete.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Delete.Size = new System.Drawing.Size(27, 90);
            this.pnl_Delete.TabIndex = 22;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Delete.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delete.Location = new System.Drawing.Point(2, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(23, 86);
            this.btn_Delete.TabIndex = 13;
            this.btn_Delete.Text = "×";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // WriteExcelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnl_Data);
            this.Controls.Add(this.pnl_Delete);
            this.Name = "WriteExcelControl";
            this.Size = new System.Drawing.Size(328, 90);
            this.pnl_SelectVariable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).EndInit();
            this.pnl_StartCellPosition.ResumeLayout(false);
            this.pnl_StartCellPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StartCellPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_StartCellPositionEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_StartCellPosition)).EndInit();
            this.pnl_WriteDirection.ResumeLayout(false);
            this.pnl_WriteDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_col)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_WriteDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_row)).EndInit();
            this.pnl_Data.ResumeLayout(false);
            this.pnl_Delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
