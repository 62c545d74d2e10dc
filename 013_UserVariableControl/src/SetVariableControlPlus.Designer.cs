namespace UserVariableControl
{
    partial class SetVariableControlPlus
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Add = new CommonComponent.SSButton();
            this.pnl_Row = new System.Windows.Forms.Panel();
            this.setVariableControlPlusRow16 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow15 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow14 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow13 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow12 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow11 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow10 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow9 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow8 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow7 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow6 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow5 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow4 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow3 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow2 = new UserVariableControl.SetVariableControlPlusRow();
            this.setVariableControlPlusRow1 = new UserVariableControl.SetVariableControlPlusRow();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnl_Row.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(2, 1602);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(296, 62);
            this.panel1.TabIndex = 2;
            // 
            // btn_Add
            // 
            this.btn_Add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Add.Down = null;
            this.btn_Add.invalidate = false;
            this.btn_Add.Location = new System.Drawing.Point(5, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Normal = null;
            this.btn_Add.Over = null;
            this.btn_Add.Size = new System.Drawing.Size(286, 52);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "add item";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // pnl_Row
            // 
            this.pnl_Row.AutoSize = true;
            this.pnl_Row.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow16);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow15);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow14);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow13);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow12);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow11);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow10);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow9);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow8);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow7);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow6);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow5);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow4);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow3);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow2);
            this.pnl_Row.Controls.Add(this.setVariableControlPlusRow1);
            this.pnl_Row.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Row.Location = new System.Drawing.Point(2, 18);
            this.pnl_Row.MinimumSize = new System.Drawing.Size(0, 50);
            this.pnl_Row.Name = "pnl_Row";
            this.pnl_Row.Size = new System.Drawing.Size(296, 1584);
            this.pnl_Row.TabIndex = 0;
            // 
            // setVariableControlPlusRow16
            // 
            this.setVariableControlPlusRow16.AutoSize = true;
            this.setVariableControlPlusRow16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow16.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow16.Location = new System.Drawing.Point(0, 0);
            this.setVariableControlPlusRow16.Name = "setVariableControlPlusRow16";
            this.setVariableControlPlusRow16.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow16.TabIndex = 9;
            this.setVariableControlPlusRow16.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow16.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow16.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow15
            // 
            this.setVariableControlPlusRow15.AutoSize = true;
            this.setVariableControlPlusRow15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow15.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow15.Location = new System.Drawing.Point(0, 99);
            this.setVariableControlPlusRow15.Name = "setVariableControlPlusRow15";
            this.setVariableControlPlusRow15.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow15.TabIndex = 9;
            this.setVariableControlPlusRow15.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow15.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow15.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow14
            // 
            this.setVariableControlPlusRow14.AutoSize = true;
            this.setVariableControlPlusRow14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow14.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow14.Location = new System.Drawing.Point(0, 198);
            this.setVariableControlPlusRow14.Name = "setVariableControlPlusRow14";
            this.setVariableControlPlusRow14.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow14.TabIndex = 9;
            this.setVariableControlPlusRow14.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow14.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow14.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow13
            // 
            this.setVariableControlPlusRow13.AutoSize = true;
            this.setVariableControlPlusRow13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow13.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow13.Location = new System.Drawing.Point(0, 297);
            this.setVariableControlPlusRow13.Name = "setVariableControlPlusRow13";
            this.setVariableControlPlusRow13.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow13.TabIndex = 9;
            this.setVariableControlPlusRow13.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow13.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow13.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow12
            // 
            this.setVariableControlPlusRow12.AutoSize = true;
            this.setVariableControlPlusRow12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow12.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow12.Location = new System.Drawing.Point(0, 396);
            this.setVariableControlPlusRow12.Name = "setVariableControlPlusRow12";
            this.setVariableControlPlusRow12.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow12.TabIndex = 9;
            this.setVariableControlPlusRow12.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow12.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow12.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow11
            // 
            this.setVariableControlPlusRow11.AutoSize = true;
            this.setVariableControlPlusRow11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow11.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow11.Location = new System.Drawing.Point(0, 495);
            this.setVariableControlPlusRow11.Name = "setVariableControlPlusRow11";
            this.setVariableControlPlusRow11.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow11.TabIndex = 9;
            this.setVariableControlPlusRow11.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow11.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow11.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow10
            // 
            this.setVariableControlPlusRow10.AutoSize = true;
            this.setVariableControlPlusRow10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow10.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow10.Location = new System.Drawing.Point(0, 594);
            this.setVariableControlPlusRow10.Name = "setVariableControlPlusRow10";
            this.setVariableControlPlusRow10.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow10.TabIndex = 9;
            this.setVariableControlPlusRow10.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow10.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow10.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow9
            // 
            this.setVariableControlPlusRow9.AutoSize = true;
            this.setVariableControlPlusRow9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow9.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow9.Location = new System.Drawing.Point(0, 693);
            this.setVariableControlPlusRow9.Name = "setVariableControlPlusRow9";
            this.setVariableControlPlusRow9.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow9.TabIndex = 8;
            this.setVariableControlPlusRow9.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow9.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow9.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow8
            // 
            this.setVariableControlPlusRow8.AutoSize = true;
            this.setVariableControlPlusRow8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow8.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow8.Location = new System.Drawing.Point(0, 792);
            this.setVariableControlPlusRow8.Name = "setVariableControlPlusRow8";
            this.setVariableControlPlusRow8.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow8.TabIndex = 7;
            this.setVariableControlPlusRow8.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow8.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow8.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow7
            // 
            this.setVariableControlPlusRow7.AutoSize = true;
            this.setVariableControlPlusRow7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow7.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow7.Location = new System.Drawing.Point(0, 891);
            this.setVariableControlPlusRow7.Name = "setVariableControlPlusRow7";
            this.setVariableControlPlusRow7.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow7.TabIndex = 6;
            this.setVariableControlPlusRow7.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow7.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow7.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow6
            // 
            this.setVariableControlPlusRow6.AutoSize = true;
            this.setVariableControlPlusRow6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow6.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow6.Location = new System.Drawing.Point(0, 990);
            this.setVariableControlPlusRow6.Name = "setVariableControlPlusRow6";
            this.setVariableControlPlusRow6.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow6.TabIndex = 5;
            this.setVariableControlPlusRow6.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow6.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow6.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow5
            // 
            this.setVariableControlPlusRow5.AutoSize = true;
            this.setVariableControlPlusRow5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow5.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow5.Location = new System.Drawing.Point(0, 1089);
            this.setVariableControlPlusRow5.Name = "setVariableControlPlusRow5";
            this.setVariableControlPlusRow5.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow5.TabIndex = 4;
            this.setVariableControlPlusRow5.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow5.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow5.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow4
            // 
            this.setVariableControlPlusRow4.AutoSize = true;
            this.setVariableControlPlusRow4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow4.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow4.Location = new System.Drawing.Point(0, 1188);
            this.setVariableControlPlusRow4.Name = "setVariableControlPlusRow4";
            this.setVariableControlPlusRow4.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow4.TabIndex = 3;
            this.setVariableControlPlusRow4.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow4.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow4.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow3
            // 
            this.setVariableControlPlusRow3.AutoSize = true;
            this.setVariableControlPlusRow3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow3.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow3.Location = new System.Drawing.Point(0, 1287);
            this.setVariableControlPlusRow3.Name = "setVariableControlPlusRow3";
            this.setVariableControlPlusRow3.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow3.TabIndex = 2;
            this.setVariableControlPlusRow3.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow3.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow3.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow2
            // 
            this.setVariableControlPlusRow2.AutoSize = true;
            this.setVariableControlPlusRow2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow2.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow2.Location = new System.Drawing.Point(0, 1386);
            this.setVariableControlPlusRow2.Name = "setVariableControlPlusRow2";
            this.setVariableControlPlusRow2.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow2.TabIndex = 1;
            this.setVariableControlPlusRow2.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow2.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow2.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // setVariableControlPlusRow1
            // 
            this.setVariableControlPlusRow1.AutoSize = true;
            this.setVariableControlPlusRow1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.setVariableControlPlusRow1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setVariableControlPlusRow1.Font = new System.Drawing.Font("굴림", 9F);
            this.setVariableControlPlusRow1.Location = new System.Drawing.Point(0, 1485);
            this.setVariableControlPlusRow1.Name = "setVariableControlPlusRow1";
            this.setVariableControlPlusRow1.Size = new System.Drawing.Size(296, 99);
            this.setVariableControlPlusRow1.TabIndex = 0;
            this.setVariableControlPlusRow1.encryptText += new UserVariableControl.SetVariableControlPlusRow.EncryptText(this.encryptTextRow);
            this.setVariableControlPlusRow1.CloseRow += new UserVariableControl.SetVariableControlPlusRow.ClickCloseButton(this.removeRow);
            this.setVariableControlPlusRow1.rowVisibleChanged += new UserVariableControl.SetVariableControlPlusRow.RowVisibleChanged(this.rowVisibleChanged);
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Count.Location = new System.Drawing.Point(2, 2);
            this.lbl_Count.Name = "lbl_Count";
            this.lbl_Count.Padding = new System.Windows.Forms.Padding(2);
            this.lbl_Count.Size = new System.Drawing.Size(42, 16);
            this.lbl_Count.TabIndex = 3;
            this.lbl_Count.Text = "label1";
            this.lbl_Count.Visible = false;
            // 
            // SetVariableControlPlus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnl_Row);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_Count);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "SetVariableControlPlus";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(300, 1666);
            this.panel1.ResumeLayout(false);
            this.pnl_Row.ResumeLayout(false);
            this.pnl_Row.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private CommonComponent.SSButton btn_Add;
        private System.Windows.Forms.Panel pnl_Row;
        private SetVariableControlPlusRow setVariableControlPlusRow16;
        private SetVariableControlPlusRow setVariableControlPlusRow15;
        private SetVariableControlPlusRow setVariableControlPlusRow14;
        private SetVariableControlPlusRow setVariableControlPlusRow13;
        private SetVariableControlPlusRow setVariableControlPlusRow12;
        private SetVariableControlPlusRow setVariableControlPlusRow11;
        private SetVariableControlPlusRow setVariableControlPlusRow10;
        private SetVariableControlPlusRow setVariableControlPlusRow9;
        private SetVariableControlPlusRow setVariableControlPlusRow8;
        private SetVariableControlPlusRow setVariableControlPlusRow7;
        private SetVariableControlPlusRow setVariableControlPlusRow6;
        private SetVariableControlPlusRow setVariableControlPlusRow5;
        private SetVariableControlPlusRow setVariableControlPlusRow4;
        private SetVariableControlPlusRow setVariableControlPlusRow3;
        private SetVariableControlPlusRow setVariableControlPlusRow2;
        private SetVariableControlPlusRow setVariableControlPlusRow1;
        private System.Windows.Forms.Label lbl_Count;
    }
}
