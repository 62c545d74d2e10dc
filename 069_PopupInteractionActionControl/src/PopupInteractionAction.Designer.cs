namespace PopupInteractionActionControl
{
    partial class PopupInteractionAction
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
            this.pnl_PopupTitle = new System.Windows.Forms.Panel();
            this.txt_PopupTitle = new CommonComponent.SSTextBox();
            this.lbl_PopupTitle = new System.Windows.Forms.Label();
            this.grb_custumButton1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_FirstButtonTitle = new System.Windows.Forms.Label();
            this.txt_FirstButtonTitle = new CommonComponent.SSTextBox();
            this.pnl_FirstButtonAction = new System.Windows.Forms.Panel();
            this.lbl_FirstButtonActionValue = new System.Windows.Forms.Label();
            this.lbl_FirstButtonAction = new System.Windows.Forms.Label();
            this.grb_custumButton2 = new System.Windows.Forms.GroupBox();
            this.pnl_SecondButtonActionJumpStep = new System.Windows.Forms.Panel();
            this.cbo_SuccessActionJumpItem = new CommonComponent.SSComboBox();
            this.cbo_SecondButtonActionJumpStep = new CommonComponent.SSComboBox();
            this.lbl_SecondButtonActionJumpStep = new System.Windows.Forms.Label();
            this.pnl_SecondButtonActionValue = new System.Windows.Forms.Panel();
            this.txt_SecondButtonActionValue = new CommonComponent.SSTextBox();
            this.lbl_SecondButtonActionValue = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_SecondButtonTitle = new System.Windows.Forms.Label();
            this.txt_SecondButtonTitle = new CommonComponent.SSTextBox();
            this.pnl_SecondButtonAction = new System.Windows.Forms.Panel();
            this.cbo_SecondButtonAction = new CommonComponent.SSComboBox();
            this.lbl_SecondButtonAction = new System.Windows.Forms.Label();
            this.grb_custumButton3 = new System.Windows.Forms.GroupBox();
            this.pnl_ThirdButtonActionJumpStep = new System.Windows.Forms.Panel();
            this.ssComboBox1 = new CommonComponent.SSComboBox();
            this.cbo_ThirdButtonActionJumpStep = new CommonComponent.SSComboBox();
            this.lbl_ThirdButtonActionJumpStep = new System.Windows.Forms.Label();
            this.pnl_ThirdButtonActionValue = new System.Windows.Forms.Panel();
            this.txt_ThirdButtonActionValue = new CommonComponent.SSTextBox();
            this.lbl_ThirdButtonActionValue = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_ThirdButtonTitle = new System.Windows.Forms.Label();
            this.txt_ThirdButtonTitle = new CommonComponent.SSTextBox();
            this.pnl_ThirdButtonAction = new System.Windows.Forms.Panel();
            this.cbo_ThirdButtonAction = new CommonComponent.SSComboBox();
            this.lbl_ThirdButtonAction = new System.Windows.Forms.Label();
            this.pnl_UseTimeout = new System.Windows.Forms.Panel();
            this.pnl_TimeoutAction = new System.Windows.Forms.Panel();
            this.lbl_TimeoutAction = new System.Windows.Forms.Label();
            this.cbo_TimeoutAction = new CommonComponent.SSComboBox();
            this.pnl_UseTimeoutValue = new System.Windows.Forms.Panel();
            this.lbl_TimeOut = new System.Windows.Forms.Label();
            this.txt_Timeout = new CommonComponent.SSTextBox();
            this.lbl_Sec = new System.Windows.Forms.Label();
            this.pnl_PopupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PopupTitle)).BeginInit();
            this.grb_custumButton1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstButtonTitle)).BeginInit();
            this.pnl_FirstButtonAction.SuspendLayout();
            this.grb_custumButton2.SuspendLayout();
            this.pnl_SecondButtonActionJumpStep.SuspendLayout();
            this.pnl_SecondButtonActionValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SecondButtonActionValue)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SecondButtonTitle)).BeginInit();
            this.pnl_SecondButtonAction.SuspendLayout();
            this.grb_custumButton3.SuspendLayout();
            this.pnl_ThirdButtonActionJumpStep.SuspendLayout();
            this.pnl_ThirdButtonActionValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThirdButtonActionValue)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThirdButtonTitle)).BeginInit();
            this.pnl_ThirdButtonAction.SuspendLayout();
            this.pnl_UseTimeout.SuspendLayout();
            this.pnl_TimeoutAction.SuspendLayout();
            this.pnl_UseTimeoutValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Timeout)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_PopupTitle
            // 
            this.pnl_PopupTitle.Controls.Add(this.txt_PopupTitle);
            this.pnl_PopupTitle.Controls.Add(this.lbl_PopupTitle);
            this.pnl_PopupTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PopupTitle.Location = new System.Drawing.Point(0, 0);
            this.pnl_PopupTitle.Name = "pnl_PopupTitle";
            this.pnl_PopupTitle.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_PopupTitle.Size = new System.Drawing.Size(338, 30);
            this.pnl_PopupTitle.TabIndex = 5;
            // 
            // txt_PopupTitle
            // 
            this.txt_PopupTitle.AllowDrop = true;
            this.txt_PopupTitle.BorderColor = System.Drawing.Color.Empty;
            this.txt_PopupTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_PopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_PopupTitle.invalidate = false;
            this.txt_PopupTitle.Location = new System.Drawing.Point(105, 5);
            this.txt_PopupTitle.Name = "txt_PopupTitle";
            this.txt_PopupTitle.Size = new System.Drawing.Size(228, 20);
            this.txt_PopupTitle.TabIndex = 2;
            this.txt_PopupTitle.TextWithoutWatermark = "";
            this.txt_PopupTitle.Watermark = null;
            // 
            // lbl_PopupTitle
            // 
            this.lbl_PopupTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_PopupTitle.Location = new System.Drawing.Point(5, 5);
            this.lbl_PopupTitle.Name = "lbl_PopupTitle";
            this.lbl_PopupTitle.Size = new System.Drawing.Size(100, 20);
            this.lbl_PopupTitle.TabIndex = 0;
            this.lbl_PopupTitle.Text = "label1";
            this.lbl_PopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grb_custumButton1
            // 
            this.grb_custumButton1.Controls.Add(this.panel2);
            this.grb_custumButton1.Controls.Add(this.pnl_FirstButtonAction);
            this.grb_custumButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_custumButton1.Location = new System.Drawing.Point(0, 30);
            this.grb_custumButton1.Name = "grb_custumButton1";
            this.grb_custumButton1.Size = new System.Drawing.Size(338, 87);
            this.grb_custumButton1.TabIndex = 42;
            this.grb_custumButton1.TabStop = false;
            this.grb_custumButton1.Text = "groupBox1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl_FirstButtonTitle);
            this.panel2.Controls.Add(this.txt_FirstButtonTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 47);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(332, 30);
            this.panel2.TabIndex = 40;
            // 
            // lbl_FirstButtonTitle
            // 
            this.lbl_FirstButtonTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_FirstButtonTitle.Location = new System.Drawing.Point(5, 5);
            this.lbl_FirstButtonTitle.Name = "lbl_FirstButtonTitle";
            this.lbl_FirstButtonTitle.Size = new System.Drawing.Size(80, 20);
            this.lbl_FirstButtonTitle.TabIndex = 169;
            this.lbl_FirstButtonTitle.Text = "label1";
            this.lbl_FirstButtonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_FirstButtonTitle
            // 
            this.txt_FirstButtonTitle.AllowDrop = true;
            this.txt_FirstButtonTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txt_FirstButtonTitle.BorderColor = System.Drawing.Color.Empty;
            this.txt_FirstButtonTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_FirstButtonTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_FirstButtonTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_FirstButtonTitle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_FirstButtonTitle.invalidate = false;
            this.txt_FirstButtonTitle.Location = new System.Drawing.Point(144, 5);
            this.txt_FirstButtonTitle.Name = "txt_FirstButtonTitle";
            this.txt_FirstButtonTitle.Size = new System.Drawing.Size(183, 20);
            this.txt_FirstButtonTitle.TabIndex = 168;
            this.txt_FirstButtonTitle.TextWithoutWatermark = "";
            this.txt_FirstButtonTitle.Watermark = null;
            // 
            // pnl_FirstButtonAction
            // 
            this.pnl_FirstButtonAction.Controls.Add(this.lbl_FirstButtonActionValue);
            this.pnl_FirstButtonAction.Controls.Add(this.lbl_FirstButtonAction);
            this.pnl_FirstButtonAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FirstButtonAction.Location = new System.Drawing.Point(3, 17);
            this.pnl_FirstButtonAction.Name = "pnl_FirstButtonAction";
            this.pnl_FirstButtonAction.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_FirstButtonAction.Size = new System.Drawing.Size(332, 30);
            this.pnl_FirstButtonAction.TabIndex = 39;
            // 
            // lbl_FirstButtonActionValue
            // 
            this.lbl_FirstButtonActionValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_FirstButtonActionValue.Location = new System.Drawing.Point(144, 5);
            this.lbl_FirstButtonActionValue.Name = "lbl_FirstButtonActionValue";
            this.lbl_FirstButtonActionValue.Size = new System.Drawing.Size(183, 20);
            this.lbl_FirstButtonActionValue.TabIndex = 1;
            this.lbl_FirstButtonActionValue.Text = "label1";
            this.lbl_FirstButtonActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_FirstButtonAction
            // 
            this.lbl_FirstButtonAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_FirstButtonAction.Location = new System.Drawing.Point(5, 5);
            this.lbl_FirstButtonAction.Name = "lbl_FirstButtonAction";
            this.lbl_FirstButtonAction.Size = new System.Drawing.Size(119, 20);
            this.lbl_FirstButtonAction.TabIndex = 0;
            this.lbl_FirstButtonAction.Text = "label1";
            this.lbl_FirstButtonAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grb_custumButton2
            // 
            this.grb_custumButton2.AutoSize = true;
            this.grb_custumButton2.Controls.Add(this.pnl_SecondButtonActionJumpStep);
            this.grb_custumButton2.Controls.Add(this.pnl_SecondButtonActionValue);
            this.grb_custumButton2.Controls.Add(this.panel3);
            this.grb_custumButton2.Controls.Add(this.pnl_SecondButtonAction);
            this.grb_custumButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_custumButton2.Location = new System.Drawing.Point(0, 117);
            this.grb_custumButton2.Name = "grb_custumButton2";
            this.grb_custumButton2.Size = new System.Drawing.Size(338, 140);
            this.grb_custumButton2.TabIndex = 43;
            this.grb_custumButton2.TabStop = false;
            this.grb_custumButton2.Text = "groupBox1";
            // 
            // pnl_SecondButtonActionJumpStep
            // 
            this.pnl_SecondButtonActionJumpStep.Controls.Add(this.cbo_SuccessActionJumpItem);
            this.pnl_SecondButtonActionJumpStep.Controls.Add(this.cbo_SecondButtonActionJumpStep);
            this.pnl_SecondButtonActionJumpStep.Controls.Add(this.lbl_SecondButtonActionJumpStep);
            this.pnl_SecondButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SecondButtonActionJumpStep.Location = new System.Drawing.Point(3, 107);
            this.pnl_SecondButtonActionJumpStep.Name = "pnl_SecondButtonActionJumpStep";
            this.pnl_SecondButtonActionJumpStep.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_SecondButtonActionJumpStep.Size = new System.Drawing.Size(332, 30);
            this.pnl_SecondButtonActionJumpStep.TabIndex = 175;
            this.pnl_SecondButtonActionJumpStep.Visible = false;
            // 
            // cbo_SuccessActionJumpItem
            // 
            this.cbo_SuccessActionJumpItem.BackColor = System.Drawing.SystemColors.Window;
            this.cbo_SuccessActionJumpItem.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SuccessActionJumpItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SuccessActionJumpItem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_SuccessActionJumpItem.FormattingEnabled = true;
            this.cbo_SuccessActionJumpItem.invalidate = false;
            this.cbo_SuccessActionJumpItem.Location = new System.Drawing.Point(191, 5);
            this.cbo_SuccessActionJumpItem.Name = "cbo_SuccessActionJumpItem";
            this.cbo_SuccessActionJumpItem.Size = new System.Drawing.Size(130, 20);
            this.cbo_SuccessActionJumpItem.TabIndex = 169;
            this.cbo_SuccessActionJumpItem.Visible = false;
            // 
            // cbo_SecondButtonActionJumpStep
            // 
            this.cbo_SecondButtonActionJumpStep.BackColor = System.Drawing.SystemColors.Window;
            this.cbo_SecondButtonActionJumpStep.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SecondButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_SecondButtonActionJumpStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SecondButtonActionJumpStep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_SecondButtonActionJumpStep.FormattingEnabled = true;
            this.cbo_SecondButtonActionJumpStep.invalidate = false;
            this.cbo_SecondButtonActionJumpStep.Location = new System.Drawing.Point(144, 5);
            this.cbo_SecondButtonActionJumpStep.Name = "cbo_SecondButtonActionJumpStep";
            this.cbo_SecondButtonActionJumpStep.Size = new System.Drawing.Size(183, 20);
            this.cbo_SecondButtonActionJumpStep.TabIndex = 168;
            // 
            // lbl_SecondButtonActionJumpStep
            // 
            this.lbl_SecondButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SecondButtonActionJumpStep.Location = new System.Drawing.Point(5, 5);
            this.lbl_SecondButtonActionJumpStep.Name = "lbl_SecondButtonActionJumpStep";
            this.lbl_SecondButtonActionJumpStep.Size = new System.Drawing.Size(64, 20);
            this.lbl_SecondButtonActionJumpStep.TabIndex = 167;
            this.lbl_SecondButtonActionJumpStep.Text = "Step";
            this.lbl_SecondButtonActionJumpStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_SecondButtonActionValue
            // 
            this.pnl_SecondButtonActionValue.Controls.Add(this.txt_SecondButtonActionValue);
            this.pnl_SecondButtonActionValue.Controls.Add(this.lbl_SecondButtonActionValue);
            this.pnl_SecondButtonActionValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SecondButtonActionValue.Location = new System.Drawing.Point(3, 77);
            this.pnl_SecondButtonActionValue.Name = "pnl_SecondButtonActionValue";
            this.pnl_SecondButtonActionValue.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_SecondButtonActionValue.Size = new System.Drawing.Size(332, 30);
            this.pnl_SecondButtonActionValue.TabIndex = 40;
            this.pnl_SecondButtonActionValue.Visible = false;
            // 
            // txt_SecondButtonActionValue
            // 
            this.txt_SecondButtonActionValue.AllowDrop = true;
            this.txt_SecondButtonActionValue.BackColor = System.Drawing.SystemColors.Window;
            this.txt_SecondButtonActionValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_SecondButtonActionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_SecondButtonActionValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_SecondButtonActionValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_SecondButtonActionValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_SecondButtonActionValue.invalidate = false;
            this.txt_SecondButtonActionValue.Location = new System.Drawing.Point(144, 5);
            this.txt_SecondButtonActionValue.Name = "txt_SecondButtonActionValue";
            this.txt_SecondButtonActionValue.Size = new System.Drawing.Size(183, 20);
            this.txt_SecondButtonActionValue.TabIndex = 168;
            this.txt_SecondButtonActionValue.TextWithoutWatermark = "";
            this.txt_SecondButtonActionValue.Watermark = null;
            // 
            // lbl_SecondButtonActionValue
            // 
            this.lbl_SecondButtonActionValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SecondButtonActionValue.Location = new System.Drawing.Point(5, 5);
            this.lbl_SecondButtonActionValue.Name = "lbl_SecondButtonActionValue";
            this.lbl_SecondButtonActionValue.Size = new System.Drawing.Size(119, 20);
            this.lbl_SecondButtonActionValue.TabIndex = 167;
            this.lbl_SecondButtonActionValue.Text = "none";
            this.lbl_SecondButtonActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbl_SecondButtonTitle);
            this.panel3.Controls.Add(this.txt_SecondButtonTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 47);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(332, 30);
            this.panel3.TabIndex = 42;
            // 
            // lbl_SecondButtonTitle
            // 
            this.lbl_SecondButtonTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SecondButtonTitle.Location = new System.Drawing.Point(5, 5);
            this.lbl_SecondButtonTitle.Name = "lbl_SecondButtonTitle";
            this.lbl_SecondButtonTitle.Size = new System.Drawing.Size(80, 20);
            this.lbl_SecondButtonTitle.TabIndex = 170;
            this.lbl_SecondButtonTitle.Text = "label2";
            this.lbl_SecondButtonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SecondButtonTitle
            // 
            this.txt_SecondButtonTitle.AllowDrop = true;
            this.txt_SecondButtonTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txt_SecondButtonTitle.BorderColor = System.Drawing.Color.Empty;
            this.txt_SecondButtonTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_SecondButtonTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_SecondButtonTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_SecondButtonTitle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_SecondButtonTitle.invalidate = false;
            this.txt_SecondButtonTitle.Location = new System.Drawing.Point(144, 5);
            this.txt_SecondButtonTitle.Name = "txt_SecondButtonTitle";
            this.txt_SecondButtonTitle.Size = new System.Drawing.Size(183, 20);
            this.txt_SecondButtonTitle.TabIndex = 169;
            this.txt_SecondButtonTitle.TextWithoutWatermark = "";
            this.txt_SecondButtonTitle.Watermark = null;
            // 
            // pnl_SecondButtonAction
            // 
            this.pnl_SecondButtonAction.Controls.Add(this.cbo_SecondButtonAction);
            this.pnl_SecondButtonAction.Controls.Add(this.lbl_SecondButtonAction);
            this.pnl_SecondButtonAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SecondButtonAction.Location = new System.Drawing.Point(3, 17);
            this.pnl_SecondButtonAction.Name = "pnl_SecondButtonAction";
            this.pnl_SecondButtonAction.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_SecondButtonAction.Size = new System.Drawing.Size(332, 30);
            this.pnl_SecondButtonAction.TabIndex = 41;
            // 
            // cbo_SecondButtonAction
            // 
            this.cbo_SecondButtonAction.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SecondButtonAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_SecondButtonAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SecondButtonAction.FormattingEnabled = true;
            this.cbo_SecondButtonAction.invalidate = false;
            this.cbo_SecondButtonAction.Location = new System.Drawing.Point(144, 5);
            this.cbo_SecondButtonAction.Name = "cbo_SecondButtonAction";
            this.cbo_SecondButtonAction.Size = new System.Drawing.Size(183, 20);
            this.cbo_SecondButtonAction.TabIndex = 2;
            this.cbo_SecondButtonAction.SelectedIndexChanged += new System.EventHandler(this.cbo_SecondButtonAction_SelectedIndexChanged);
            // 
            // lbl_SecondButtonAction
            // 
            this.lbl_SecondButtonAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SecondButtonAction.Location = new System.Drawing.Point(5, 5);
            this.lbl_SecondButtonAction.Name = "lbl_SecondButtonAction";
            this.lbl_SecondButtonAction.Size = new System.Drawing.Size(119, 20);
            this.lbl_SecondButtonAction.TabIndex = 0;
            this.lbl_SecondButtonAction.Text = "label2";
            this.lbl_SecondButtonAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grb_custumButton3
            // 
            this.grb_custumButton3.AutoSize = true;
            this.grb_custumButton3.Controls.Add(this.pnl_ThirdButtonActionJumpStep);
            this.grb_custumButton3.Controls.Add(this.pnl_ThirdButtonActionValue);
            this.grb_custumButton3.Controls.Add(this.panel4);
            this.grb_custumButton3.Controls.Add(this.pnl_ThirdButtonAction);
            this.grb_custumButton3.Dock = System.Windows.Forms.DockStyle.Top;
            this.grb_custumButton3.Location = new System.Drawing.Point(0, 257);
            this.grb_custumButton3.Name = "grb_custumButton3";
            this.grb_custumButton3.Size = new System.Drawing.Size(338, 140);
            this.grb_custumButton3.TabIndex = 44;
            this.grb_custumButton3.TabStop = false;
            this.grb_custumButton3.Text = "groupBox2";
            // 
            // pnl_ThirdButtonActionJumpStep
            // 
            this.pnl_ThirdButtonActionJumpStep.Controls.Add(this.ssComboBox1);
            this.pnl_ThirdButtonActionJumpStep.Controls.Add(this.cbo_ThirdButtonActionJumpStep);
            this.pnl_ThirdButtonActionJumpStep.Controls.Add(this.lbl_ThirdButtonActionJumpStep);
            this.pnl_ThirdButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ThirdButtonActionJumpStep.Location = new System.Drawing.Point(3, 107);
            this.pnl_ThirdButtonActionJumpStep.Name = "pnl_ThirdButtonActionJumpStep";
            this.pnl_ThirdButtonActionJumpStep.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_ThirdButtonActionJumpStep.Size = new System.Drawing.Size(332, 30);
            this.pnl_ThirdButtonActionJumpStep.TabIndex = 175;
            this.pnl_ThirdButtonActionJumpStep.Visible = false;
            // 
            // ssComboBox1
            // 
            this.ssComboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.ssComboBox1.BorderColor = System.Drawing.Color.Empty;
            this.ssComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ssComboBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ssComboBox1.FormattingEnabled = true;
            this.ssComboBox1.invalidate = false;
            this.ssComboBox1.Location = new System.Drawing.Point(191, 5);
            this.ssComboBox1.Name = "ssComboBox1";
            this.ssComboBox1.Size = new System.Drawing.Size(130, 20);
            this.ssComboBox1.TabIndex = 169;
            this.ssComboBox1.Visible = false;
            // 
            // cbo_ThirdButtonActionJumpStep
            // 
            this.cbo_ThirdButtonActionJumpStep.BackColor = System.Drawing.SystemColors.Window;
            this.cbo_ThirdButtonActionJumpStep.BorderColor = System.Drawing.Color.Empty;
            this.cbo_ThirdButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_ThirdButtonActionJumpStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ThirdButtonActionJumpStep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_ThirdButtonActionJumpStep.FormattingEnabled = true;
            this.cbo_ThirdButtonActionJumpStep.invalidate = false;
            this.cbo_ThirdButtonActionJumpStep.Location = new System.Drawing.Point(144, 5);
            this.cbo_ThirdButtonActionJumpStep.Name = "cbo_ThirdButtonActionJumpStep";
            this.cbo_ThirdButtonActionJumpStep.Size = new System.Drawing.Size(183, 20);
            this.cbo_ThirdButtonActionJumpStep.TabIndex = 168;
            // 
            // lbl_ThirdButtonActionJumpStep
            // 
            this.lbl_ThirdButtonActionJumpStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ThirdButtonActionJumpStep.Location = new System.Drawing.Point(5, 5);
            this.lbl_ThirdButtonActionJumpStep.Name = "lbl_ThirdButtonActionJumpStep";
            this.lbl_ThirdButtonActionJumpStep.Size = new System.Drawing.Size(80, 20);
            this.lbl_ThirdButtonActionJumpStep.TabIndex = 167;
            this.lbl_ThirdButtonActionJumpStep.Text = "Step";
            this.lbl_ThirdButtonActionJumpStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ThirdButtonActionValue
            // 
            this.pnl_ThirdButtonActionValue.Controls.Add(this.txt_ThirdButtonActionValue);
            this.pnl_ThirdButtonActionValue.Controls.Add(this.lbl_ThirdButtonActionValue);
            this.pnl_ThirdButtonActionValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ThirdButtonActionValue.Location = new System.Drawing.Point(3, 77);
            this.pnl_ThirdButtonActionValue.Name = "pnl_ThirdButtonActionValue";
            this.pnl_ThirdButtonActionValue.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_ThirdButtonActionValue.Size = new System.Drawing.Size(332, 30);
            this.pnl_ThirdButtonActionValue.TabIndex = 42;
            this.pnl_ThirdButtonActionValue.Visible = false;
            // 
            // txt_ThirdButtonActionValue
            // 
            this.txt_ThirdButtonActionValue.AllowDrop = true;
            this.txt_ThirdButtonActionValue.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ThirdButtonActionValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_ThirdButtonActionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_ThirdButtonActionValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_ThirdButtonActionValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_ThirdButtonActionValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_ThirdButtonActionValue.invalidate = false;
            this.txt_ThirdButtonActionValue.Location = new System.Drawing.Point(144, 5);
            this.txt_ThirdButtonActionValue.Name = "txt_ThirdButtonActionValue";
            this.txt_ThirdButtonActionValue.Size = new System.Drawing.Size(183, 20);
            this.txt_ThirdButtonActionValue.TabIndex = 168;
            this.txt_ThirdButtonActionValue.TextWithoutWatermark = "";
            this.txt_ThirdButtonActionValue.Watermark = null;
            // 
            // lbl_ThirdButtonActionValue
            // 
            this.lbl_ThirdButtonActionValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ThirdButtonActionValue.Location = new System.Drawing.Point(5, 5);
            this.lbl_ThirdButtonActionValue.Name = "lbl_ThirdButtonActionValue";
            this.lbl_ThirdButtonActionValue.Size = new System.Drawing.Size(119, 20);
            this.lbl_ThirdButtonActionValue.TabIndex = 167;
            this.lbl_ThirdButtonActionValue.Text = "none";
            this.lbl_ThirdButtonActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbl_ThirdButtonTitle);
            this.panel4.Controls.Add(this.txt_ThirdButtonTitle);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 47);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(332, 30);
            this.panel4.TabIndex = 44;
            // 
            // lbl_ThirdButtonTitle
            // 
            this.lbl_ThirdButtonTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ThirdButtonTitle.Location = new System.Drawing.Point(5, 5);
            this.lbl_ThirdButtonTitle.Name = "lbl_ThirdButtonTitle";
            this.lbl_ThirdButtonTitle.Size = new System.Drawing.Size(80, 20);
            this.lbl_ThirdButtonTitle.TabIndex = 170;
            this.lbl_ThirdButtonTitle.Text = "label2";
            this.lbl_ThirdButtonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_ThirdButtonTitle
            // 
            this.txt_ThirdButtonTitle.AllowDrop = true;
            this.txt_ThirdButtonTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ThirdButtonTitle.BorderColor = System.Drawing.Color.Empty;
            this.txt_ThirdButtonTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_ThirdButtonTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_ThirdButtonTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_ThirdButtonTitle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_ThirdButtonTitle.invalidate = false;
            this.txt_ThirdButtonTitle.Location = new System.Drawing.Point(144, 5);
            this.txt_ThirdButtonTitle.Name = "txt_ThirdButtonTitle";
            this.txt_ThirdButtonTitle.Size = new System.Drawing.Size(183, 20);
            this.txt_ThirdButtonTitle.TabIndex = 169;
            this.txt_ThirdButtonTitle.TextWithoutWatermark = "";
            this.txt_ThirdButtonTitle.Watermark = null;
            // 
            // pnl_ThirdButtonAction
            // 
            this.pnl_ThirdButtonAction.Controls.Add(this.cbo_ThirdButtonAction);
            this.pnl_ThirdButtonAction.Controls.Add(this.lbl_ThirdButtonAction);
            this.pnl_ThirdButtonAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ThirdButtonAction.Location = new System.Drawing.Point(3, 17);
            this.pnl_ThirdButtonAction.Name = "pnl_ThirdButtonAction";
            this.pnl_ThirdButtonAction.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_ThirdButtonAction.Size = new System.Drawing.Size(332, 30);
            this.pnl_ThirdButtonAction.TabIndex = 43;
            // 
            // cbo_ThirdButtonAction
            // 
            this.cbo_ThirdButtonAction.BorderColor = System.Drawing.Color.Empty;
            this.cbo_ThirdButtonAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_ThirdButtonAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ThirdButtonAction.FormattingEnabled = true;
            this.cbo_ThirdButtonAction.invalidate = false;
            this.cbo_ThirdButtonAction.Location = new System.Drawing.Point(144, 5);
            this.cbo_ThirdButtonAction.Name = "cbo_ThirdButtonAction";
            this.cbo_ThirdButtonAction.Size = new System.Drawing.Size(183, 20);
            this.cbo_ThirdButtonAction.TabIndex = 2;
            this.cbo_ThirdButtonAction.SelectedIndexChanged += new System.EventHandler(this.cbo_ThirdButtonAction_SelectedIndexChanged);
            // 
            // lbl_ThirdButtonAction
            // 
            this.lbl_ThirdButtonAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ThirdButtonAction.Location = new System.Drawing.Point(5, 5);
            this.lbl_ThirdButtonAction.Name = "lbl_ThirdButtonAction";
            this.lbl_ThirdButtonAction.Size = new System.Drawing.Size(119, 20);
            this.lbl_ThirdButtonAction.TabIndex = 0;
            this.lbl_ThirdButtonAction.Text = "label2";
            this.lbl_ThirdButtonAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_UseTimeout
            // 
            this.pnl_UseTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_UseTimeout.Controls.Add(this.pnl_TimeoutAction);
            this.pnl_UseTimeout.Controls.Add(this.pnl_UseTimeoutValue);
            this.pnl_UseTimeout.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_UseTimeout.Location = new System.Drawing.Point(0, 397);
            this.pnl_UseTimeout.Name = "pnl_UseTimeout";
            this.pnl_UseTimeout.Size = new System.Drawing.Size(338, 63);
            this.pnl_UseTimeout.TabIndex = 45;
            // 
            // pnl_TimeoutAction
            // 
            this.pnl_TimeoutAction.Controls.Add(this.lbl_TimeoutAction);
            this.pnl_TimeoutAction.Controls.Add(this.cbo_TimeoutAction);
            this.pnl_TimeoutAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TimeoutAction.Location = new System.Drawing.Point(0, 30);
            this.pnl_TimeoutAction.Name = "pnl_TimeoutAction";
            this.pnl_TimeoutAction.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_TimeoutAction.Size = new System.Drawing.Size(336, 30);
            this.pnl_TimeoutAction.TabIndex = 9;
            // 
            // lbl_TimeoutAction
            // 
            this.lbl_TimeoutAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_TimeoutAction.Location = new System.Drawing.Point(5, 5);
            this.lbl_TimeoutAction.Name = "lbl_TimeoutAction";
            this.lbl_TimeoutAction.Size = new System.Drawing.Size(139, 20);
            this.lbl_TimeoutAction.TabIndex = 1;
            this.lbl_TimeoutAction.Text = "Timeout Action";
            this.lbl_TimeoutAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbo_TimeoutAction
            // 
            this.cbo_TimeoutAction.BorderColor = System.Drawing.Color.Empty;
            this.cbo_TimeoutAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_TimeoutAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_TimeoutAction.FormattingEnabled = true;
            this.cbo_TimeoutAction.invalidate = false;
            this.cbo_TimeoutAction.Items.AddRange(new object[] {
            "Button1",
            "Button2",
            "Button3",
            "AbortAsError"});
            this.cbo_TimeoutAction.Location = new System.Drawing.Point(148, 5);
            this.cbo_TimeoutAction.Name = "cbo_TimeoutAction";
            this.cbo_TimeoutAction.Size = new System.Drawing.Size(183, 20);
            this.cbo_TimeoutAction.TabIndex = 4;
            this.cbo_TimeoutAction.SelectedIndexChanged += new System.EventHandler(this.cbo_TimeoutAction_SelectedIndexChanged);
            // 
            // pnl_UseTimeoutValue
            // 
            this.pnl_UseTimeoutValue.Controls.Add(this.lbl_TimeOut);
            this.pnl_UseTimeoutValue.Controls.Add(this.txt_Timeout);
            this.pnl_UseTimeoutValue.Controls.Add(this.lbl_Sec);
            this.pnl_UseTimeoutValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_UseTimeoutValue.Location = new System.Drawing.Point(0, 0);
            this.pnl_UseTimeoutValue.Name = "pnl_UseTimeoutValue";
            this.pnl_UseTimeoutValue.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_UseTimeoutValue.Size = new System.Drawing.Size(336, 30);
            this.pnl_UseTimeoutValue.TabIndex = 7;
            // 
            // lbl_TimeOut
            // 
            this.lbl_TimeOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_TimeOut.Location = new System.Drawing.Point(5, 5);
            this.lbl_TimeOut.Name = "lbl_TimeOut";
            this.lbl_TimeOut.Size = new System.Drawing.Size(137, 20);
            this.lbl_TimeOut.TabIndex = 4;
            this.lbl_TimeOut.Text = "Timeout";
            this.lbl_TimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Timeout
            // 
            this.txt_Timeout.BorderColor = System.Drawing.Color.Empty;
            this.txt_Timeout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Timeout.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_Timeout.invalidate = false;
            this.txt_Timeout.Location = new System.Drawing.Point(148, 5);
            this.txt_Timeout.Name = "txt_Timeout";
            this.txt_Timeout.Size = new System.Drawing.Size(136, 20);
            this.txt_Timeout.TabIndex = 2;
            this.txt_Timeout.TextWithoutWatermark = "";
            this.txt_Timeout.Watermark = null;
            // 
            // lbl_Sec
            // 
            this.lbl_Sec.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_Sec.Location = new System.Drawing.Point(284, 5);
            this.lbl_Sec.Name = "lbl_Sec";
            this.lbl_Sec.Size = new System.Drawing.Size(47, 20);
            this.lbl_Sec.TabIndex = 3;
            this.lbl_Sec.Text = "Sec";
            this.lbl_Sec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PopupInteractionAction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_UseTimeout);
            this.Controls.Add(this.grb_custumButton3);
            this.Controls.Add(this.grb_custumButton2);
            this.Controls.Add(this.grb_custumButton1);
            this.Controls.Add(this.pnl_PopupTitle);
            this.Name = "PopupInteractionAction";
            this.Size = new System.Drawing.Size(338, 468);
            this.pnl_PopupTitle.ResumeLayout(false);
            this.pnl_PopupTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PopupTitle)).EndInit();
            this.grb_custumButton1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstButtonTitle)).EndInit();
            this.pnl_FirstButtonAction.ResumeLayout(false);
            this.grb_custumButton2.ResumeLayout(false);
            this.pnl_SecondButtonActionJumpStep.ResumeLayout(false);
            this.pnl_SecondButtonActionValue.ResumeLayout(false);
            this.pnl_SecondButtonActionValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SecondButtonActionValue)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SecondButtonTitle)).EndInit();
            this.pnl_SecondButtonAction.ResumeLayout(false);
            this.grb_custumButton3.ResumeLayout(false);
            this.pnl_ThirdButtonActionJumpStep.ResumeLayout(false);
            this.pnl_ThirdButtonActionValue.ResumeLayout(false);
            this.pnl_ThirdButtonActionValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThirdButtonActionValue)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThirdButtonTitle)).EndInit();
            this.pnl_ThirdButtonAction.ResumeLayout(false);
            this.pnl_UseTimeout.ResumeLayout(false);
            this.pnl_TimeoutAction.ResumeLayout(false);
            this.pnl_UseTimeoutValue.ResumeLayout(false);
            this.pnl_UseTimeoutValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Timeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnl_PopupTitle;
        private System.Windows.Forms.Label lbl_PopupTitle;
        private System.Windows.Forms.GroupBox grb_custumButton1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_FirstButtonTitle;
        private CommonComponent.SSTextBox txt_FirstButtonTitle;
        private System.Windows.Forms.Panel pnl_FirstButtonAction;
        private System.Windows.Forms.Label lbl_FirstButtonActionValue;
        private System.Windows.Forms.Label lbl_FirstButtonAction;
        private System.Windows.Forms.GroupBox grb_custumButton2;
        private System.Windows.Forms.Panel pnl_SecondButtonActionValue;
        private CommonComponent.SSTextBox txt_SecondButtonActionValue;
        private System.Windows.Forms.Label lbl_SecondButtonActionValue;
        private System.Windows.Forms.Panel panel3;
        private CommonComponent.SSTextBox txt_SecondButtonTitle;
        private System.Windows.Forms.Panel pnl_SecondButtonAction;
        private CommonComponent.SSComboBox cbo_SecondButtonAction;
        private System.Windows.Forms.Label lbl_SecondButtonAction;
        private System.Windows.Forms.GroupBox grb_custumButton3;
        private System.Windows.Forms.Panel pnl_ThirdButtonActionValue;
        private CommonComponent.SSTextBox txt_ThirdButtonActionValue;
        private System.Windows.Forms.Label lbl_ThirdButtonActionValue;
        private System.Windows.Forms.Panel panel4;
        private CommonComponent.SSTextBox txt_ThirdButtonTitle;
        private System.Windows.Forms.Panel pnl_ThirdButtonAction;
        private CommonComponent.SSComboBox cbo_ThirdButtonAction;
        private System.Windows.Forms.Label lbl_ThirdButtonAction;
        private System.Windows.Forms.Label lbl_SecondButtonTitle;
        private System.Windows.Forms.Label lbl_ThirdButtonTitle;
        private CommonComponent.SSTextBox txt_PopupTitle;
        private System.Windows.Forms.Panel pnl_SecondButtonActionJumpStep;
        private CommonComponent.SSComboBox cbo_SuccessActionJumpItem;
        public CommonComponent.SSComboBox cbo_SecondButtonActionJumpStep;
        private System.Windows.Forms.Label lbl_SecondButtonActionJumpStep;
        private System.Windows.Forms.Panel pnl_ThirdButtonActionJumpStep;
        private CommonComponent.SSComboBox ssComboBox1;
        public CommonComponent.SSComboBox cbo_ThirdButtonActionJumpStep;
        private System.Windows.Forms.Label lbl_ThirdButtonActionJumpStep;
        private System.Windows.Forms.Panel pnl_UseTimeout;
        private System.Windows.Forms.Label lbl_Sec;
        private CommonComponent.SSTextBox txt_Timeout;
        private System.Windows.Forms.Label lbl_TimeoutAction;
        private System.Windows.Forms.Panel pnl_UseTimeoutValue;
        private CommonComponent.SSComboBox cbo_TimeoutAction;
        private System.Windows.Forms.Panel pnl_TimeoutAction;
        private System.Windows.Forms.Label lbl_TimeOut;
    }
}
