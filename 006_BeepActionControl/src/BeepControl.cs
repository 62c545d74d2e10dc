/*
 * Windows Forms control that edits one Beep step. The host fills the sound and next-action lists,
 * then calls InitializeControl to reset defaults. When the next action changes, the control hides
 * both value panels and raises NextActionComboboxChanged carrying the selected text. The host
 * answers by calling one of the set…UI methods to show the matching panel. getInputData builds a
 * new Beep from the inputs, and setInputData writes one back, so the lists must be loaded before
 * setInputData for its selections to match.
 */
using CommonComponent;
using net.beltero.pc.scenarioeditorUtils;
using Resource;
using System;
using System.Windows.Forms;

namespace BeepActionControl
{
    public class BeepControl : UserControl
    {
        #region Class MyEventArgs : EventArgs ecb콤빢목 딜리게에트에 보내는 이벤트 입니다.
        /// <summary>
        /// Carries the selected next-action text; handlers receive it as EventArgs and must cast to
        /// read value.
        /// </summary>
        public class MyEventArgs : EventArgs
        {
            public string value { get; set; }
        }
        #endregion


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_NextAction;
        private SSComboBox cbo_NextAction;
        private System.Windows.Forms.Label lbl_NextAction;
        private System.Windows.Forms.Panel pnl_Duration;
        private SSTextBox txt_Duration;
        private System.Windows.Forms.Label lbl_Duration;
        private System.Windows.Forms.Panel pnl_Sounds;
        private SSComboBox cbo_Sounds;
        private System.Windows.Forms.Label lbl_Sounds;
        private System.Windows.Forms.Panel pnl_SuccessActionValue;
        private SSTextBox txt_SuccessActionValue;
        private System.Windows.Forms.Label lbl_SuccessActionValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_SuccessActionJumpStep;
        private SSComboBox cbo_SuccessActionJumpItem;
        private System.Windows.Forms.Label lbl_SuccessActionJumpStep;
        public SSComboBox cbo_SuccessActionJumpStep;

        #region public event EventHandler NextActionComboboxChanged; cbo_NextAction_SelectedIndexChanged 를 액션스텝2 윈도우에 전달합니다.
        /// <summary>
        /// Not raised when the selection is cleared to -1.
        /// </summary>
        [System.ComponentModel.Category("커스텀")]
        public event EventHandler NextActionComboboxChanged;
        #endregion

        public BeepControl()
        {
            // Must run first, because SetDefaultText writes to labels created here.
            InitializeComponent();
            SsSkin.setStyle(this);
            SetDefaultText();
        }

        #region public void SetLocaleText() 다국어 지원 기능 테스트를 위한 메소드
        /// <summary>
        /// Re-reads the three label texts from TextLib.
        /// </summary>
        public void SetLocaleText()
        {
            SetDefaultText();
        }
        #endregion

        #region private void SetDefaultText() 컨트롤에 로케일된 다국어 텍스트를 입력합니다.
        private void SetDefaultText()
        {
            lbl_Sounds.Text = TextLib.Beep;
            lbl_Duration.Text = TextLib.Duration_sec;
            lbl_NextAction.Text = TextLib.NextAction;
        }
        #endregion

        #region public void setSoundsItems(object[] o) BeepActionStep2F 에서 cbo_Sounds 에 값을 채울 때 호출합니다.
        public void setSoundsItems(object[] o)
        {
            // Appends without clearing, so calling it twice duplicates every sound.
            this.cbo_Sounds.Items.AddRange(o);
        }
        #endregion

        #region public void setNextActionItems(object[] o) BeepActionStep2F 에서 cbo_NextAction 에 값을 채울 때 호출합니다.
        public void setNextActionItems(object[] o)
        {
            // Clearing first makes each call replace the list.
            this.cbo_NextAction.Items.Clear();
            this.cbo_NextAction.Items.AddRange(o);
        }
        #endregion

        #region public void InitializeControl() 모든 ui를 초기화 합니다.
        public void InitializeControl()
        {
            // One second, matching the "sec" label beside the box.
            txt_Duration.Text = "1";

            // Guard because index 0 on an empty list throws; a changed index also raises the
            // next-action event.
            if (cbo_NextAction.Items.Count > 0)
            {
                cbo_NextAction.SelectedIndex = 0;
            }

            txt_SuccessActionValue.Text = "";

            if (cbo_Sounds.Items.Count > 0)
            {
                cbo_Sounds.SelectedIndex = 0;
            }

        }
        #endregion

        private void cbo_NextAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hide both first so only the panel the host reopens is shown.
            pnl_SuccessActionValue.Visible = false;
            pnl_SuccessActionJumpStep.Visible = false;

            // -1 means nothing is selected, so SelectedItem would be null.
            if (cbo_NextAction.SelectedIndex == -1)
            {
                return;
            }

            string value = cbo_NextAction.SelectedItem.ToString();

            MyEventArgs config = new MyEventArgs();
            config.value = value;
            NextActionComboboxChanged?.Invoke(this, config);
        }

        #region public void setJumpUI() 다음작업이 점프 일 때 입력창을 보여줍니다.
        public void setJumpUI()
        {
            pnl_SuccessActionValue.Visible = true;
            // The three value layouts share one text box and differ only in label text; the entry
            // is stored as nextActionValue.
            lbl_SuccessActionValue.Text = TextLib.Count;
        }
        #endregion

        #region public void setGotoUI() 다음작업이 지시어 일 때 입력창을 보여줍니다.
        public void setGotoUI()
        {
            pnl_SuccessActionValue.Visible = true;
            lbl_SuccessActionValue.Text = TextLib.ItemNumber;
        }
        #endregion

        #region public void setMemoUI() 다음작업이 메모 일 때 입력창을 보여줍니다.
        public void setMemoUI()
        {

            pnl_SuccessActionValue.Visible = true;
            lbl_SuccessActionValue.Text = TextLib.Memo;
        }
        #endregion

        #region public void setJumpStepUI(object[] o) 지정실행(step) 일 때 step List 보여줍니다.
        public void setJumpStepUI(object[] o)
        {
            pnl_SuccessActionJumpStep.Visible = true;

            // With null input the list stays empty but the panel is still shown.
            cbo_SuccessActionJumpStep.Items.Clear();

            if (o != null)
            {
                cbo_SuccessActionJumpStep.Items.AddRange(o);
                // Each step object is shown by its displayName property, and nothing is
                // preselected.
                cbo_SuccessActionJumpStep.DisplayMember = "displayName";
                cbo_SuccessActionJumpStep.SelectedItem = null;
            }
        }
        #endregion

        #region public Beep getInputData() 입력된 ui의 값을 가져와 datacontainer로 전달합니다.
        public Beep getInputData()
        {
            Beep b = new Beep();
            // Null when no sound is selected.
            b.beepSound = this.cbo_Sounds.SelectedItem == null ? null : cbo_Sounds.SelectedItem.ToString();
           
            int duration = 0;
            // A failed parse leaves 0, so "" or "1.5" gives a duration of 0.
            int.TryParse(txt_Duration.Text, out duration);
            b.duration = duration;

            b.nextActionType = this.cbo_NextAction.SelectedItem == null ? null : cbo_NextAction.SelectedItem.ToString();
            // Read even while its panel is hidden.
            b.nextActionValue = this.txt_SuccessActionValue.Text;

            // Null when no jump step is chosen; stepNum keeps its default of -1.
            b.step = this.cbo_SuccessActionJumpStep.SelectedItem;
            return b;
        }
        #endregion

        #region public void setInputData(Beep data) datacontainer로 부터 값을 입력받아 ui에 출력합니다.
        public void setInputData(Beep beep)
        {
            // Selection matches items already in the list; strings match by text.
            this.cbo_Sounds.SelectedItem = beep.beepSound;
            this.txt_Duration.Text = beep.duration + "";
            // Changing the index here raises the next-action event at once, so the host can
            // rebuild the jump-step list before the step is selected below.
            this.cbo_NextAction.SelectedItem = beep.nextActionType;
            this.txt_SuccessActionValue.Text = beep.nextActionValue;
            this.cbo_SuccessActionJumpStep.SelectedItem = beep.step;
        }
        #endregion

        /// <summary> 사용 중인 모든 리소스를 정리합니다. </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.</summary>
        private void InitializeComponent()
        {
            this.pnl_NextAction = new System.Windows.Forms.Panel();
            this.cbo_NextAction = new CommonComponent.SSComboBox();
            this.lbl_NextAction = new System.Windows.Forms.Label();
            this.pnl_Duration = new System.Windows.Forms.Panel();
            this.txt_Duration = new CommonComponent.SSTextBox();
            this.lbl_Duration = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_Sounds = new System.Windows.Forms.Panel();
            this.cbo_Sounds = new CommonComponent.SSComboBox();
            this.lbl_Sounds = new System.Windows.Forms.Label();
            this.pnl_SuccessActionValue = new System.Windows.Forms.Panel();
            this.txt_SuccessActionValue = new CommonComponent.SSTextBox();
            this.lbl_SuccessActionValue = new System.Windows.Forms.Label();
            this.pnl_SuccessActionJumpStep = new System.Windows.Forms.Panel();
            this.cbo_SuccessActionJumpItem = new CommonComponent.SSComboBox();
            this.cbo_SuccessActionJumpStep = new CommonComponent.SSComboBox();
            this.lbl_SuccessActionJumpStep = new System.Windows.Forms.Label();
            this.pnl_NextAction.SuspendLayout();
            this.pnl_Duration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Duration)).BeginInit();
            this.pnl_Sounds.SuspendLayout();
            this.pnl_SuccessActionValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SuccessActionValue)).BeginInit();
            this.pnl_SuccessActionJumpStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_NextAction
            // 
            this.pnl_NextAction.Controls.Add(this.cbo_NextAction);
            this.pnl_NextAction.Controls.Add(this.lbl_NextAction);
            this.pnl_NextAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_NextAction.Location = new System.Drawing.Point(0, 60);
            this.pnl_NextAction.Name = "pnl_NextAction";
            this.pnl_NextAction.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_NextAction.Size = new System.Drawing.Size(337, 30);
            this.pnl_NextAction.TabIndex = 5;
            // 
            // cbo_NextAction
            // 
            this.cbo_NextAction.BorderColor = System.Drawing.Color.Empty;
            this.cbo_NextAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_NextAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_NextAction.FormattingEnabled = true;
            this.cbo_NextAction.invalidate = false;
            this.cbo_NextAction.Location = new System.Drawing.Point(132, 5);
            this.cbo_NextAction.Name = "cbo_NextAction";
            this.cbo_NextAction.Size = new System.Drawing.Size(200, 26);
            this.cbo_NextAction.TabIndex = 1;
            this.cbo_NextAction.SelectedIndexChanged += new System.EventHandler(this.cbo_NextAction_SelectedIndexChanged);
            // 
            // lbl_NextAction
            // 
            this.lbl_NextAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_NextAction.Location = new System.Drawing.Point(5, 5);
            this.lbl_NextAction.Name = "lbl_NextAction";
            this.lbl_NextAction.Size = new System.Drawing.Size(100, 20);
            this.lbl_NextAction.TabIndex = 0;
            this.lbl_NextAction.Text = "label1";
            this.lbl_NextAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Duration
            // 
            this.pnl_Duration.Controls.Add(this.txt_Duration);
            this.pnl_Duration.Controls.Add(this.lbl_Duration);
            this.pnl_Duration.Controls.Add(this.label1);
            this.pnl_Duration.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Duration.Location = new System.Drawing.Point(0, 30);
            this.pnl_Duration.Name = "pnl_Duration";
            this.pnl_Duration.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_Duration.Size = new System.Drawing.Size(337, 30);
            this.pnl_Duration.TabIndex = 4;
            // 
            // txt_Duration
            // 
            this.txt_Duration.AllowDrop = true;
            this.txt_Duration.BorderColor = System.Drawing.Color.Empty;
            this.txt_Duration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Duration.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_Duration.invalidate = false;
            this.txt_Duration.Location = new System.Drawing.Point(189, 5);
            this.txt_Duration.Name = "txt_Duration";
            this.txt_Duration.Size = new System.Drawing.Size(105, 20);
            this.txt_Duration.TabIndex = 1;
            this.txt_Duration.TextWithoutWatermark = "";
            this.txt_Duration.Watermark = null;
            // 
            // lbl_Duration
            // 
            this.lbl_Duration.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Duration.Location = new System.Drawing.Point(5, 5);
            this.lbl_Duration.Name = "lbl_Duration";
            this.lbl_Duration.Size = new System.Drawing.Size(100, 20);
            this.lbl_Duration.TabIndex = 0;
            this.lbl_Duration.Text = "label1";
            this.lbl_Duration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(294, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "sec";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Sounds
            // 
            this.pnl_Sounds.Controls.Add(this.cbo_Sounds);
            this.pnl_Sounds.Controls.Add(this.lbl_Sounds);
            this.pnl_Sounds.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Sounds.Location = new System.Drawing.Point(0, 0);
            this.pnl_Sounds.Name = "pnl_Sounds";
            this.pnl_Sounds.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_Sounds.Size = new System.Drawing.Size(337, 30);
            this.pnl_Sounds.TabIndex = 3;
            // 
            // cbo_Sounds
            // 
            this.cbo_Sounds.BorderColor = System.Drawing.Color.Empty;
            this.cbo_Sounds.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_Sounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Sounds.FormattingEnabled = true;
            this.cbo_Sounds.invalidate = false;
            this.cbo_Sounds.Location = new System.Drawing.Point(189, 5);
            this.cbo_Sounds.Name = "cbo_Sounds";
            this.cbo_Sounds.Size = new System.Drawing.Size(143, 26);
            this.cbo_Sounds.TabIndex = 1;
            // 
            // lbl_Sounds
            // 
            this.lbl_Sounds.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Sounds.Location = new System.Drawing.Point(5, 5);
            this.lbl_Sounds.Name = "lbl_Sounds";
            this.lbl_Sounds.Size = new System.Drawing.Size(100, 20);
            this.lbl_Sounds.TabIndex = 0;
            this.lbl_Sounds.Text = "label1";
            this.lbl_Sounds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_SuccessActionValue
            // 
            this.pnl_SuccessActionValue.Controls.Add(this.txt_SuccessActionValue);
            this.pnl_SuccessActionValue.Controls.Add(this.lbl_SuccessActionValue);
            this.pnl_SuccessActionValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SuccessActionValue.Location = new System.Drawing.Point(0, 90);
            this.pnl_SuccessActionValue.Name = "pnl_SuccessActionValue";
            this.pnl_SuccessActionValue.Size = new System.Drawing.Size(337, 30);
            this.pnl_SuccessActionValue.TabIndex = 33;
            this.pnl_SuccessActionValue.Visible = false;
            // 
            // txt_SuccessActionValue
            // 
            this.txt_SuccessActionValue.AllowDrop = true;
            this.txt_SuccessActionValue.BackColor = System.Drawing.SystemColors.Window;
            this.txt_SuccessActionValue.BorderColor = System.Drawing.Color.Empty;
            this.txt_SuccessActionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_SuccessActionValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_SuccessActionValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_SuccessActionValue.invalidate = false;
            this.txt_SuccessActionValue.Location = new System.Drawing.Point(148, 4);
            this.txt_SuccessActionValue.Name = "txt_SuccessActionValue";
            this.txt_SuccessActionValue.Size = new System.Drawing.Size(183, 26);
            this.txt_SuccessActionValue.TabIndex = 168;
            this.txt_SuccessActionValue.TextWithoutWatermark = "";
            this.txt_SuccessActionValue.Watermark = null;
            // 
            // lbl_SuccessActionValue
            // 
            this.lbl_SuccessActionValue.AutoSize = true;
            this.lbl_SuccessActionValue.Location = new System.Drawing.Point(4, 8);
            this.lbl_SuccessActionValue.Name = "lbl_SuccessActionValue";
            this.lbl_SuccessActionValue.Size = new System.Drawing.Size(49, 18);
            this.lbl_SuccessActionValue.TabIndex = 167;
            this.lbl_SuccessActionValue.Text = "none";
            // 
            // pnl_SuccessActionJumpStep
            // 
            this.pnl_SuccessActionJumpStep.Controls.Add(this.cbo_SuccessActionJumpItem);
            this.pnl_SuccessActionJumpStep.Controls.Add(this.cbo_SuccessActionJumpStep);
            this.pnl_SuccessActionJumpStep.Controls.Add(this.lbl_SuccessActionJumpStep);
            this.pnl_SuccessActionJumpStep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SuccessActionJumpStep.Location = new System.Drawing.Point(0, 120);
            this.pnl_SuccessActionJumpStep.Name = "pnl_SuccessActionJumpStep";
            this.pnl_SuccessActionJumpStep.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_SuccessActionJumpStep.Size = new System.Drawing.Size(337, 30);
            this.pnl_SuccessActionJumpStep.TabIndex = 174;
            this.pnl_SuccessActionJumpStep.Visible = false;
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
            this.cbo_SuccessActionJumpItem.Size = new System.Drawing.Size(130, 26);
            this.cbo_SuccessActionJumpItem.TabIndex = 169;
            this.cbo_SuccessActionJumpItem.Visible = false;
            // 
            // cbo_SuccessActionJumpStep
            // 
            this.cbo_SuccessActionJumpStep.BackColor = System.Drawing.SystemColors.Window;
            this.cbo_SuccessActionJumpStep.BorderColor = System.Drawing.Color.Empty;
            this.cbo_SuccessActionJumpStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbo_SuccessActionJumpStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SuccessActionJumpStep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbo_SuccessActionJumpStep.FormattingEnabled = true;
            this.cbo_SuccessActionJumpStep.invalidate = false;
            this.cbo_SuccessActionJumpStep.Location = new System.Drawing.Point(132, 5);
            this.cbo_SuccessActionJumpStep.Name = "cbo_SuccessActionJumpStep";
            this.cbo_SuccessActionJumpStep.Size = new System.Drawing.Size(200, 26);
            this.cbo_SuccessActionJumpStep.TabIndex = 168;
            // 
            // lbl_SuccessActionJumpStep
            // 
            this.lbl_SuccessActionJumpStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SuccessActionJumpStep.Location = new System.Drawing.Point(5, 5);
            this.lbl_SuccessActionJumpStep.Name = "lbl_SuccessActionJumpStep";
            this.lbl_SuccessActionJumpStep.Size = new System.Drawing.Size(60, 20);
            this.lbl_SuccessActionJumpStep.TabIndex = 167;
            this.lbl_SuccessActionJumpStep.Text = "Step";
            this.lbl_SuccessActionJumpStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BeepControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_SuccessActionJumpStep);
            this.Controls.Add(this.pnl_SuccessActionValue);
            this.Controls.Add(this.pnl_NextAction);
            this.Controls.Add(this.pnl_Duration);
            this.Controls.Add(this.pnl_Sounds);
            this.Name = "BeepControl";
            this.Size = new System.Drawing.Size(337, 160);
            this.pnl_NextAction.ResumeLayout(false);
            this.pnl_Duration.ResumeLayout(false);
            this.pnl_Duration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Duration)).EndInit();
            this.pnl_Sounds.ResumeLayout(false);
            this.pnl_SuccessActionValue.ResumeLayout(false);
            this.pnl_SuccessActionValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SuccessActionValue)).EndInit();
            this.pnl_SuccessActionJumpStep.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
