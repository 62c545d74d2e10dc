namespace net.jalbevio.debugReport
{
    partial class ShowVariableForm
    {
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
			this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
			this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
			this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
			this.radPanel_main = new Telerik.WinControls.UI.RadPanel();
			this.radPanel_mainTop = new Telerik.WinControls.UI.RadPanel();
			this.radPanel_topSearch = new Telerik.WinControls.UI.RadPanel();
			this.radPanel_searchLeft = new Telerik.WinControls.UI.RadPanel();
			this.radLabel_searchResult = new Telerik.WinControls.UI.RadLabel();
			this.radPanel_searchRight = new Telerik.WinControls.UI.RadPanel();
			this.radButton_next = new Telerik.WinControls.UI.RadButton();
			this.radButton_prev = new Telerik.WinControls.UI.RadButton();
			this.radButton_find = new Telerik.WinControls.UI.RadButton();
			this.radTextBox_searchText = new Telerik.WinControls.UI.RadTextBox();
			this.comboBox_searchArea = new System.Windows.Forms.ComboBox();
			this.radPanel_top = new Telerik.WinControls.UI.RadPanel();
			this.radPanel_topRight = new Telerik.WinControls.UI.RadPanel();
			this.radButton_max = new Telerik.WinControls.UI.RadButton();
			this.radButton_resume = new Telerik.WinControls.UI.RadButton();
			this.radPanel_title = new Telerik.WinControls.UI.RadPanel();
			this.radLabel_title = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_main)).BeginInit();
			this.radPanel_main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_mainTop)).BeginInit();
			this.radPanel_mainTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_topSearch)).BeginInit();
			this.radPanel_topSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_searchLeft)).BeginInit();
			this.radPanel_searchLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel_searchResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_searchRight)).BeginInit();
			this.radPanel_searchRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radButton_next)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_prev)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_find)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox_searchText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_top)).BeginInit();
			this.radPanel_top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_topRight)).BeginInit();
			this.radPanel_topRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radButton_max)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_resume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_title)).BeginInit();
			this.radPanel_title.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel_title)).BeginInit();
			this.SuspendLayout();
			// 
			// radTreeView1
			// 
			this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radTreeView1.Location = new System.Drawing.Point(0, 82);
			this.radTreeView1.Name = "radTreeView1";
			this.radTreeView1.SpacingBetweenNodes = -1;
			this.radTreeView1.Size = new System.Drawing.Size(820, 512);
			this.radTreeView1.TabIndex = 0;
			this.radTreeView1.ThemeName = "VisualStudio2012Light";
			// 
			// radPanel_main
			// 
			this.radPanel_main.AutoScroll = true;
			this.radPanel_main.Controls.Add(this.radTreeView1);
			this.radPanel_main.Controls.Add(this.radPanel_mainTop);
			this.radPanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel_main.Location = new System.Drawing.Point(2, 2);
			this.radPanel_main.Name = "radPanel_main";
			this.radPanel_main.Size = new System.Drawing.Size(820, 594);
			this.radPanel_main.TabIndex = 1;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_main.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel_mainTop
			// 
			this.radPanel_mainTop.Controls.Add(this.radPanel_topSearch);
			this.radPanel_mainTop.Controls.Add(this.radPanel_top);
			this.radPanel_mainTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel_mainTop.Location = new System.Drawing.Point(0, 0);
			this.radPanel_mainTop.Name = "radPanel_mainTop";
			this.radPanel_mainTop.Size = new System.Drawing.Size(820, 82);
			this.radPanel_mainTop.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_mainTop.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel_topSearch
			// 
			this.radPanel_topSearch.BackColor = System.Drawing.SystemColors.Control;
			this.radPanel_topSearch.Controls.Add(this.radPanel_searchLeft);
			this.radPanel_topSearch.Controls.Add(this.radPanel_searchRight);
			this.radPanel_topSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel_topSearch.Location = new System.Drawing.Point(0, 40);
			this.radPanel_topSearch.Name = "radPanel_topSearch";
			this.radPanel_topSearch.Size = new System.Drawing.Size(820, 42);
			this.radPanel_topSearch.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_topSearch.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel_searchLeft
			// 
			this.radPanel_searchLeft.Controls.Add(this.radLabel_searchResult);
			this.radPanel_searchLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.radPanel_searchLeft.Location = new System.Drawing.Point(0, 0);
			this.radPanel_searchLeft.Name = "radPanel_searchLeft";
			this.radPanel_searchLeft.Size = new System.Drawing.Size(377, 42);
			this.radPanel_searchLeft.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_searchLeft.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radLabel_searchResult
			// 
			this.radLabel_searchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radLabel_searchResult.Location = new System.Drawing.Point(0, 0);
			this.radLabel_searchResult.Name = "radLabel_searchResult";
			this.radLabel_searchResult.Size = new System.Drawing.Size(377, 42);
			this.radLabel_searchResult.TabIndex = 0;
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel_searchResult.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.TextPrimitive)(this.radLabel_searchResult.GetChildAt(0).GetChildAt(2).GetChildAt(1))).LineLimit = true;
			((Telerik.WinControls.RadElement)(this.radLabel_searchResult.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Margin = new System.Windows.Forms.Padding(10);
			// 
			// radPanel_searchRight
			// 
			this.radPanel_searchRight.Controls.Add(this.radButton_next);
			this.radPanel_searchRight.Controls.Add(this.radButton_prev);
			this.radPanel_searchRight.Controls.Add(this.radButton_find);
			this.radPanel_searchRight.Controls.Add(this.radTextBox_searchText);
			this.radPanel_searchRight.Controls.Add(this.comboBox_searchArea);
			this.radPanel_searchRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.radPanel_searchRight.Location = new System.Drawing.Point(383, 0);
			this.radPanel_searchRight.Name = "radPanel_searchRight";
			this.radPanel_searchRight.Size = new System.Drawing.Size(437, 42);
			this.radPanel_searchRight.TabIndex = 2;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_searchRight.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radButton_next
			// 
			this.radButton_next.Location = new System.Drawing.Point(398, 12);
			this.radButton_next.Name = "radButton_next";
			this.radButton_next.Size = new System.Drawing.Size(24, 24);
			this.radButton_next.TabIndex = 4;
			this.radButton_next.Click += new System.EventHandler(this.radButton_next_Click);
			((Telerik.WinControls.UI.RadButtonElement)(this.radButton_next.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_next.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_next.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_next.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_next.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radButton_next.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
			// 
			// radButton_prev
			// 
			this.radButton_prev.Location = new System.Drawing.Point(371, 12);
			this.radButton_prev.Name = "radButton_prev";
			this.radButton_prev.Size = new System.Drawing.Size(24, 24);
			this.radButton_prev.TabIndex = 3;
			this.radButton_prev.Click += new System.EventHandler(this.radButton_prev_Click);
			((Telerik.WinControls.UI.RadButtonElement)(this.radButton_prev.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_prev.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_prev.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_prev.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_prev.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radButton_prev.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
			// 
			// radButton_find
			// 
			this.radButton_find.Location = new System.Drawing.Point(336, 12);
			this.radButton_find.Name = "radButton_find";
			this.radButton_find.Size = new System.Drawing.Size(24, 24);
			this.radButton_find.TabIndex = 2;
			this.radButton_find.Click += new System.EventHandler(this.radButton_find_Click);
			((Telerik.WinControls.UI.RadButtonElement)(this.radButton_find.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_find.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_find.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_find.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_find.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radButton_find.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
			// 
			// radTextBox_searchText
			// 
			this.radTextBox_searchText.Location = new System.Drawing.Point(206, 12);
			this.radTextBox_searchText.Name = "radTextBox_searchText";
			this.radTextBox_searchText.Size = new System.Drawing.Size(123, 20);
			this.radTextBox_searchText.TabIndex = 1;
			this.radTextBox_searchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBox_searchText_KeyPress);
			// 
			// comboBox_searchArea
			// 
			this.comboBox_searchArea.BackColor = System.Drawing.SystemColors.Window;
			this.comboBox_searchArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_searchArea.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.comboBox_searchArea.FormattingEnabled = true;
			this.comboBox_searchArea.Items.AddRange(new object[] {
            "Value",
            "Name",
            "All"});
			this.comboBox_searchArea.Location = new System.Drawing.Point(78, 12);
			this.comboBox_searchArea.Name = "comboBox_searchArea";
			this.comboBox_searchArea.Size = new System.Drawing.Size(121, 20);
			this.comboBox_searchArea.TabIndex = 0;
			// 
			// radPanel_top
			// 
			this.radPanel_top.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radPanel_top.Controls.Add(this.radPanel_topRight);
			this.radPanel_top.Controls.Add(this.radPanel_title);
			this.radPanel_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel_top.Location = new System.Drawing.Point(0, 0);
			this.radPanel_top.Name = "radPanel_top";
			this.radPanel_top.Size = new System.Drawing.Size(820, 40);
			this.radPanel_top.TabIndex = 2;
			this.radPanel_top.Text = "radPanel1";
			// 
			// radPanel_topRight
			// 
			this.radPanel_topRight.Controls.Add(this.radButton_max);
			this.radPanel_topRight.Controls.Add(this.radButton_resume);
			this.radPanel_topRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.radPanel_topRight.Location = new System.Drawing.Point(620, 0);
			this.radPanel_topRight.Name = "radPanel_topRight";
			this.radPanel_topRight.Size = new System.Drawing.Size(200, 40);
			this.radPanel_topRight.TabIndex = 3;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_topRight.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radButton_max
			// 
			this.radButton_max.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.radButton_max.Location = new System.Drawing.Point(93, 6);
			this.radButton_max.Name = "radButton_max";
			this.radButton_max.Size = new System.Drawing.Size(25, 25);
			this.radButton_max.TabIndex = 0;
			this.radButton_max.TabStop = false;
			this.radButton_max.Click += new System.EventHandler(this.radButton_max_Click);
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_max.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_max.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_max.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_max.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radButton_max.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radButton_resume
			// 
			this.radButton_resume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.radButton_resume.Location = new System.Drawing.Point(124, 6);
			this.radButton_resume.Name = "radButton_resume";
			this.radButton_resume.Text = "Resume";
			this.radButton_resume.Size = new System.Drawing.Size(70, 25);
			this.radButton_resume.TabIndex = 1;
			this.radButton_resume.TabStop = false;
			this.radButton_resume.Click += new System.EventHandler(this.radButton_resume_Click);
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_resume.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_resume.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_resume.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton_resume.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radButton_resume.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radPanel_title
			// 
			this.radPanel_title.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radPanel_title.Controls.Add(this.radLabel_title);
			this.radPanel_title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel_title.Location = new System.Drawing.Point(0, 0);
			this.radPanel_title.Name = "radPanel_title";
			this.radPanel_title.Size = new System.Drawing.Size(820, 40);
			this.radPanel_title.TabIndex = 3;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel_title.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// radLabel_title
			// 
			this.radLabel_title.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radLabel_title.Location = new System.Drawing.Point(0, 0);
			this.radLabel_title.Margin = new System.Windows.Forms.Padding(30, 30, 3, 3);
			this.radLabel_title.Name = "radLabel_title";
			this.radLabel_title.Size = new System.Drawing.Size(820, 40);
			this.radLabel_title.TabIndex = 0;
			this.radLabel_title.Text = "View Variables";
			this.radLabel_title.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.radLabel_title.MouseLeave += new System.EventHandler(this.radLabel_title_MouseLeave);
			this.radLabel_title.MouseHover += new System.EventHandler(this.radLabel_title_MouseHover);
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel_title.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			((Telerik.WinControls.UI.RadLabelElement)(this.radLabel_title.GetChildAt(0))).Text = "View Variables";
			((Telerik.WinControls.RadElement)(this.radLabel_title.GetChildAt(0))).Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			((Telerik.WinControls.Primitives.TextPrimitive)(this.radLabel_title.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			((Telerik.WinControls.Primitives.TextPrimitive)(this.radLabel_title.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			// 
			// ShowVariableForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(824, 598);
			this.Controls.Add(this.radPanel_main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "ShowVariableForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "View Variables";
			this.Load += new System.EventHandler(this.ShowVariableForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_main)).EndInit();
			this.radPanel_main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel_mainTop)).EndInit();
			this.radPanel_mainTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel_topSearch)).EndInit();
			this.radPanel_topSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel_searchLeft)).EndInit();
			this.radPanel_searchLeft.ResumeLayout(false);
			this.radPanel_searchLeft.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel_searchResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_searchRight)).EndInit();
			this.radPanel_searchRight.ResumeLayout(false);
			this.radPanel_searchRight.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radButton_next)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_prev)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_find)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox_searchText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_top)).EndInit();
			this.radPanel_top.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radPanel_topRight)).EndInit();
			this.radPanel_topRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radButton_max)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton_resume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel_title)).EndInit();
			this.radPanel_title.ResumeLayout(false);
			this.radPanel_title.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel_title)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

		private Telerik.WinControls.UI.RadTreeView radTreeView1;
		private Telerik.WinControls.RadThemeManager radThemeManager1;
		private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
		private Telerik.WinControls.UI.RadPanel radPanel_main;
		private Telerik.WinControls.UI.RadPanel radPanel_top;
		private Telerik.WinControls.UI.RadPanel radPanel_topRight;
		private Telerik.WinControls.UI.RadButton radButton_max;
		private Telerik.WinControls.UI.RadButton radButton_resume;
		private Telerik.WinControls.UI.RadPanel radPanel_title;
		private Telerik.WinControls.UI.RadLabel radLabel_title;
		private Telerik.WinControls.UI.RadPanel radPanel_mainTop;
		private Telerik.WinControls.UI.RadPanel radPanel_topSearch;
		private Telerik.WinControls.UI.RadPanel radPanel_searchRight;
		private System.Windows.Forms.ComboBox comboBox_searchArea;
		private Telerik.WinControls.UI.RadTextBox radTextBox_searchText;
		private Telerik.WinControls.UI.RadButton radButton_find;
		private Telerik.WinControls.UI.RadButton radButton_prev;
		private Telerik.WinControls.UI.RadButton radButton_next;
		private Telerik.WinControls.UI.RadPanel radPanel_searchLeft;
		private Telerik.WinControls.UI.RadLabel radLabel_searchResult;
    }
}
