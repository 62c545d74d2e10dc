namespace EventCaseHandler
{
  partial class CaseHandlerControl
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

    #region 컴포넌트 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent()
    {
      this.grp_CaseDecision = new System.Windows.Forms.GroupBox();
      this.pnl_CaseDecision = new System.Windows.Forms.Panel();
      this.pnl_CaseDecisionVariable = new System.Windows.Forms.Panel();
      this.var_CaseDecision = new UserVariableControl.VariableComboBox();
      this.pnl_CaseDecisionLabel = new System.Windows.Forms.Panel();
      this.lbl_CaseDecision = new System.Windows.Forms.Label();
      this.grp_Cases = new System.Windows.Forms.GroupBox();
      this.grp_NoCase = new System.Windows.Forms.GroupBox();
      this.pnl_ActionStep = new System.Windows.Forms.Panel();
      this.pnl_ActionStepCombobox = new System.Windows.Forms.Panel();
      this.cbo_NoCaseActionStep = new CommonComponent.SSComboBox();
      this.pnl_ActionStepLabel = new System.Windows.Forms.Panel();
      this.lbl_NoCaseActionStep = new System.Windows.Forms.Label();
      this.pnl_ActionValue = new System.Windows.Forms.Panel();
      this.pnl_ActionValueComboBox = new System.Windows.Forms.Panel();
      this.txt_NoCaseActionValue = new CommonComponent.SSTextBox();
      this.pnl_ActionValueLabel = new System.Windows.Forms.Panel();
      this.lbl_NoCaseActionValue = new System.Windows.Forms.Label();
      this.pnl_NoCase = new System.Windows.Forms.Panel();
      this.pnl_NoCaseComboBox = new System.Windows.Forms.Panel();
      this.cbo_NoCase = new CommonComponent.SSComboBox();
      this.pnl_NoCaseLabel = new System.Windows.Forms.Panel();
      this.lbl_NoCase = new System.Windows.Forms.Label();
      this.pnl_AddItem = new System.Windows.Forms.Panel();
      this.btn_AddItem = new CommonComponent.SSButton();
      this.grp_CaseDecision.SuspendLayout();
      this.pnl_CaseDecision.SuspendLayout();
      this.pnl_CaseDecisionVariable.SuspendLayout();
      this.pnl_CaseDecisionLabel.SuspendLayout();
      this.grp_NoCase.SuspendLayout();
      this.pnl_ActionStep.SuspendLayout();
      this.pnl_ActionStepCombobox.SuspendLayout();
      this.pnl_ActionStepLabel.SuspendLayout();
      this.pnl_ActionValue.SuspendLayout();
      this.pnl_ActionValueComboBox.SuspendLayout();
      this.pnl_ActionValueLabel.SuspendLayout();
      this.pnl_NoCase.SuspendLayout();
      this.pnl_NoCaseComboBox.SuspendLayout();
      this.pnl_NoCaseLabel.SuspendLayout();
      this.pnl_AddItem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txt_NoCaseActionValue)).BeginInit();
      this.SuspendLayout();
      // 
      // grp_CaseDecision
      // 
      this.grp_CaseDecision.AutoSize = true;
      this.grp_CaseDecision.Controls.Add(this.pnl_CaseDecision);
      this.grp_CaseDecision.Dock = System.Windows.Forms.DockStyle.Top;
      this.grp_CaseDecision.Location = new System.Drawing.Point(2, 2);
      this.grp_CaseDecision.Name = "grp_CaseDecision";
      this.grp_CaseDecision.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
      this.grp_CaseDecision.Size = new System.Drawing.Size(382, 52);
      this.grp_CaseDecision.TabIndex = 0;
      this.grp_CaseDecision.TabStop = false;
      // 
      // pnl_CaseDecision
      // 
      this.pnl_CaseDecision.AutoSize = true;
      this.pnl_CaseDecision.Controls.Add(this.pnl_CaseDecisionVariable);
      this.pnl_CaseDecision.Controls.Add(this.pnl_CaseDecisionLabel);
      this.pnl_CaseDecision.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_CaseDecision.Location = new System.Drawing.Point(3, 17);
      this.pnl_CaseDecision.MinimumSize = new System.Drawing.Size(0, 25);
      this.pnl_CaseDecision.Name = "pnl_CaseDecision";
      this.pnl_CaseDecision.Size = new System.Drawing.Size(376, 25);
      this.pnl_CaseDecision.TabIndex = 0;
      // 
      // pnl_CaseDecisionVariable
      // 
      this.pnl_CaseDecisionVariable.Controls.Add(this.var_CaseDecision);
      this.pnl_CaseDecisionVariable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_CaseDecisionVariable.Location = new System.Drawing.Point(138, 0);
      this.pnl_CaseDecisionVariable.Name = "pnl_CaseDecisionVariable";
      this.pnl_CaseDecisionVariable.Size = new System.Drawing.Size(238, 25);
      this.pnl_CaseDecisionVariable.TabIndex = 1;
      // 
      // var_CaseDecision
      // 
      this.var_CaseDecision.AutoSize = true;
      this.var_CaseDecision.Dock = System.Windows.Forms.DockStyle.Top;
      this.var_CaseDecision.HowToUseVariables = UserVariableControl.VariableComboBox.ComboBoxType.DropdownList;
      this.var_CaseDecision.Location = new System.Drawing.Point(0, 0);
      this.var_CaseDecision.Name = "var_CaseDecision";
      this.var_CaseDecision.ShowHelpButton = true;
      this.var_CaseDecision.Size = new System.Drawing.Size(238, 25);
      this.var_CaseDecision.TabIndex = 1;
      this.var_CaseDecision.SizeChanged += new System.EventHandler(this.variableComboBox1_SizeChanged);
      this.var_CaseDecision.WhatToShowList = UserVariableControl.VariableComboBox.ShowListType.VerificationValue;
      // 
      // pnl_CaseDecisionLabel
      // 
      this.pnl_CaseDecisionLabel.Controls.Add(this.lbl_CaseDecision);
      this.pnl_CaseDecisionLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnl_CaseDecisionLabel.Location = new System.Drawing.Point(0, 0);
      this.pnl_CaseDecisionLabel.Name = "pnl_CaseDecisionLabel";
      this.pnl_CaseDecisionLabel.Size = new System.Drawing.Size(138, 25);
      this.pnl_CaseDecisionLabel.TabIndex = 0;
      // 
      // lbl_CaseDecision
      // 
      this.lbl_CaseDecision.AutoEllipsis = true;
      this.lbl_CaseDecision.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_CaseDecision.Location = new System.Drawing.Point(0, 0);
      this.lbl_CaseDecision.Name = "lbl_CaseDecision";
      this.lbl_CaseDecision.Size = new System.Drawing.Size(138, 25);
      this.lbl_CaseDecision.TabIndex = 0;
      this.lbl_CaseDecision.Text = "Case decision";
      this.lbl_CaseDecision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // grp_Cases
      // 
      this.grp_Cases.AutoSize = true;
      this.grp_Cases.Dock = System.Windows.Forms.DockStyle.Top;
      this.grp_Cases.Location = new System.Drawing.Point(2, 54);
      this.grp_Cases.MinimumSize = new System.Drawing.Size(0, 30);
      this.grp_Cases.Name = "grp_Cases";
      this.grp_Cases.Size = new System.Drawing.Size(382, 30);
      this.grp_Cases.TabIndex = 1;
      this.grp_Cases.TabStop = false;
      this.grp_Cases.Text = "Cases";
      // 
      // grp_NoCase
      // 
      this.grp_NoCase.AutoSize = true;
      this.grp_NoCase.Controls.Add(this.pnl_ActionStep);
      this.grp_NoCase.Controls.Add(this.pnl_ActionValue);
      this.grp_NoCase.Controls.Add(this.pnl_NoCase);
      this.grp_NoCase.Dock = System.Windows.Forms.DockStyle.Top;
      this.grp_NoCase.Location = new System.Drawing.Point(2, 84);
      this.grp_NoCase.Name = "grp_NoCase";
      this.grp_NoCase.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
      this.grp_NoCase.Size = new System.Drawing.Size(382, 87);
      this.grp_NoCase.TabIndex = 2;
      this.grp_NoCase.TabStop = false;
      // 
      // pnl_ActionStep
      // 
      this.pnl_ActionStep.AutoSize = true;
      this.pnl_ActionStep.Controls.Add(this.pnl_ActionStepCombobox);
      this.pnl_ActionStep.Controls.Add(this.pnl_ActionStepLabel);
      this.pnl_ActionStep.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl_ActionStep.Location = new System.Drawing.Point(3, 57);
      this.pnl_ActionStep.MinimumSize = new System.Drawing.Size(0, 20);
      this.pnl_ActionStep.Name = "pnl_ActionStep";
      this.pnl_ActionStep.Size = new System.Drawing.Size(376, 20);
      this.pnl_ActionStep.TabIndex = 3;
      // 
      // pnl_ActionStepCombobox
      // 
      this.pnl_ActionStepCombobox.Controls.Add(this.cbo_NoCaseActionStep);
      this.pnl_ActionStepCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_ActionStepCombobox.Location = new System.Drawing.Point(120, 0);
      this.pnl_ActionStepCombobox.Name = "pnl_ActionStepCombobox";
      this.pnl_ActionStepCombobox.Size = new System.Drawing.Size(256, 20);
      this.pnl_ActionStepCombobox.TabIndex = 1;
      // 
      // cbo_NoCaseActionStep
      // 
      this.cbo_NoCaseActionStep.BorderColor = System.Drawing.Color.Empty;
      this.cbo_NoCaseActionStep.Dock = System.Windows.Forms.DockStyle.Top;
      this.cbo_NoCaseActionStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_NoCaseActionStep.FormattingEnabled = true;
      this.cbo_NoCaseActionStep.invalidate = false;
      this.cbo_NoCaseActionStep.Location = new System.Drawing.Point(0, 0);
      this.cbo_NoCaseActionStep.Name = "cbo_NoCaseActionStep";
      this.cbo_NoCaseActionStep.Size = new System.Drawing.Size(256, 20);
      this.cbo_NoCaseActionStep.TabIndex = 1;
      this.cbo_NoCaseActionStep.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
      // 
      // pnl_ActionStepLabel
      // 
      this.pnl_ActionStepLabel.Controls.Add(this.lbl_NoCaseActionStep);
      this.pnl_ActionStepLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnl_ActionStepLabel.Location = new System.Drawing.Point(0, 0);
      this.pnl_ActionStepLabel.Name = "pnl_ActionStepLabel";
      this.pnl_ActionStepLabel.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.pnl_ActionStepLabel.Size = new System.Drawing.Size(120, 20);
      this.pnl_ActionStepLabel.TabIndex = 0;
      // 
      // lbl_NoCaseActionStep
      // 
      this.lbl_NoCaseActionStep.AutoEllipsis = true;
      this.lbl_NoCaseActionStep.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_NoCaseActionStep.Location = new System.Drawing.Point(30, 0);
      this.lbl_NoCaseActionStep.Name = "lbl_NoCaseActionStep";
      this.lbl_NoCaseActionStep.Size = new System.Drawing.Size(90, 20);
      this.lbl_NoCaseActionStep.TabIndex = 0;
      this.lbl_NoCaseActionStep.Text = "Step";
      this.lbl_NoCaseActionStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnl_ActionValue
      // 
      this.pnl_ActionValue.AutoSize = true;
      this.pnl_ActionValue.Controls.Add(this.pnl_ActionValueComboBox);
      this.pnl_ActionValue.Controls.Add(this.pnl_ActionValueLabel);
      this.pnl_ActionValue.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl_ActionValue.Location = new System.Drawing.Point(3, 37);
      this.pnl_ActionValue.MinimumSize = new System.Drawing.Size(0, 20);
      this.pnl_ActionValue.Name = "pnl_ActionValue";
      this.pnl_ActionValue.Size = new System.Drawing.Size(376, 20);
      this.pnl_ActionValue.TabIndex = 2;
      // 
      // pnl_ActionValueComboBox
      // 
      this.pnl_ActionValueComboBox.Controls.Add(this.txt_NoCaseActionValue);
      this.pnl_ActionValueComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_ActionValueComboBox.Location = new System.Drawing.Point(212, 0);
      this.pnl_ActionValueComboBox.Name = "pnl_ActionValueComboBox";
      this.pnl_ActionValueComboBox.Size = new System.Drawing.Size(164, 20);
      this.pnl_ActionValueComboBox.TabIndex = 1;
      // 
      // txt_NoCaseActionValue
      // 
      this.txt_NoCaseActionValue.AllowDrop = true;
      this.txt_NoCaseActionValue.BorderColor = System.Drawing.Color.Empty;
      this.txt_NoCaseActionValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txt_NoCaseActionValue.Dock = System.Windows.Forms.DockStyle.Top;
      this.txt_NoCaseActionValue.invalidate = false;
      this.txt_NoCaseActionValue.Location = new System.Drawing.Point(0, 0);
      this.txt_NoCaseActionValue.Margin = new System.Windows.Forms.Padding(0);
      this.txt_NoCaseActionValue.Name = "txt_NoCaseActionValue";
      this.txt_NoCaseActionValue.Size = new System.Drawing.Size(164, 19);
      this.txt_NoCaseActionValue.TabIndex = 1;
      this.txt_NoCaseActionValue.TextWithoutWatermark = "";
      this.txt_NoCaseActionValue.Watermark = null;
      this.txt_NoCaseActionValue.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
      // 
      // pnl_ActionValueLabel
      // 
      this.pnl_ActionValueLabel.Controls.Add(this.lbl_NoCaseActionValue);
      this.pnl_ActionValueLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnl_ActionValueLabel.Location = new System.Drawing.Point(0, 0);
      this.pnl_ActionValueLabel.Name = "pnl_ActionValueLabel";
      this.pnl_ActionValueLabel.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.pnl_ActionValueLabel.Size = new System.Drawing.Size(212, 20);
      this.pnl_ActionValueLabel.TabIndex = 0;
      // 
      // lbl_NoCaseActionValue
      // 
      this.lbl_NoCaseActionValue.AutoEllipsis = true;
      this.lbl_NoCaseActionValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_NoCaseActionValue.Location = new System.Drawing.Point(30, 0);
      this.lbl_NoCaseActionValue.Name = "lbl_NoCaseActionValue";
      this.lbl_NoCaseActionValue.Size = new System.Drawing.Size(182, 20);
      this.lbl_NoCaseActionValue.TabIndex = 0;
      this.lbl_NoCaseActionValue.Text = "No case";
      this.lbl_NoCaseActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnl_NoCase
      // 
      this.pnl_NoCase.AutoSize = true;
      this.pnl_NoCase.Controls.Add(this.pnl_NoCaseComboBox);
      this.pnl_NoCase.Controls.Add(this.pnl_NoCaseLabel);
      this.pnl_NoCase.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl_NoCase.Location = new System.Drawing.Point(3, 17);
      this.pnl_NoCase.MinimumSize = new System.Drawing.Size(0, 20);
      this.pnl_NoCase.Name = "pnl_NoCase";
      this.pnl_NoCase.Size = new System.Drawing.Size(376, 20);
      this.pnl_NoCase.TabIndex = 0;
      // 
      // pnl_NoCaseComboBox
      // 
      this.pnl_NoCaseComboBox.Controls.Add(this.cbo_NoCase);
      this.pnl_NoCaseComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_NoCaseComboBox.Location = new System.Drawing.Point(120, 0);
      this.pnl_NoCaseComboBox.Name = "pnl_NoCaseComboBox";
      this.pnl_NoCaseComboBox.Size = new System.Drawing.Size(256, 20);
      this.pnl_NoCaseComboBox.TabIndex = 1;
      // 
      // cbo_NoCase
      // 
      this.cbo_NoCase.BorderColor = System.Drawing.Color.Empty;
      this.cbo_NoCase.Dock = System.Windows.Forms.DockStyle.Top;
      this.cbo_NoCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbo_NoCase.FormattingEnabled = true;
      this.cbo_NoCase.invalidate = false;
      this.cbo_NoCase.Location = new System.Drawing.Point(0, 0);
      this.cbo_NoCase.Name = "cbo_NoCase";
      this.cbo_NoCase.Size = new System.Drawing.Size(256, 20);
      this.cbo_NoCase.TabIndex = 1;
      this.cbo_NoCase.SelectedIndexChanged += new System.EventHandler(this.cbo_NoCase_SelectedIndexChanged);
      this.cbo_NoCase.SizeChanged += new System.EventHandler(this.cbo_CaseDecisionRow_SizeChanged);
      // 
      // pnl_NoCaseLabel
      // 
      this.pnl_NoCaseLabel.Controls.Add(this.lbl_NoCase);
      this.pnl_NoCaseLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnl_NoCaseLabel.Location = new System.Drawing.Point(0, 0);
      this.pnl_NoCaseLabel.Name = "pnl_NoCaseLabel";
      this.pnl_NoCaseLabel.Size = new System.Drawing.Size(120, 20);
      this.pnl_NoCaseLabel.TabIndex = 0;
      // 
      // lbl_NoCase
      // 
      this.lbl_NoCase.AutoEllipsis = true;
      this.lbl_NoCase.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_NoCase.Location = new System.Drawing.Point(0, 0);
      this.lbl_NoCase.Name = "lbl_NoCase";
      this.lbl_NoCase.Size = new System.Drawing.Size(120, 20);
      this.lbl_NoCase.TabIndex = 0;
      this.lbl_NoCase.Text = "No case";
      this.lbl_NoCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnl_AddItem
      // 
      this.pnl_AddItem.Controls.Add(this.btn_AddItem);
      this.pnl_AddItem.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl_AddItem.Location = new System.Drawing.Point(2, 171);
      this.pnl_AddItem.Name = "pnl_AddItem";
      this.pnl_AddItem.Padding = new System.Windows.Forms.Padding(3);
      this.pnl_AddItem.Size = new System.Drawing.Size(382, 40);
      this.pnl_AddItem.TabIndex = 3;
      // 
      // btn_AddItem
      // 
      this.btn_AddItem.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btn_AddItem.Down = null;
      this.btn_AddItem.invalidate = false;
      this.btn_AddItem.Location = new System.Drawing.Point(3, 3);
      this.btn_AddItem.Name = "btn_AddItem";
      this.btn_AddItem.Normal = null;
      this.btn_AddItem.Over = null;
      this.btn_AddItem.Size = new System.Drawing.Size(376, 34);
      this.btn_AddItem.TabIndex = 0;
      this.btn_AddItem.Text = "Add case";
      this.btn_AddItem.UseVisualStyleBackColor = true;
      this.btn_AddItem.Click += new System.EventHandler(this.btn_AddItem_Click);
      // 
      // CaseHandlerControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.pnl_AddItem);
      this.Controls.Add(this.grp_NoCase);
      this.Controls.Add(this.grp_Cases);
      this.Controls.Add(this.grp_CaseDecision);
      this.Name = "CaseHandlerControl";
      this.Padding = new System.Windows.Forms.Padding(2);
      this.Size = new System.Drawing.Size(386, 277);
      this.grp_CaseDecision.ResumeLayout(false);
      this.grp_CaseDecision.PerformLayout();
      this.pnl_CaseDecision.ResumeLayout(false);
      this.pnl_CaseDecisionVariable.ResumeLayout(false);
      this.pnl_CaseDecisionVariable.PerformLayout();
      this.pnl_CaseDecisionLabel.ResumeLayout(false);
      this.grp_NoCase.ResumeLayout(false);
      this.grp_NoCase.PerformLayout();
      this.pnl_ActionStep.ResumeLayout(false);
      this.pnl_ActionStepCombobox.ResumeLayout(false);
      this.pnl_ActionStepLabel.ResumeLayout(false);
      this.pnl_ActionValue.ResumeLayout(false);
      this.pnl_ActionValueComboBox.ResumeLayout(false);
      this.pnl_ActionValueComboBox.PerformLayout();
      this.pnl_ActionValueLabel.ResumeLayout(false);
      this.pnl_NoCase.ResumeLayout(false);
      this.pnl_NoCaseComboBox.ResumeLayout(false);
      this.pnl_NoCaseLabel.ResumeLayout(false);
      this.pnl_AddItem.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txt_NoCaseActionValue)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox grp_CaseDecision;
    private System.Windows.Forms.Label lbl_CaseDecision;
    private System.Windows.Forms.GroupBox grp_Cases;
    private System.Windows.Forms.Panel pnl_CaseDecision;
    private System.Windows.Forms.Panel pnl_CaseDecisionVariable;
    private UserVariableControl.VariableComboBox var_CaseDecision;
    private System.Windows.Forms.Panel pnl_CaseDecisionLabel;
    private System.Windows.Forms.GroupBox grp_NoCase;
    private System.Windows.Forms.Panel pnl_NoCase;
    private System.Windows.Forms.Panel pnl_NoCaseComboBox;
    private CommonComponent.SSComboBox cbo_NoCase;
    private System.Windows.Forms.Panel pnl_NoCaseLabel;
    private System.Windows.Forms.Label lbl_NoCase;
    private System.Windows.Forms.Panel pnl_AddItem;
    private CommonComponent.SSButton btn_AddItem;
    private System.Windows.Forms.Panel pnl_ActionValue;
    private System.Windows.Forms.Panel pnl_ActionValueComboBox;
    private CommonComponent.SSTextBox txt_NoCaseActionValue;
    private System.Windows.Forms.Panel pnl_ActionValueLabel;
    private System.Windows.Forms.Label lbl_NoCaseActionValue;
    private System.Windows.Forms.Panel pnl_ActionStep;
    private System.Windows.Forms.Panel pnl_ActionStepCombobox;
    private CommonComponent.SSComboBox cbo_NoCaseActionStep;
    private System.Windows.Forms.Panel pnl_ActionStepLabel;
    private System.Windows.Forms.Label lbl_NoCaseActionStep;
  }
}
