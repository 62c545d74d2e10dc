
namespace UserVariableControl
{
    partial class SetVariableControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetVariableControl));
            this.group_SetVariable = new Telerik.WinControls.UI.RadGroupBox();
            this.pnl_TextValue = new System.Windows.Forms.Panel();
            this.lbl_TextValue = new Telerik.WinControls.UI.RadLabel();
            this.chk_RemoveLastLIneFeed = new Telerik.WinControls.UI.RadCheckBox();
            this.chk_EncryptionValue = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_SetType = new Telerik.WinControls.UI.RadLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_setting = new Telerik.WinControls.UI.RadButton();
            this.btn_select = new Telerik.WinControls.UI.RadButton();
            this.pnl_LineFeed = new System.Windows.Forms.Panel();
            this.txt_TextValue = new CommonComponent.SSTextBox();
            this.cbo_SetType = new CommonComponent.SSComboBox();
            this.var_Variable = new VariableComboBox();
            this.txt_variable = new CommonComponent.SSTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.group_SetVariable)).BeginInit();
            this.group_SetVariable.SuspendLayout();
            this.pnl_TextValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TextValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_RemoveLastLIneFeed)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SetType)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_select)).BeginInit();
            this.pnl_LineFeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TextValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_variable)).BeginInit();
            this.SuspendLayout();
            // 
            // group_SetVariable
            // 
            this.group_SetVariable.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.group_SetVariable.Controls.Add(this.pnl_LineFeed);
            this.group_SetVariable.Controls.Add(this.pnl_TextValue);
            this.group_SetVariable.Controls.Add(this.panel4);
            this.group_SetVariable.Controls.Add(this.panel1);
            this.group_SetVariable.Controls.Add(this.btn_select);
            this.group_SetVariable.Controls.Add(this.txt_variable);
            this.group_SetVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_SetVariable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.group_SetVariable.HeaderText = "Set Variable";
            this.group_SetVariable.Location = new System.Drawing.Point(2, 2);
            this.group_SetVariable.Margin = new System.Windows.Forms.Padding(4);
            this.group_SetVariable.Name = "group_SetVariable";
            this.group_SetVariable.Padding = new System.Windows.Forms.Padding(3, 27, 6, 3);
            this.group_SetVariable.Size = new System.Drawing.Size(360, 172);
            this.group_SetVariable.TabIndex = 1;
            this.group_SetVariable.Text = "Set Variable";
            // 
            // pnl_TextValue
            // 
            this.pnl_TextValue.Controls.Add(this.txt_TextValue);
            this.pnl_TextValue.Controls.Add(this.lbl_TextValue);
            this.pnl_TextValue.Controls.Add(this.chk_EncryptionValue);
            this.pnl_TextValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TextValue.Location = new System.Drawing.Point(3, 92);
            this.pnl_TextValue.Name = "pnl_TextValue";
            this.pnl_TextValue.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.pnl_TextValue.Size = new System.Drawing.Size(351, 31);
            this.pnl_TextValue.TabIndex = 13;
            // 
            // lbl_TextValue
            // 
            this.lbl_TextValue.AutoSize = false;
            this.lbl_TextValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_TextValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_TextValue.Location = new System.Drawing.Point(0, 5);
            this.lbl_TextValue.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_TextValue.Name = "lbl_TextValue";
            this.lbl_TextValue.Size = new System.Drawing.Size(126, 26);
            this.lbl_TextValue.TabIndex = 4;
            this.lbl_TextValue.Text = "Input Value";
            // 
            // chk_RemoveLastLIneFeed
            // 
            this.chk_RemoveLastLIneFeed.Location = new System.Drawing.Point(139, 8);
            this.chk_RemoveLastLIneFeed.Margin = new System.Windows.Forms.Padding(4);
            this.chk_RemoveLastLIneFeed.Name = "chk_RemoveLastLIneFeed";
            this.chk_RemoveLastLIneFeed.Size = new System.Drawing.Size(127, 18);
            this.chk_RemoveLastLIneFeed.TabIndex = 7;
            this.chk_RemoveLastLIneFeed.Text = "Remove last line feed";
            // 
            // chk_EncryptionValue
            // 
            this.chk_EncryptionValue.AutoSize = true;
            this.chk_EncryptionValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.chk_EncryptionValue.Image = ((System.Drawing.Image)(resources.GetObject("chk_EncryptionValue.Image")));
            this.chk_EncryptionValue.Location = new System.Drawing.Point(315, 5);
            this.chk_EncryptionValue.Margin = new System.Windows.Forms.Padding(4);
            this.chk_EncryptionValue.Name = "chk_EncryptionValue";
            this.chk_EncryptionValue.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.chk_EncryptionValue.Size = new System.Drawing.Size(31, 26);
            this.chk_EncryptionValue.TabIndex = 8;
            this.chk_EncryptionValue.UseVisualStyleBackColor = true;
            this.chk_EncryptionValue.CheckedChanged += new System.EventHandler(this.chk_EncryptionValue_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.lbl_SetType);
            this.panel4.Controls.Add(this.cbo_SetType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 62);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel4.Size = new System.Drawing.Size(351, 30);
            this.panel4.TabIndex = 12;
            // 
            // lbl_SetType
            // 
            this.lbl_SetType.AutoSize = false;
            this.lbl_SetType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_SetType.Location = new System.Drawing.Point(0, 5);
            this.lbl_SetType.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_SetType.Name = "lbl_SetType";
            this.lbl_SetType.Size = new System.Drawing.Size(126, 25);
            this.lbl_SetType.TabIndex = 3;
            this.lbl_SetType.Text = "Input source";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.var_Variable);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 27);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(351, 35);
            this.panel1.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.btn_setting);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(324, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(22, 25);
            this.panel3.TabIndex = 12;
            // 
            // btn_setting
            // 
            this.btn_setting.AutoSize = true;
            this.btn_setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_setting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_setting.Image = UserVariableControl.Properties.Resources.icon_setting;
            this.btn_setting.Location = new System.Drawing.Point(0, 0);
            this.btn_setting.Margin = new System.Windows.Forms.Padding(4);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(22, 25);
            this.btn_setting.TabIndex = 2;
            this.btn_setting.Visible = false;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // btn_select
            // 
            this.btn_select.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_select.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_select.Image = ((System.Drawing.Image)(resources.GetObject("btn_select.Image")));
            this.btn_select.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select.Location = new System.Drawing.Point(407, 182);
            this.btn_select.Margin = new System.Windows.Forms.Padding(4);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(31, 33);
            this.btn_select.TabIndex = 1;
            this.btn_select.Visible = false;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // pnl_LineFeed
            // 
            this.pnl_LineFeed.Controls.Add(this.chk_RemoveLastLIneFeed);
            this.pnl_LineFeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_LineFeed.Location = new System.Drawing.Point(3, 123);
            this.pnl_LineFeed.Name = "pnl_LineFeed";
            this.pnl_LineFeed.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.pnl_LineFeed.Size = new System.Drawing.Size(351, 31);
            this.pnl_LineFeed.TabIndex = 14;
            // 
            // txt_TextValue
            // 
            this.txt_TextValue.AllowDrop = true;
            this.txt_TextValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_TextValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_TextValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_TextValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txt_TextValue.invalidate = false;
            this.txt_TextValue.Location = new System.Drawing.Point(134, 5);
            this.txt_TextValue.Margin = new System.Windows.Forms.Padding(4);
            this.txt_TextValue.Name = "txt_TextValue";
            this.txt_TextValue.Size = new System.Drawing.Size(181, 21);
            this.txt_TextValue.TabIndex = 5;
            this.txt_TextValue.TextWithoutWatermark = "";
            this.txt_TextValue.Watermark = null;
            // 
            // cbo_SetType
            // 
            this.cbo_SetType.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbo_SetType.FormattingEnabled = true;
            this.cbo_SetType.invalidate = false;
            this.cbo_SetType.Location = new System.Drawing.Point(126, 3);
            this.cbo_SetType.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_SetType.Name = "cbo_SetType";
            this.cbo_SetType.Size = new System.Drawing.Size(209, 23);
            this.cbo_SetType.TabIndex = 6;
            this.cbo_SetType.SelectedIndexChanged += new System.EventHandler(this.cbo_SetType_SelectedIndexChanged);
            // 
            // var_Variable
            // 
            this.var_Variable.AutoSize = true;
            this.var_Variable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.var_Variable.HowToUseVariables = VariableComboBox.ComboBoxType.WriteToVar;
            this.var_Variable.Location = new System.Drawing.Point(5, 5);
            this.var_Variable.Margin = new System.Windows.Forms.Padding(4);
            this.var_Variable.Name = "var_Variable";
            this.var_Variable.ShowHelpButton = true;
            this.var_Variable.Size = new System.Drawing.Size(319, 25);
            this.var_Variable.TabIndex = 9;
            this.var_Variable.WhatToShowList = VariableComboBox.ShowListType.All;
            // 
            // txt_variable
            // 
            this.txt_variable.AllowDrop = true;
            this.txt_variable.AutoSize = false;
            this.txt_variable.BorderColor = System.Drawing.Color.Empty;
            this.txt_variable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_variable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txt_variable.invalidate = false;
            this.txt_variable.Location = new System.Drawing.Point(103, 176);
            this.txt_variable.Margin = new System.Windows.Forms.Padding(4);
            this.txt_variable.Name = "txt_variable";
            this.txt_variable.Size = new System.Drawing.Size(296, 36);
            this.txt_variable.TabIndex = 0;
            this.txt_variable.TabStop = false;
            this.txt_variable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_variable.TextWithoutWatermark = "";
            this.txt_variable.Visible = false;
            this.txt_variable.Watermark = null;
            // 
            // SetVariableControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group_SetVariable);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SetVariableControl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(364, 176);
            ((System.ComponentModel.ISupportInitialize)(this.group_SetVariable)).EndInit();
            this.group_SetVariable.ResumeLayout(false);
            this.group_SetVariable.PerformLayout();
            this.pnl_TextValue.ResumeLayout(false);
            this.pnl_TextValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_TextValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_RemoveLastLIneFeed)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_SetType)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_select)).EndInit();
            this.pnl_LineFeed.ResumeLayout(false);
            this.pnl_LineFeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TextValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_variable)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonComponent.SSTextBox txt_variable;
        private Telerik.WinControls.UI.RadGroupBox group_SetVariable;
        private Telerik.WinControls.UI.RadButton btn_select;
        private Telerik.WinControls.UI.RadButton btn_setting;
        private Telerik.WinControls.UI.RadLabel lbl_SetType;
        private Telerik.WinControls.UI.RadLabel lbl_TextValue;
        private CommonComponent.SSTextBox txt_TextValue;
        private CommonComponent.SSComboBox cbo_SetType;
        private Telerik.WinControls.UI.RadCheckBox chk_RemoveLastLIneFeed;
        private System.Windows.Forms.CheckBox chk_EncryptionValue;
        private VariableComboBox var_Variable;
        private System.Windows.Forms.Panel pnl_TextValue;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnl_LineFeed;
    }
}
