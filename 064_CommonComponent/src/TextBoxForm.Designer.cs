namespace CommonComponent
{
    partial class TextBoxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxForm));
            this.radTextBox1 = new CommonComponent.MyRadTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_VariablesPopupMinimize = new CommonComponent.SSButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radTextBox1
            // 
            this.radTextBox1.AcceptsReturn = true;
            this.radTextBox1.AcceptsTab = true;
            this.radTextBox1.AutoSize = false;
            this.radTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTextBox1.Location = new System.Drawing.Point(0, 15);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.radTextBox1.Size = new System.Drawing.Size(253, 106);
            this.radTextBox1.TabIndex = 0;
            this.radTextBox1.Text = resources.GetString("radTextBox1.Text");
            this.radTextBox1.WordWrap = false;
            this.radTextBox1.TextChanged += new System.EventHandler(this.radTextBox1_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_VariablesPopupMinimize);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 15);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // btn_VariablesPopupMinimize
            // 
            this.btn_VariablesPopupMinimize.AutoSize = true;
            this.btn_VariablesPopupMinimize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_VariablesPopupMinimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_VariablesPopupMinimize.Down = null;
            this.btn_VariablesPopupMinimize.invalidate = false;
            this.btn_VariablesPopupMinimize.Location = new System.Drawing.Point(226, 0);
            this.btn_VariablesPopupMinimize.Name = "btn_VariablesPopupMinimize";
            this.btn_VariablesPopupMinimize.Normal = null;
            this.btn_VariablesPopupMinimize.Over = null;
            this.btn_VariablesPopupMinimize.Size = new System.Drawing.Size(27, 15);
            this.btn_VariablesPopupMinimize.TabIndex = 1;
            this.btn_VariablesPopupMinimize.Text = "￣";
            this.btn_VariablesPopupMinimize.UseVisualStyleBackColor = true;
            this.btn_VariablesPopupMinimize.Click += new System.EventHandler(this.btn_VariablesPopupMinimize_Click);
            // 
            // TextBoxForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(253, 121);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.TextBoxForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private MyRadTextBox radTextBox1;
        private System.Windows.Forms.Panel panel1;
        private SSButton btn_VariablesPopupMinimize;
    }
}
