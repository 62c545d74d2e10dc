namespace ScenarioRecorder
{
    partial class RecordResult
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pml_LeftActionList;
        private ScenarioEditorControls.ActionListBox list_ActionList;
        private System.Windows.Forms.Panel pnl_ActionValue;
        private System.Windows.Forms.PictureBox pBox_Screenshot;
        private System.Windows.Forms.Panel pnl_Buttons;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_StepDivide;
        private ScenarioEditorControls.ReadOnlyPropertyGrid propGrid_ActionValue;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_MoveBottom;
        private System.Windows.Forms.Button btn_MoveDown;
        private System.Windows.Forms.Button btn_MoveUp;
        private System.Windows.Forms.Button btn_MoveTop;
        private System.Windows.Forms.Panel pnl_Center;
        private System.Windows.Forms.Panel pnl_LeftPadding;
        private System.Windows.Forms.Panel pnl_RightPadding;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordResult));
            this.pml_LeftActionList = new System.Windows.Forms.Panel();
            this.list_ActionList = new ScenarioEditorControls.ActionListBox();
            this.pnl_ActionValue = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.propGrid_ActionValue = new ScenarioEditorControls.ReadOnlyPropertyGrid(this.components);
            this.pnl_Buttons = new System.Windows.Forms.Panel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.pnl_LeftPadding = new System.Windows.Forms.Panel();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_StepDivide = new System.Windows.Forms.Button();
            this.pnl_Center = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.pnl_RightPadding = new System.Windows.Forms.Panel();
            this.pBox_Screenshot = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_MoveBottom = new System.Windows.Forms.Button();
            this.btn_MoveDown = new System.Windows.Forms.Button();
            this.btn_MoveUp = new System.Windows.Forms.Button();
            this.btn_MoveTop = new System.Windows.Forms.Button();
            this.pml_LeftActionList.SuspendLayout();
            this.pnl_ActionValue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnl_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Screenshot)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pml_LeftActionList
            // 
            this.pml_LeftActionList.Controls.Add(this.list_ActionList);
            this.pml_LeftActionList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pml_LeftActionList.Location = new System.Drawing.Point(0, 0);
            this.pml_LeftActionList.Name = "pml_LeftActionList";
            this.pml_LeftActionList.Size = new System.Drawing.Size(230, 618);
            this.pml_LeftActionList.TabIndex = 0;
            // 
            // list_ActionList
            // 
            this.list_ActionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_ActionList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.list_ActionList.FormattingEnabled = true;
            this.list_ActionList.ItemHeight = 66;
            this.list_ActionList.Location = new System.Drawing.Point(0, 0);
            this.list_ActionList.Name = "list_ActionList";
            this.list_ActionList.Size = new System.Drawing.Size(230, 618);
            this.list_ActionList.TabIndex = 0;
            this.list_ActionList.SelectedIndexChanged += new System.EventHandler(this.list_ActionList_SelectedIndexChanged);
            // 
            // pnl_ActionValue
            // 
            this.pnl_ActionValue.AutoScroll = true;
            this.pnl_ActionValue.Controls.Add(this.panel1);
            this.pnl_ActionValue.Controls.Add(this.pnl_Buttons);
            this.pnl_ActionValue.Controls.Add(this.pBox_Screenshot);
            this.pnl_ActionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ActionValue.Location = new System.Drawing.Point(270, 0);
            this.pnl_ActionValue.Name = "pnl_ActionValue";
            this.pnl_ActionValue.Size = new System.Drawing.Size(392, 618);
            this.pnl_ActionValue.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.propGrid_ActionValue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 334);
            this.panel1.TabIndex = 3;
            // 
            // propGrid_ActionValue
            // 
            this.propGrid_ActionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGrid_ActionValue.HelpVisible = false;
            this.propGrid_ActionValue.Location = new System.Drawing.Point(0, 0);
            this.propGrid_ActionValue.Name = "propGrid_ActionValue";
            this.propGrid_ActionValue.ReadOnly = false;
            this.propGrid_ActionValue.Size = new System.Drawing.Size(392, 334);
            this.propGrid_ActionValue.TabIndex = 1;
            this.propGrid_ActionValue.ToolbarVisible = false;
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.Controls.Add(this.btn_Save);
            this.pnl_Buttons.Controls.Add(this.pnl_LeftPadding);
            this.pnl_Buttons.Controls.Add(this.btn_Delete);
            this.pnl_Buttons.Controls.Add(this.btn_StepDivide);
            this.pnl_Buttons.Controls.Add(this.pnl_Center);
            this.pnl_Buttons.Controls.Add(this.btn_Cancel);
            this.pnl_Buttons.Controls.Add(this.pnl_RightPadding);
            this.pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Buttons.Location = new System.Drawing.Point(0, 566);
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Padding = new System.Windows.Forms.Padding(10);
            this.pnl_Buttons.Size = new System.Drawing.Size(392, 52);
            this.pnl_Buttons.TabIndex = 4;
            this.pnl_Buttons.Resize += new System.EventHandler(this.pnl_Buttons_Resize);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.Transparent;
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.Location = new System.Drawing.Point(159, 10);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Text = "Save";
            this.btn_Save.Size = new System.Drawing.Size(70, 32);
            this.btn_Save.TabIndex = 7;
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            this.btn_Save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Save_MouseDown);
            this.btn_Save.MouseLeave += new System.EventHandler(this.btn_Save_MouseLeave);
            this.btn_Save.MouseHover += new System.EventHandler(this.btn_Save_MouseHover);
            this.btn_Save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Save_MouseHover);
            // 
            // pnl_LeftPadding
            // 
            this.pnl_LeftPadding.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_LeftPadding.Location = new System.Drawing.Point(149, 10);
            this.pnl_LeftPadding.Name = "pnl_LeftPadding";
            this.pnl_LeftPadding.Size = new System.Drawing.Size(10, 32);
            this.pnl_LeftPadding.TabIndex = 12;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Delete.Location = new System.Drawing.Point(85, 10);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(64, 32);
            this.btn_Delete.TabIndex = 9;
            this.btn_Delete.Text = "delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Visible = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_StepDivide
            // 
            this.btn_StepDivide.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_StepDivide.Location = new System.Drawing.Point(10, 10);
            this.btn_StepDivide.Name = "btn_StepDivide";
            this.btn_StepDivide.Size = new System.Drawing.Size(75, 32);
            this.btn_StepDivide.TabIndex = 10;
            this.btn_StepDivide.Text = "step divide";
            this.btn_StepDivide.UseVisualStyleBackColor = true;
            this.btn_StepDivide.Visible = false;
            this.btn_StepDivide.Click += new System.EventHandler(this.btn_StepDivide_Click);
            // 
            // pnl_Center
            // 
            this.pnl_Center.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Center.Location = new System.Drawing.Point(279, 10);
            this.pnl_Center.Name = "pnl_Center";
            this.pnl_Center.Size = new System.Drawing.Size(10, 32);
            this.pnl_Center.TabIndex = 11;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.Location = new System.Drawing.Point(289, 10);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(83, 32);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Cancel_MouseDown);
            this.btn_Cancel.MouseLeave += new System.EventHandler(this.btn_Cancel_MouseLeave);
            this.btn_Cancel.MouseHover += new System.EventHandler(this.btn_Cancel_MouseHover);
            this.btn_Cancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Cancel_MouseHover);
            // 
            // pnl_RightPadding
            // 
            this.pnl_RightPadding.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_RightPadding.Location = new System.Drawing.Point(372, 10);
            this.pnl_RightPadding.Name = "pnl_RightPadding";
            this.pnl_RightPadding.Size = new System.Drawing.Size(10, 32);
            this.pnl_RightPadding.TabIndex = 13;
            // 
            // pBox_Screenshot
            // 
            this.pBox_Screenshot.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBox_Screenshot.Location = new System.Drawing.Point(0, 0);
            this.pBox_Screenshot.MinimumSize = new System.Drawing.Size(392, 232);
            this.pBox_Screenshot.Name = "pBox_Screenshot";
            this.pBox_Screenshot.Size = new System.Drawing.Size(392, 232);
            this.pBox_Screenshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Screenshot.TabIndex = 2;
            this.pBox_Screenshot.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_MoveBottom);
            this.panel2.Controls.Add(this.btn_MoveDown);
            this.panel2.Controls.Add(this.btn_MoveUp);
            this.panel2.Controls.Add(this.btn_MoveTop);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(230, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(40, 618);
            this.panel2.TabIndex = 3;
            this.panel2.Visible = false;
            // 
            // btn_MoveBottom
            // 
            this.btn_MoveBottom.Location = new System.Drawing.Point(3, 353);
            this.btn_MoveBottom.Name = "btn_MoveBottom";
            this.btn_MoveBottom.Size = new System.Drawing.Size(35, 35);
            this.btn_MoveBottom.TabIndex = 20;
            this.btn_MoveBottom.Text = "∨∨";
            this.btn_MoveBottom.UseVisualStyleBackColor = true;
            this.btn_MoveBottom.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // btn_MoveDown
            // 
            this.btn_MoveDown.Location = new System.Drawing.Point(3, 312);
            this.btn_MoveDown.Name = "btn_MoveDown";
            this.btn_MoveDown.Size = new System.Drawing.Size(35, 35);
            this.btn_MoveDown.TabIndex = 19;
            this.btn_MoveDown.Text = "∨";
            this.btn_MoveDown.UseVisualStyleBackColor = true;
            this.btn_MoveDown.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // btn_MoveUp
            // 
            this.btn_MoveUp.Location = new System.Drawing.Point(3, 271);
            this.btn_MoveUp.Name = "btn_MoveUp";
            this.btn_MoveUp.Size = new System.Drawing.Size(35, 35);
            this.btn_MoveUp.TabIndex = 18;
            this.btn_MoveUp.Text = "∧";
            this.btn_MoveUp.UseVisualStyleBackColor = true;
            this.btn_MoveUp.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // btn_MoveTop
            // 
            this.btn_MoveTop.Location = new System.Drawing.Point(3, 230);
            this.btn_MoveTop.Name = "btn_MoveTop";
            this.btn_MoveTop.Size = new System.Drawing.Size(35, 35);
            this.btn_MoveTop.TabIndex = 17;
            this.btn_MoveTop.Text = "∧∧";
            this.btn_MoveTop.UseVisualStyleBackColor = true;
            this.btn_MoveTop.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // RecordResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 618);
            this.Controls.Add(this.pnl_ActionValue);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pml_LeftActionList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RecordResult";
            this.ShowIcon = false;
            this.Text = "RecordResult";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordResult_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordResult_FormClosed);
            this.Load += new System.EventHandler(this.RecordResult_Load);
            this.pml_LeftActionList.ResumeLayout(false);
            this.pnl_ActionValue.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnl_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Screenshot)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
