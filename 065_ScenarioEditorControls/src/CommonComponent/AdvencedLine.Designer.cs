namespace CommonComponent
{
    partial class AdvencedLine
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_Triangle = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pnl_Triangle);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 20);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(298, 20);
            this.panel3.TabIndex = 2;
            this.panel3.Click += new System.EventHandler(this.label1_Click);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.SizeChanged += new System.EventHandler(this.label1_SizeChanged);
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pnl_Triangle
            // 
            this.pnl_Triangle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Triangle.Location = new System.Drawing.Point(0, 0);
            this.pnl_Triangle.Name = "pnl_Triangle";
            this.pnl_Triangle.Size = new System.Drawing.Size(20, 20);
            this.pnl_Triangle.TabIndex = 1;
            this.pnl_Triangle.SizeChanged += new System.EventHandler(this.pnl_Triangle_SizeChanged);
            this.pnl_Triangle.Click += new System.EventHandler(this.label1_Click);
            this.pnl_Triangle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Triangle_Paint);
            // 
            // AdvencedLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "AdvencedLine";
            this.Size = new System.Drawing.Size(298, 20);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_Triangle;
    }
}
