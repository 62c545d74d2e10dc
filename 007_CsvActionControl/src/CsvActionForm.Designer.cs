namespace CsvActionControl
{
    partial class CsvActionForm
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
            this.pnl_List = new System.Windows.Forms.Panel();
            this.pnl_VariableGroupName = new System.Windows.Forms.Panel();
            this.txt_VariableGroupName = new Telerik.WinControls.UI.RadTextBox();
            this.lbl_VariableGroupName = new Telerik.WinControls.UI.RadLabel();
            this.pnl_FileName = new System.Windows.Forms.Panel();
            this.txt_FileName = new Telerik.WinControls.UI.RadTextBoxControl();
            this.pnl_Space = new System.Windows.Forms.Panel();
            this.lbl_FileName = new Telerik.WinControls.UI.RadLabel();
            this.btn_FileOpen = new Telerik.WinControls.UI.RadButton();
            this.pnl_ReadWrite = new System.Windows.Forms.Panel();
            this.cbo_ReadWrite = new Telerik.WinControls.UI.RadDropDownList();
            this.lbl_ReadWrite = new Telerik.WinControls.UI.RadLabel();
            this.pnl_AddButton = new System.Windows.Forms.Panel();
            this.btn_AddItem = new Telerik.WinControls.UI.RadButton();
            this.panel1.SuspendLayout();
            this.pnl_VariableGroupName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VariableGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_VariableGroupName)).BeginInit();
            this.pnl_FileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FileOpen)).BeginInit();
            this.pnl_ReadWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_ReadWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ReadWrite)).BeginInit();
            this.pnl_AddButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pnl_AddButton);
            this.panel1.Controls.Add(this.pnl_List);
            this.panel1.Controls.Add(this.pnl_VariableGroupName);
            this.panel1.Controls.Add(this.pnl_FileName);
            this.panel1.Controls.Add(this.pnl_ReadWrite);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 242);
            this.panel1.TabIndex = 12;
            // 
            // pnl_List
            // 
            this.pnl_List.AutoSize = true;
            this.pnl_List.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_List.Location = new System.Drawing.Point(0, 87);
            this.pnl_List.Name = "pnl_List";
            this.pnl_List.Size = new System.Drawing.Size(330, 0);
            this.pnl_List.TabIndex = 16;
            // 
            // pnl_VariableGroupName
            // 
            this.pnl_VariableGroupName.Controls.Add(this.txt_VariableGroupName);
            this.pnl_VariableGroupName.Controls.Add(this.lbl_VariableGroupName);
            this.pnl_VariableGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_VariableGroupName.Location = new System.Drawing.Point(0, 58);
            this.pnl_VariableGroupName.Name = "pnl_VariableGroupName";
            this.pnl_VariableGroupName.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_VariableGroupName.Size = new System.Drawing.Size(330, 29);
            this.pnl_VariableGroupName.TabIndex = 14;
            // 
            // txt_VariableGroupName
            // 
            this.txt_VariableGroupName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.txt_VariableGroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_VariableGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.txt_VariableGroupName.Location = new System.Drawing.Point(98, 3);
            this.txt_VariableGroupName.Name = "txt_VariableGroupName";
            this.txt_VariableGroupName.Size = new System.Drawing.Size(229, 20);
            this.txt_VariableGroupName.TabIndex = 9;
            // 
            // lbl_VariableGroupName
            // 
            this.lbl_VariableGroupName.AutoSize = false;
            this.lbl_VariableGroupName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbl_VariableGroupName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_VariableGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lbl_VariableGroupName.Location = new System.Drawing.Point(3, 3);
            this.lbl_VariableGroupName.Name = "lbl_VariableGroupName";
            this.lbl_VariableGroupName.Size = new System.Drawing.Size(95, 23);
            this.lbl_VariableGroupName.TabIndex = 10;
            this.lbl_VariableGroupName.Text = "Sheet index";
            // 
            // pnl_FileName
            // 
            this.pnl_FileName.Controls.Add(this.txt_FileName);
            this.pnl_FileName.Controls.Add(this.pnl_Space);
            this.pnl_FileName.Controls.Add(this.lbl_FileName);
            this.pnl_FileName.Controls.Add(this.btn_FileOpen);
            this.pnl_FileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FileName.Location = new System.Drawing.Point(0, 29);
            this.pnl_FileName.Name = "pnl_FileName";
            this.pnl_FileName.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_FileName.Size = new System.Drawing.Size(330, 29);
            this.pnl_FileName.TabIndex = 13;
            // 
            // txt_FileName
            // 
            this.txt_FileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.txt_FileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_FileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.txt_FileName.Location = new System.Drawing.Point(98, 3);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(191, 23);
            this.txt_FileName.TabIndex = 7;
            // 
            // pnl_Space
            // 
            this.pnl_Space.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Space.Location = new System.Drawing.Point(289, 3);
            this.pnl_Space.Name = "pnl_Space";
            this.pnl_Space.Size = new System.Drawing.Size(3, 23);
            this.pnl_Space.TabIndex = 0;
            // 
            // lbl_FileName
            // 
            this.lbl_FileName.AutoSize = false;
            this.lbl_FileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbl_FileName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_FileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lbl_FileName.Location = new System.Drawing.Point(3, 3);
            this.lbl_FileName.Name = "lbl_FileName";
            this.lbl_FileName.Size = new System.Drawing.Size(95, 23);
            this.lbl_FileName.TabIndex = 4;
            this.lbl_FileName.Text = "File name";
            // 
            // btn_FileOpen
            // 
            this.btn_FileOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn_FileOpen.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_FileOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btn_FileOpen.Location = new System.Drawing.Point(292, 3);
            this.btn_FileOpen.Name = "btn_FileOpen";
            this.btn_FileOpen.Size = new System.Drawing.Size(35, 23);
            this.btn_FileOpen.TabIndex = 12;
            this.btn_FileOpen.Text = "...";
            this.btn_FileOpen.Click += new System.EventHandler(this.btn_FileOpen_Click);
            // 
            // pnl_ReadWrite
            // 
            this.pnl_ReadWrite.Controls.Add(this.cbo_ReadWrite);
            this.pnl_ReadWrite.Controls.Add(this.lbl_ReadWrite);
            this.pnl_ReadWrite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ReadWrite.Location = new System.Drawing.Point(0, 0);
            this.pnl_ReadWrite.Name = "pnl_ReadWrite";
            this.pnl_ReadWrite.Padding = new System.Windows.Forms.Padding(3);
            this.pnl_ReadWrite.Size = new System.Drawing.Size(330, 29);
            this.pnl_ReadWrite.TabIndex = 11;
            // 
            // cbo_ReadWrite
            // 
            this.cbo_ReadWrite.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbo_ReadWrite.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbo_ReadWrite.Location = new System.Drawing.Point(98, 3);
            this.cbo_ReadWrite.Name = "cbo_ReadWrite";
            this.cbo_ReadWrite.Size = new System.Drawing.Size(125, 23);
            this.cbo_ReadWrite.TabIndex = 0;
            this.cbo_ReadWrite.Text = "radDropDownList1";
            this.cbo_ReadWrite.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbo_ReadWrite_SelectedIndexChanged);
            // 
            // lbl_ReadWrite
            // 
            this.lbl_ReadWrite.AutoSize = false;
            this.lbl_ReadWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbl_ReadWrite.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ReadWrite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lbl_ReadWrite.Location = new System.Drawing.Point(3, 3);
            this.lbl_ReadWrite.Name = "lbl_ReadWrite";
            this.lbl_ReadWrite.Size = new System.Drawing.Size(95, 23);
            this.lbl_ReadWrite.TabIndex = 5;
            this.lbl_ReadWrite.Text = "Read / Write";
            // 
            // pnl_AddButton
            // 
            this.pnl_AddButton.Controls.Add(this.btn_AddItem);
            this.pnl_AddButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_AddButton.Location = new System.Drawing.Point(0, 87);
            this.pnl_AddButton.Name = "pnl_AddButton";
            this.pnl_AddButton.Padding = new System.Windows.Forms.Padding(7);
            this.pnl_AddButton.Size = new System.Drawing.Size(330, 54);
            this.pnl_AddButton.TabIndex = 19;
            // 
            // btn_AddItem
            // 
            this.btn_AddItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btn_AddItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_AddItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btn_AddItem.Location = new System.Drawing.Point(7, 7);
            this.btn_AddItem.Name = "btn_AddItem";
            this.btn_AddItem.Size = new System.Drawing.Size(316, 40);
            this.btn_AddItem.TabIndex = 18;
            this.btn_AddItem.Text = "...";
            this.btn_AddItem.Click += new System.EventHandler(this.btn_AddItem_Click);
            // 
            // CsvActionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.panel1);
            this.Name = "CsvActionForm";
            this.Size = new System.Drawing.Size(330, 242);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_VariableGroupName.ResumeLayout(false);
            this.pnl_VariableGroupName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VariableGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_VariableGroupName)).EndInit();
            this.pnl_FileName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_FileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_FileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FileOpen)).EndInit();
            this.pnl_ReadWrite.ResumeLayout(false);
            this.pnl_ReadWrite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbo_ReadWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ReadWrite)).EndInit();
            this.pnl_AddButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddItem)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnl_List;
        private System.Windows.Forms.Panel pnl_VariableGroupName;
        private Telerik.WinControls.UI.RadTextBox txt_VariableGroupName;
        private Telerik.WinControls.UI.RadLabel lbl_VariableGroupName;
        private System.Windows.Forms.Panel pnl_FileName;
        private Telerik.WinControls.UI.RadTextBoxControl txt_FileName;
        private System.Windows.Forms.Panel pnl_Space;
        private Telerik.WinControls.UI.RadLabel lbl_FileName;
        private Telerik.WinControls.UI.RadButton btn_FileOpen;
        private System.Windows.Forms.Panel pnl_ReadWrite;
        private Telerik.WinControls.UI.RadDropDownList cbo_ReadWrite;
        private Telerik.WinControls.UI.RadLabel lbl_ReadWrite;
        private System.Windows.Forms.Panel pnl_AddButton;
        private Telerik.WinControls.UI.RadButton btn_AddItem;
    }
}
