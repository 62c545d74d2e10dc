namespace UserInputPopupActionControl {
    partial class UserInputPopupControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pnl_main = new System.Windows.Forms.Panel();
            this.pnl_Add = new System.Windows.Forms.Panel();
            this.btn_Add = new CommonComponent.SSButton();
            this.pnl_UserInputPopup = new System.Windows.Forms.Panel();
            this.pnl_UserInputPopupHead = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_GroupName = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_GroupName = new System.Windows.Forms.Label();
            this.txt_GroupName = new CommonComponent.SSTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.txt_Title = new CommonComponent.SSTextBox();
            this.ssCheck_alwaysDefault = new CommonComponent.SSCheckBox();
            this.pnl_main.SuspendLayout();
            this.pnl_Add.SuspendLayout();
            this.pnl_UserInputPopup.SuspendLayout();
            this.pnl_UserInputPopupHead.SuspendLayout();
            this.pnl_GroupName.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GroupName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Title)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            this.pnl_main.AutoScroll = true;
            this.pnl_main.Controls.Add(this.pnl_Add);
            this.pnl_main.Controls.Add(this.pnl_UserInputPopup);
            this.pnl_main.Controls.Add(this.pnl_GroupName);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(337, 256);
            this.pnl_main.TabIndex = 2;
            // 
            // pnl_Add
            // 
            this.pnl_Add.Controls.Add(this.btn_Add);
            this.pnl_Add.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Add.Location = new System.Drawing.Point(0, 155);
            this.pnl_Add.Name = "pnl_Add";
            this.pnl_Add.Padding = new System.Windows.Forms.Padding(2, 5, 10, 10);
            this.pnl_Add.Size = new System.Drawing.Size(337, 66);
            this.pnl_Add.TabIndex = 4;
            // 
            // btn_Add
            // 
            this.btn_Add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Add.Down = null;
            this.btn_Add.invalidate = false;
            this.btn_Add.Location = new System.Drawing.Point(2, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Normal = null;
            this.btn_Add.Over = null;
            this.btn_Add.Size = new System.Drawing.Size(325, 51);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "button1";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.VisibleChanged += new System.EventHandler(this.btn_Add_VisibleChanged);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // pnl_UserInputPopup
            // 
            this.pnl_UserInputPopup.AutoSize = true;
            this.pnl_UserInputPopup.Controls.Add(this.pnl_UserInputPopupHead);
            this.pnl_UserInputPopup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_UserInputPopup.Location = new System.Drawing.Point(0, 85);
            this.pnl_UserInputPopup.Name = "pnl_UserInputPopup";
            this.pnl_UserInputPopup.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.pnl_UserInputPopup.Size = new System.Drawing.Size(337, 70);
            this.pnl_UserInputPopup.TabIndex = 3;
            // 
            // pnl_UserInputPopupHead
            // 
            this.pnl_UserInputPopupHead.Controls.Add(this.label4);
            this.pnl_UserInputPopupHead.Controls.Add(this.label3);
            this.pnl_UserInputPopupHead.Controls.Add(this.label2);
            this.pnl_UserInputPopupHead.Controls.Add(this.label1);
            this.pnl_UserInputPopupHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_UserInputPopupHead.Location = new System.Drawing.Point(0, 5);
            this.pnl_UserInputPopupHead.Name = "pnl_UserInputPopupHead";
            this.pnl_UserInputPopupHead.Size = new System.Drawing.Size(332, 60);
            this.pnl_UserInputPopupHead.TabIndex = 0;
            this.pnl_UserInputPopupHead.Visible = false;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(4, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 22);
            this.label4.TabIndex = 3;
            this.label4.Text = "Name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(135, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(183, 22);
            this.label3.TabIndex = 2;
            this.label3.Text = "Description";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(135, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "Use case";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_GroupName
            // 
            this.pnl_GroupName.AutoSize = true;
            this.pnl_GroupName.Controls.Add(this.ssCheck_alwaysDefault);
            this.pnl_GroupName.Controls.Add(this.panel1);
            this.pnl_GroupName.Controls.Add(this.panel2);
            this.pnl_GroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_GroupName.Location = new System.Drawing.Point(0, 0);
            this.pnl_GroupName.Name = "pnl_GroupName";
            this.pnl_GroupName.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_GroupName.Size = new System.Drawing.Size(337, 85);
            this.pnl_GroupName.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_GroupName);
            this.panel1.Controls.Add(this.txt_GroupName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 26);
            this.panel1.TabIndex = 1;
            // 
            // lbl_GroupName
            // 
            this.lbl_GroupName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_GroupName.Location = new System.Drawing.Point(0, 0);
            this.lbl_GroupName.Name = "lbl_GroupName";
            this.lbl_GroupName.Size = new System.Drawing.Size(100, 26);
            this.lbl_GroupName.TabIndex = 0;
            this.lbl_GroupName.Text = "GroupName";
            this.lbl_GroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_GroupName
            // 
            this.txt_GroupName.AllowDrop = true;
            this.txt_GroupName.BorderColor = System.Drawing.Color.Red;
            this.txt_GroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_GroupName.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_GroupName.invalidate = true;
            this.txt_GroupName.Location = new System.Drawing.Point(130, 0);
            this.txt_GroupName.Name = "txt_GroupName";
            this.txt_GroupName.Size = new System.Drawing.Size(197, 26);
            this.txt_GroupName.TabIndex = 0;
            this.txt_GroupName.TextWithoutWatermark = "";
            this.txt_GroupName.Watermark = null;
            this.txt_GroupName.TextChanged += new System.EventHandler(this.txt_GroupName_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl_Title);
            this.panel2.Controls.Add(this.txt_Title);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(327, 26);
            this.panel2.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(100, 26);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Title";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Title
            // 
            this.txt_Title.AllowDrop = true;
            this.txt_Title.BorderColor = System.Drawing.Color.Red;
            this.txt_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Title.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_Title.invalidate = true;
            this.txt_Title.Location = new System.Drawing.Point(130, 0);
            this.txt_Title.Name = "txt_Title";
            this.txt_Title.Size = new System.Drawing.Size(197, 26);
            this.txt_Title.TabIndex = 0;
            this.txt_Title.TextWithoutWatermark = "";
            this.txt_Title.Watermark = null;
            // 
            // ssCheck_alwaysDefault
            // 
            this.ssCheck_alwaysDefault.AutoSize = true;
            this.ssCheck_alwaysDefault.GroupName = null;
            this.ssCheck_alwaysDefault.Location = new System.Drawing.Point(9, 61);
            this.ssCheck_alwaysDefault.Name = "ssCheck_default";
            this.ssCheck_alwaysDefault.OptionButton = CommonComponent.SSCheckBox.OptionButtonType.None;
            this.ssCheck_alwaysDefault.ParentControl = null;
            this.ssCheck_alwaysDefault.Size = new System.Drawing.Size(203, 16);
            this.ssCheck_alwaysDefault.TabIndex = 2;
            this.ssCheck_alwaysDefault.Text = "Always start with default values";
            this.ssCheck_alwaysDefault.UseVisualStyleBackColor = true;
            // 
            // UserInputPopupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_main);
            this.Name = "UserInputPopupControl";
            this.Size = new System.Drawing.Size(337, 256);
            this.pnl_main.ResumeLayout(false);
            this.pnl_main.PerformLayout();
            this.pnl_Add.ResumeLayout(false);
            this.pnl_UserInputPopup.ResumeLayout(false);
            this.pnl_UserInputPopupHead.ResumeLayout(false);
            this.pnl_GroupName.ResumeLayout(false);
            this.pnl_GroupName.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GroupName)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Title)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_UserInputPopup;
        private System.Windows.Forms.Panel pnl_UserInputPopupHead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnl_main;
        private System.Windows.Forms.Panel pnl_Add;
        private CommonComponent.SSButton btn_Add;
        private System.Windows.Forms.Panel pnl_GroupName;
        private System.Windows.Forms.Label lbl_GroupName;
        private CommonComponent.SSTextBox txt_GroupName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_Title;
        private CommonComponent.SSTextBox txt_Title;
        private System.Windows.Forms.Panel panel1;
        private CommonComponent.SSCheckBox ssCheck_alwaysDefault;
    }
}
