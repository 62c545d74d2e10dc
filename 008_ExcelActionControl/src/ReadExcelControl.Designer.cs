namespace ExcelActionControl
{
    partial class ReadExcelControl
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_CellRange = new System.Windows.Forms.Panel();
            this.txt_CellRange = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_CellRangeEG = new Telerik.WinControls.UI.RadLabel();
            this.lbl_CellRange = new Telerik.WinControls.UI.RadLabel();
            this.pnl_WriteDirection = new System.Windows.Forms.Panel();
            this.rdo_col = new Telerik.WinControls.UI.RadRadioButton();
            this.lbl_WriteDirection = new Telerik.WinControls.UI.RadLabel();
            this.rdo_row = new Telerik.WinControls.UI.RadRadioButton();
            this.pnl_SelectVariable = new System.Windows.Forms.Panel();
            this.cbo_SelectVariable = new UserVariableControl.VariableComboBox();
            this.lbl_SelectVariable = new Telerik.WinControls.UI.RadLabel();
            this.pnl_Data = new System.Windows.Forms.Panel();
            this.pnl_Delete = new System.Windows.Forms.Panel();
            this.btn_Delete = new Telerik.WinControls.UI.RadButton();
            this.pnl_CellRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CellRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CellRangeEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CellRange)).BeginInit();
            this.pnl_WriteDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_col)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_WriteDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_row)).BeginInit();
            this.pnl_SelectVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).BeginInit();
            this.pnl_Data.SuspendLayout();
            this.pnl_Delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_CellRange
            // 
            this.pnl_CellRange.Controls.Add(this.txt_CellRange);
            this.pnl_CellRange.Controls.Add(this.lbl_CellRangeEG);
            this.pnl_CellRange.Controls.Add(this.lbl_CellRange);
            this.pnl_CellRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_CellRange.Location = new System.Drawing.Point(0, 0);
            this.pnl_CellRange.Name = "pnl_CellRange";
            this.pnl_CellRange.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_CellRange.Size = new System.Drawing.Size(301, 26);
            this.pnl_CellRange.TabIndex = 15;
            // 
            // txt_CellRange
            // 
            this.txt_CellRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_CellRange.Location = new System.Drawing.Point(108, 3);
            this.txt_CellRange.Name = "txt_CellRange";
            this.txt_CellRange.Size = new System.Drawing.Size(115, 20);
            this.txt_CellRange.TabIndex = 9;
            this.txt_CellRange.Leave += new System.EventHandler(this.txt_CellRange_Leave);
            // 
            // lbl_CellRangeEG
            // 
            this.lbl_CellRangeEG.AutoSize = false;
            this.lbl_CellRangeEG.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_CellRangeEG.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_CellRangeEG.Location = new System.Drawing.Point(223, 3);
            this.lbl_CellRangeEG.Name = "lbl_CellRangeEG";
            this.lbl_CellRangeEG.Size = new System.Drawing.Size(75, 20);
            this.lbl_CellRangeEG.TabIndex = 12;
            this.lbl_CellRangeEG.Text = "e.g. B2:R2";
            this.lbl_CellRangeEG.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CellRange
            // 
            this.lbl_CellRange.AutoSize = false;
            this.lbl_CellRange.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_CellRange.Location = new System.Drawing.Point(3, 3);
            this.lbl_CellRange.Name = "lbl_CellRange";
            this.lbl_CellRange.Size = new System.Drawing.Size(105, 20);
            this.lbl_CellRange.TabIndex = 10;
            this.lbl_CellRange.Text = "Cell range";
            // 
            // pnl_WriteDirection
            // 
            this.pnl_WriteDirection.Controls.Add(this.rdo_col);
            this.pnl_WriteDirection.Controls.Add(this.lbl_WriteDirection);
            this.pnl_WriteDirection.Controls.Add(this.rdo_row);
            this.pnl_WriteDirection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WriteDirection.Location = new System.Drawing.Point(0, 56);
            this.pnl_WriteDirection.Name = "pnl_WriteDirection";
            this.pnl_WriteDirection.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_WriteDirection.Size = new System.Drawing.Size(301, 30);
            this.pnl_WriteDirection.TabIndex = 18;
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
            // pnl_SelectVariable
            // 
            this.pnl_SelectVariable.Controls.Add(this.cbo_SelectVariable);
            this.pnl_SelectVariable.Controls.Add(this.lbl_SelectVariable);
            this.pnl_SelectVariable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SelectVariable.Location = new System.Drawing.Point(0, 26);
            this.pnl_SelectVariable.Name = "pnl_SelectVariable";
            this.pnl_SelectVariable.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_SelectVariable.Size = new System.Drawing.Size(301, 30);
            this.pnl_SelectVariable.TabIndex = 19;
            // 
            // cbo_SelectVariable
            // 
            this.cbo_SelectVariable.AutoSize = true;
            this.cbo_SelectVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbo_SelectVariable.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.OnlyEditControlVariable;
            this.cbo_SelectVariable.Location = new System.Drawing.Point(108, 3);
            this.cbo_SelectVariable.Name = "cbo_SelectVariable";
            this.cbo_SelectVariable.ShowHelpButton = true;
            this.cbo_SelectVariable.Size = new System.Drawing.Size(190, 24);
            this.cbo_SelectVariable.TabIndex = 11;
            this.cbo_SelectVariable.WhatToShowList = UserVariableControl.VariableComboBox.ShowListType.EditControlInline;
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
            // pnl_Data
            // 
            this.pnl_Data.Controls.Add(this.pnl_WriteDirection);
            this.pnl_Data.Controls.Add(this.pnl_SelectVariable);
            this.pnl_Data.Controls.Add(this.pnl_CellRange);
            this.pnl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Data.Location = new System.Drawing.Point(0, 0);
            this.pnl_Data.Name = "pnl_Data";
            this.pnl_Data.Size = new System.Drawing.Size(301, 90);
            this.pnl_Data.TabIndex = 20;
            // 
            // pnl_Delete
            // 
            this.pnl_Delete.Controls.Add(this.btn_Delete);
            this.pnl_Delete.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Delete.Location = new System.Drawing.Point(301, 0);
            this.pnl_Delete.Name = "pnl_Delete";
            this.pnl_Delete.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Delete.Size = new System.Drawing.Size(27, 90);
            this.pnl_Delete.TabIndex = 21;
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
            // ReadExcelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnl_Data);
            this.Controls.Add(this.pnl_Delete);
            this.Name = "ReadExcelControl";
            this.Size = new System.Drawing.Size(328, 90);
            this.pnl_CellRange.ResumeLayout(false);
            this.pnl_CellRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CellRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CellRangeEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_CellRange)).EndInit();
            this.pnl_WriteDirection.ResumeLayout(false);
            this.pnl_WriteDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_col)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_WriteDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_row)).EndInit();
            this.pnl_SelectVariable.ResumeLayout(false);
            this.pnl_SelectVariable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SelectVariable)).EndInit();
            this.pnl_Data.ResumeLayout(false);
            this.pnl_Delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnl_CellRange;
        private Telerik.WinControls.UI.RadTextBox txt_CellRange;
        private Telerik.WinControls.UI.RadLabel lbl_CellRange;
        private System.Windows.Forms.Panel pnl_WriteDirection;
        private Telerik.WinControls.UI.RadRadioButton rdo_col;
        private Telerik.WinControls.UI.RadLabel lbl_WriteDirection;
        private Telerik.WinControls.UI.RadRadioButton rdo_row;
        private System.Windows.Forms.Panel pnl_SelectVariable;
        private Telerik.WinControls.UI.RadLabel lbl_SelectVariable;
        private Telerik.WinControls.UI.RadLabel lbl_CellRangeEG;
        private UserVariableControl.VariableComboBox cbo_SelectVariable;
        private System.Windows.Forms.Panel pnl_Data;
        private System.Windows.Forms.Panel pnl_Delete;
        private Telerik.WinControls.UI.RadButton btn_Delete;
    }
}
