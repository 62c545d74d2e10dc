namespace net.jalbevio.forms
{
    partial class UserInputForm
    {
        private static readonly string LOCAL_DATA_FILE_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\ARGOS\RPAUserInputData";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_UserInputs = new Telerik.WinControls.UI.RadPanel();
            this.btn_oneTime = new Telerik.WinControls.UI.RadButton();
            this.btn_Save = new Telerik.WinControls.UI.RadButton();
            this.lbl_groupName = new Telerik.WinControls.UI.RadLabel();
            this.chk_notShow = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_UserInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_oneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_groupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_notShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_UserInputs
            // 
            this.pnl_UserInputs.AutoScroll = true;
            this.pnl_UserInputs.Location = new System.Drawing.Point(3, 49);
            this.pnl_UserInputs.Margin = new System.Windows.Forms.Padding(5);
            this.pnl_UserInputs.MaximumSize = new System.Drawing.Size(445, 0);
            this.pnl_UserInputs.MinimumSize = new System.Drawing.Size(445, 380);
            this.pnl_UserInputs.Name = "pnl_UserInputs";
            this.pnl_UserInputs.RootElement.MaxSize = new System.Drawing.Size(445, 0);
            this.pnl_UserInputs.RootElement.MinSize = new System.Drawing.Size(445, 380);
            this.pnl_UserInputs.Size = new System.Drawing.Size(445, 431);
            this.pnl_UserInputs.TabIndex = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnl_UserInputs.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // btn_oneTime
            // 
            this.btn_oneTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_oneTime.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btn_oneTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btn_oneTime.Location = new System.Drawing.Point(305, 490);
            this.btn_oneTime.Name = "btn_oneTime";
            this.btn_oneTime.Size = new System.Drawing.Size(130, 24);
            this.btn_oneTime.TabIndex = 1;
            this.btn_oneTime.Text = "Use value only once";
            this.btn_oneTime.Click += new System.EventHandler(this.btn_oneTime_Click);
            this.btn_oneTime.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_oneTime.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Save.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btn_Save.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btn_Save.Location = new System.Drawing.Point(146, 490);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(153, 24);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "Continue to use this value";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            this.btn_Save.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_Save.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // lbl_groupName
            // 
            this.lbl_groupName.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lbl_groupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbl_groupName.Location = new System.Drawing.Point(5, 12);
            this.lbl_groupName.Name = "lbl_groupName";
            this.lbl_groupName.Size = new System.Drawing.Size(119, 29);
            this.lbl_groupName.TabIndex = 3;
            this.lbl_groupName.Text = "GroupName";
            // 
            // chk_notShow
            // 
            this.chk_notShow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.chk_notShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.chk_notShow.Location = new System.Drawing.Point(20, 492);
            this.chk_notShow.Name = "chk_notShow";
            this.chk_notShow.Size = new System.Drawing.Size(108, 18);
            this.chk_notShow.TabIndex = 4;
            this.chk_notShow.Text = "Do not show next";
            this.chk_notShow.CheckStateChanged += new System.EventHandler(this.chk_notShow_CheckStateChanged);
            // 
            // UserInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(445, 524);
            this.ControlBox = false;
            this.Controls.Add(this.chk_notShow);
            this.Controls.Add(this.lbl_groupName);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_oneTime);
            this.Controls.Add(this.pnl_UserInputs);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInputForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Input User Variable";
            ((System.ComponentModel.ISupportInitialize)(this.pnl_UserInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_oneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_groupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_notShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadPanel pnl_UserInputs;
        private Telerik.WinControls.UI.RadButton btn_oneTime;
        private Telerik.WinControls.UI.RadButton btn_Save;
        private Telerik.WinControls.UI.RadLabel lbl_groupName;
        private Telerik.WinControls.UI.RadCheckBox chk_notShow;
    }
}
