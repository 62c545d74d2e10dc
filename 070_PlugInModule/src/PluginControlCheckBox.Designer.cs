namespace PlugInModule
{
    partial class PluginControlCheckBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_Text = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.pnl_Label = new System.Windows.Forms.Panel();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.pnl_Help = new System.Windows.Forms.Panel();
            this.btn_Help = new System.Windows.Forms.Button();
            this.pnl_UseOption = new System.Windows.Forms.Panel();
            this.chk_UseOption = new CommonComponent.SSCheckBox();
            this.pnl_Main.SuspendLayout();
            this.pnl_Text.SuspendLayout();
            this.pnl_Label.SuspendLayout();
            this.pnl_Help.SuspendLayout();
            this.pnl_UseOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_Text);
            this.pnl_Main.Controls.Add(this.pnl_Label);
            this.pnl_Main.Controls.Add(this.pnl_Help);
            this.pnl_Main.Controls.Add(this.pnl_UseOption);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(310, 28);
            this.pnl_Main.TabIndex = 0;
            // 
            // pnl_Text
            // 
            this.pnl_Text.Controls.Add(this.checkBox1);
            this.pnl_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Text.Location = new System.Drawing.Point(154, 0);
            this.pnl_Text.Name = "pnl_Text";
            this.pnl_Text.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Text.Size = new System.Drawing.Size(122, 28);
            this.pnl_Text.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox1.Location = new System.Drawing.Point(2, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // pnl_Label
            // 
            this.pnl_Label.Controls.Add(this.lbl_Name);
            this.pnl_Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Label.Location = new System.Drawing.Point(24, 0);
            this.pnl_Label.Name = "pnl_Label";
            this.pnl_Label.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Label.Size = new System.Drawing.Size(130, 28);
            this.pnl_Label.TabIndex = 2;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoEllipsis = true;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Name.Location = new System.Drawing.Point(2, 2);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(126, 24);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "label1";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Help
            // 
            this.pnl_Help.Controls.Add(this.btn_Help);
            this.pnl_Help.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Help.Location = new System.Drawing.Point(276, 0);
            this.pnl_Help.Name = "pnl_Help";
            this.pnl_Help.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_Help.Size = new System.Drawing.Size(34, 28);
            this.pnl_Help.TabIndex = 1;
            this.pnl_Help.Visible = false;
            // 
            // btn_Help
            // 
            this.btn_Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Help.Location = new System.Drawing.Point(2, 2);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(30, 24);
            this.btn_Help.TabIndex = 0;
            this.btn_Help.Text = "?";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // pnl_UseOption
            // 
            this.pnl_UseOption.Controls.Add(this.chk_UseOption);
            this.pnl_UseOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_UseOption.Location = new System.Drawing.Point(0, 0);
            this.pnl_UseOption.Name = "pnl_UseOption";
            this.pnl_UseOption.Padding = new System.Windows.Forms.Padding(2);
            this.pnl_UseOption.Size = new System.Drawing.Size(24, 28);
            this.pnl_UseOption.TabIndex = 5;
            this.pnl_UseOption.Visible = false;
            this.pnl_UseOption.VisibleChanged += new System.EventHandler(this.pnl_UseOption_VisibleChanged);
            // 
            // chk_UseOption
            // 
            this.chk_UseOption.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_UseOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chk_UseOption.GroupName = null;
            this.chk_UseOption.Location = new System.Drawing.Point(2, 2);
            this.chk_UseOption.Name = "chk_UseOption";
            this.chk_UseOption.OptionButton = CommonComponent.SSCheckBox.OptionButtonType.Normal;
            this.chk_UseOption.ParentControl = null;
            this.chk_UseOption.Size = new System.Drawing.Size(20, 24);
            this.chk_UseOption.TabIndex = 0;
            this.chk_UseOption.UseVisualStyleBackColor = true;
            this.chk_UseOption.CheckedChanged += new System.EventHandler(this.chk_UseOption_CheckedChanged);
            // 
            // PluginControlCheckBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_Main);
            this.Name = "PluginControlCheckBox";
            this.Size = new System.Drawing.Size(310, 28);
            this.VisibleChanged += new System.EventHandler(this.PluginControlCheckBox_VisibleChanged);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Text.ResumeLayout(false);
            this.pnl_Text.PerformLayout();
            this.pnl_Label.ResumeLayout(false);
            this.pnl_Help.ResumeLayout(false);
            this.pnl_UseOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Panel pnl_Text;
        private System.Windows.Forms.Panel pnl_Label;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Panel pnl_Help;
        private System.Windows.Forms.Button btn_Help;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel pnl_UseOption;
        public CommonComponent.SSCheckBox chk_UseOption;
    }
}
