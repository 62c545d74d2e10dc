namespace net.jalbevio.debugReport
{
    partial class VariableDetailForm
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
            this.radTextBox_VariableText = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox_Value = new Telerik.WinControls.UI.RadTextBox();
            this.radPanel_Header = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxHeader = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel_VariableText = new Telerik.WinControls.UI.RadLabel();
            this.radPanel_HeaderTop = new Telerik.WinControls.UI.RadPanel();
            this.radPanel_HaderLeft = new Telerik.WinControls.UI.RadPanel();
            this.radPanel_Content = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxContent = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel_VariableValue = new Telerik.WinControls.UI.RadLabel();
            this.radPanel_ContentMain = new Telerik.WinControls.UI.RadPanel();
            this.radPanel_ContentTopRight = new Telerik.WinControls.UI.RadPanel();
            this.radCheckBox_ViewFormat = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox_WordWrap = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanel_Content_Top = new Telerik.WinControls.UI.RadPanel();
            this.radPanel_HaderRight_button = new Telerik.WinControls.UI.RadPanel();
            this.radButton_copyValue = new Telerik.WinControls.UI.RadButton();
            this.radButton_copyText = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_VariableText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxHeader)).BeginInit();
            this.radGroupBoxHeader.PanelContainer.SuspendLayout();
            this.radGroupBoxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_VariableText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HeaderTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HaderLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxContent)).BeginInit();
            this.radGroupBoxContent.PanelContainer.SuspendLayout();
            this.radGroupBoxContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_VariableValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ContentMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ContentTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_ViewFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_WordWrap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Content_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HaderRight_button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_copyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_copyText)).BeginInit();
            this.SuspendLayout();
            // 
            // radTextBox_VariableText
            // 
            this.radTextBox_VariableText.AutoSize = false;
            this.radTextBox_VariableText.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            this.radTextBox_VariableText.Location = new System.Drawing.Point(6, 2);
            this.radTextBox_VariableText.Name = "radTextBox_VariableText";
            this.radTextBox_VariableText.Multiline = false;
            this.radTextBox_VariableText.Size = new System.Drawing.Size(557, 20);
            this.radTextBox_VariableText.TabIndex = 0;
            this.radTextBox_VariableText.TabStop = false;
            this.radTextBox_VariableText.ReadOnly = true;
            // 
            // radTextBox_Value
            // 
            this.radTextBox_Value.AcceptsReturn = true;
            this.radTextBox_Value.AutoSize = false;
            this.radTextBox_Value.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            this.radTextBox_Value.Location = new System.Drawing.Point(5, 28);
            this.radTextBox_Value.Multiline = true;
            this.radTextBox_Value.Name = "radTextBox_Value";
            this.radTextBox_Value.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.radTextBox_Value.Size = new System.Drawing.Size(284, 60);
            this.radTextBox_Value.TabIndex = 1;
            this.radTextBox_Value.TabStop = false;
            this.radTextBox_Value.TextChanged += new System.EventHandler(this.radTextBox_Value_TextChanged);
            // 
            // radPanel_Header
            // 
            this.radPanel_Header.BackColor = System.Drawing.Color.Transparent;
            this.radPanel_Header.Controls.Add(this.radPanel_HaderLeft);
            this.radPanel_Header.Controls.Add(this.radPanel_HaderRight_button);
            this.radPanel_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel_Header.Location = new System.Drawing.Point(0, 0);
            this.radPanel_Header.Name = "radPanel_Header";
            this.radPanel_Header.Size = new System.Drawing.Size(730, 60);
            this.radPanel_Header.NotifyStyleChanges = false;
            ((System.Windows.Forms.Control)this.radPanel_Header).BackColor =  System.Drawing.Color.Transparent;           
            // 
            // radGroupBoxHeader
            // 
            this.radGroupBoxHeader.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxHeader.AutoSizeMode = Telerik.WinControls.UI.RadAutoSizeMode.WrapAroundChildren;
            this.radGroupBoxHeader.BackColor = System.Drawing.Color.Transparent;
            // 
            // radGroupBoxHeader.PanelContainer
            // 
            this.radGroupBoxHeader.PanelContainer.Controls.Add(this.radLabel_VariableText);
            this.radGroupBoxHeader.PanelContainer.Controls.Add(this.radTextBox_VariableText);
            this.radGroupBoxHeader.PanelContainer.Size = new System.Drawing.Size(566, 26);
            this.radGroupBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxHeader.HeaderText = "Variable Text";
            this.radGroupBoxHeader.HeaderShape.IsRightToLeft = true;
            this.radGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxHeader.Name = "radGroupBoxHeader";
            this.radGroupBoxHeader.Padding = new System.Windows.Forms.Padding(15, 20, 3, 3);
            this.radGroupBoxHeader.Size = new System.Drawing.Size(677, 40);
            this.radGroupBoxHeader.TabStop = false;
            // 
            // radLabel_VariableText
            // 
            this.radLabel_VariableText.AutoSize = false;
            this.radLabel_VariableText.Location = new System.Drawing.Point(568, 3);
            this.radLabel_VariableText.Name = "radLabel_VariableText";
            this.radLabel_VariableText.Size = new System.Drawing.Size(5, 20);
            this.radLabel_VariableText.Text = "";
            // 
            // radPanel_HeaderTop
            // 
            this.radPanel_HeaderTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(169)))));
            this.radPanel_HeaderTop.Controls.Add(this.radGroupBoxHeader);
            this.radPanel_HeaderTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_HeaderTop.Location = new System.Drawing.Point(20, 10);
            this.radPanel_HeaderTop.Name = "radPanel_HeaderTop";
            this.radPanel_HeaderTop.NotifyStyleChanges = false;
            ((System.Windows.Forms.Control)this.radPanel_HeaderTop).BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(169)))));
            // 
            // radPanel_HaderLeft
            // 
            this.radPanel_HaderLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(169)))));
            this.radPanel_HaderLeft.Controls.Add(this.radPanel_HeaderTop);
            this.radPanel_HaderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_HaderLeft.Location = new System.Drawing.Point(0, 0);
            this.radPanel_HaderLeft.Name = "radPanel_HaderLeft";
            this.radPanel_HaderLeft.NotifyStyleChanges = false;
            ((System.Windows.Forms.Control)this.radPanel_HaderLeft).BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(169)))));
            // 
            // radPanel_Content
            // 
            this.radPanel_Content.Controls.Add(this.radGroupBoxContent);
            this.radPanel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_Content.Location = new System.Drawing.Point(0, 60);
            this.radPanel_Content.Name = "radPanel_Content";
            this.radPanel_Content.Padding = new System.Windows.Forms.Padding(5);
            this.radPanel_Content.NotifyStyleChanges = false;
            // 
            // radGroupBoxContent
            // 
            this.radGroupBoxContent.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxContent.AutoSizeMode = Telerik.WinControls.UI.RadAutoSizeMode.WrapAroundChildren;
            this.radGroupBoxContent.BackColor = System.Drawing.Color.Transparent;
            // 
            // radGroupBoxContent.PanelContainer
            // 
            this.radGroupBoxContent.PanelContainer.Controls.Add(this.radCheckBox_WordWrap);            
            this.radGroupBoxContent.PanelContainer.Controls.Add(this.radPanel_Content_Top);
            this.radGroupBoxContent.PanelContainer.Controls.Add(this.radPanel_ContentMain);
            this.radGroupBoxContent.PanelContainer.Size = new System.Drawing.Size(708, 78);
            this.radGroupBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxContent.HeaderText = "Variable Value";
            this.radGroupBoxContent.HeaderShape.IsRightToLeft = true;
            this.radGroupBoxContent.Location = new System.Drawing.Point(5, 5);
            this.radGroupBoxContent.Name = "radGroupBoxContent";
            this.radGroupBoxContent.Padding = new System.Windows.Forms.Padding(15, 20, 3, 3);
            this.radGroupBoxContent.Size = new System.Drawing.Size(718, 88);
            this.radGroupBoxContent.TabStop = false;
            // 
            // radLabel_VariableValue
            // 
            this.radLabel_VariableValue.AutoSize = false;
            this.radLabel_VariableValue.Location = new System.Drawing.Point(40, 3);
            this.radLabel_VariableValue.Name = "radLabel_VariableValue";
            this.radLabel_VariableValue.Size = new System.Drawing.Size(675, 20);
            this.radLabel_VariableValue.Text = "";
            // 
            // radPanel_ContentMain
            // 
            this.radPanel_ContentMain.Controls.Add(this.radTextBox_Value);
            this.radPanel_ContentMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_ContentMain.Location = new System.Drawing.Point(15, 45);
            this.radPanel_ContentMain.Name = "radPanel_ContentMain";
            this.radPanel_ContentMain.Size = new System.Drawing.Size(700, 40);
            this.radPanel_ContentMain.NotifyStyleChanges = false;
            this.radPanel_ContentMain.Resize += new System.EventHandler(this.radPanel_ContentMain_Resize);
            // 
            // radPanel_ContentTopRight
            // 
            this.radPanel_ContentTopRight.Controls.Add(this.radCheckBox_ViewFormat);
            this.radPanel_ContentTopRight.Controls.Add(this.radLabel_VariableValue);
            this.radPanel_ContentTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel_ContentTopRight.Location = new System.Drawing.Point(0, 20);
            this.radPanel_ContentTopRight.Name = "radPanel_ContentTopRight";
            this.radPanel_ContentTopRight.Size = new System.Drawing.Size(225, 25);
            this.radPanel_ContentTopRight.NotifyStyleChanges = false;
            this.radPanel_HeaderTop.Resize += new System.EventHandler(this.radPanel_HeaderTop_Resize);
            // 
            // radCheckBox_ViewFormat
            // 
            this.radCheckBox_ViewFormat.Location = new System.Drawing.Point(275, 5);
            this.radCheckBox_ViewFormat.Name = "radCheckBox_ViewFormat";
            this.radCheckBox_ViewFormat.Text = "View Format(Text)";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.radCheckBox_ViewFormat.GetChildAt(0))).IsChecked = false;
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.radCheckBox_ViewFormat.GetChildAt(0))).Enabled = false;
            this.radCheckBox_ViewFormat.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ViewFormat_ToggleStateChanged);
            // 
            // radCheckBox_WordWrap
            // 
            this.radCheckBox_WordWrap.Location = new System.Drawing.Point(215, 6);
            this.radCheckBox_WordWrap.Name = "radCheckBox_WordWrap";
            this.radCheckBox_WordWrap.SizeMode = Telerik.WinControls.SizeMode.FitToParent;
            this.radCheckBox_WordWrap.Text = "Word Wrap";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.radCheckBox_WordWrap.GetChildAt(0))).IsChecked = true;
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.radCheckBox_WordWrap.GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.radCheckBox_WordWrap.GetChildAt(0))).CheckAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radCheckBox_WordWrap.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_WordWrap_ToggleStateChanged);
            // 
            // radPanel_Content_Top
            // 
            this.radPanel_Content_Top.Controls.Add(this.radPanel_ContentTopRight);
            this.radPanel_Content_Top.Controls.Add(this.radButton_copyValue);
            this.radPanel_Content_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel_Content_Top.Location = new System.Drawing.Point(15, 20);
            this.radPanel_Content_Top.Name = "radPanel_Content_Top";
            this.radPanel_Content_Top.Size = new System.Drawing.Size(700, 25);
            this.radPanel_Content_Top.NotifyStyleChanges = false;
            // 
            // radPanel_HaderRight_button
            // 
            this.radPanel_HaderRight_button.Controls.Add(this.radButton_copyText);
            this.radPanel_HaderRight_button.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel_HaderRight_button.Location = new System.Drawing.Point(675, 2);
            this.radPanel_HaderRight_button.Name = "radPanel_HaderRight_button";
            this.radPanel_HaderRight_button.NotifyStyleChanges = false;
            this.radPanel_HaderRight_button.Padding = new System.Windows.Forms.Padding(5);
            this.radPanel_HaderRight_button.Size = new System.Drawing.Size(50, 56);
            this.radPanel_HaderRight_button.TabStop = false;
            // 
            // radButton_copyValue
            // 
            this.radButton_copyValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.radButton_copyValue.Location = new System.Drawing.Point(5, 18);
            this.radButton_copyValue.Name = "radButton_copyValue";
            this.radButton_copyValue.Size = new System.Drawing.Size(45, 50);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButton_copyValue.GetChildAt(0))).Text = "Copy Variable Value";
            this.radButton_copyValue.Click += new System.EventHandler(this.radButton_copyValue_Click);
            // 
            // radButton_copyText
            // 
            this.radButton_copyText.Location = new System.Drawing.Point(5, 18);
            this.radButton_copyText.Name = "radButton_copyText";
            this.radButton_copyText.Size = new System.Drawing.Size(45, 50);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButton_copyText.GetChildAt(0))).Text = "Copy Variable Text";
            this.radButton_copyText.Click += new System.EventHandler(this.radButton_copyText_Click);
            // 
            // VariableDetailForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(730, 198);
            this.Controls.Add(this.radPanel_Content);
            this.Controls.Add(this.radPanel_Header);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 198);
            this.Name = "VariableDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Debug Variable";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_VariableText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Header)).EndInit();
            this.radGroupBoxHeader.PanelContainer.ResumeLayout();
            this.radGroupBoxHeader.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_VariableText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HeaderTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HaderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Content)).EndInit();
            this.radGroupBoxContent.PanelContainer.ResumeLayout();
            this.radGroupBoxContent.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_VariableValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ContentMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ContentTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_ViewFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_WordWrap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Content_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_HaderRight_button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_copyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_copyText)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Telerik.WinControls.UI.RadTextBox radTextBox_VariableText;
        private Telerik.WinControls.UI.RadTextBox radTextBox_Value;
        private Telerik.WinControls.UI.RadPanel radPanel_Header;
        private Telerik.WinControls.UI.RadLabel radLabel_VariableText;
        private Telerik.WinControls.UI.RadPanel radPanel_Content;
        private Telerik.WinControls.UI.RadLabel radLabel_VariableValue;
        private Telerik.WinControls.UI.RadPanel radPanel_HeaderTop;
        private Telerik.WinControls.UI.RadPanel radPanel_HaderLeft;
        private Telerik.WinControls.UI.RadPanel radPanel_ContentMain;
        private Telerik.WinControls.UI.RadPanel radPanel_Content_Top;
        private Telerik.WinControls.UI.RadPanel radPanel_ContentTopRight;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox_WordWrap;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxContent;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxHeader;
        private Telerik.WinControls.UI.RadButton radButton_copyValue;
        private Telerik.WinControls.UI.RadButton radButton_copyText;
        private Telerik.WinControls.UI.RadPanel radPanel_HaderRight_button;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox_ViewFormat;
    }
}
