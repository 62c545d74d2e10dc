using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;

namespace ScenarioEditorControls {
    public partial class IconControl {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_ItemIcon;
        private System.Windows.Forms.Label lbl_IconControlText;
        private System.Windows.Forms.PictureBox pbox_Icon;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel pnl_Cover;
        private ToolTip hoverToolTip;

        public bool editMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
                checkBox1.Visible = value;
                checkBox1.Checked = isFavorite;
            }
        }

        public bool disabled
        {
            get
            {
                return _disabled;
            }
            set
            {
                _disabled = value;
                this.Enabled = !disabled;
            }
        }

        void setIconDisabledUI(bool disabled)
        {
            this.disabled = disabled;
        }

        public string packageName = string.Empty;
        public string helpMessage = "";
        public string disabledCause = "";
        bool _disabled = true;

        public IconControl(Image icon, string itemName, string divisionType, bool isFavorite, MouseDownCallBack MouseDownCallback, MouseMoveCallBack MouseMoveCallback, MouseDoubleClickCallBack MouseDoubleClickCallback, bool disabled, string packageName = "") {
            InitializeComponent();
            pnl_ItemIcon.BackColor = SsSkin.panelBackColor;
            lbl_IconControlText.ForeColor = SsSkin.ListitemFontColor;
            lbl_IconControlText.Font = SsSkin.getFont(SsSkin.FontType.normalFont);
            this.icon = icon;
            this.disabledIcon = net.beltero.pc.scenarioeditorUtils.ImageUtilities.convertGray((Bitmap)icon);
            this.itemName = itemName;
            this.divisionType = divisionType;
            this.isFavorite = isFavorite;
            setIconNText();
            this.MouseDownCallback = MouseDownCallback;
            this.MouseMoveCallback = MouseMoveCallback;
            this.MouseDoubleClickCallback = MouseDoubleClickCallback;
            if (packageName != string.Empty)
            {
                this.packageName = packageName;
            }
            setMoveEvent(this);
            setDoubleClickEvent(this);
            setAllowDrop(this);

            setMouseoverEvent();

            setIconDisabledUI(disabled);
        }
        private void setMouseoverEvent()
        {
            pbox_Icon.MouseHover += Pbox_Icon_MouseHover;
            pnl_ItemIcon.MouseHover += Pbox_Icon_MouseHover;
            lbl_IconControlText.MouseHover += Pbox_Icon_MouseHover;
        }

        private void Pbox_Icon_MouseHover(object sender, EventArgs e)
        {
            if (hoverToolTip == null)
            {
                hoverToolTip = new ToolTip();
            }
            ToolTip t = hoverToolTip;
            Control c = sender as Control;
            t.SetToolTip(c, itemName);
        }

        private void setMoveEvent(Control control)
        {
 

            foreach (Control c in control.Controls)
            {               
                if (c is CheckBox)
                {
                   
                }
                else
                {
                    c.MouseMove += C_MouseMove;
                    setMoveEvent(c);
                }

            }
        }

        private void C_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMoveCallback != null && e.Button == MouseButtons.Left)
            {
                if (Math.Abs(mouseDonwPoint.X - e.Location.X) > 5 || Math.Abs(mouseDonwPoint.Y - e.Location.Y) > 5)
                {
                    MouseMoveCallback(this);
                }

            }
        }

        private void setDoubleClickEvent(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is CheckBox)
                {

                }
                else
                {
                    c.MouseDoubleClick += C_MouseDoubleClick;
                    c.MouseDown += ItemIcon_MouseDown;
                    setDoubleClickEvent(c);
                }
            }
        }

        private void setAllowDrop(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is CheckBox)
                {

                }
                else
                {
                    c.AllowDrop = true;
                    c.DragOver += C_DragOver;
                    c.DragDrop += C_DragDrop;
                    c.DragLeave += C_DragLeave;
                    setAllowDrop(c);
                }

            }
        }

        private void C_DragLeave(object sender, EventArgs e)
        {
            if (dragLeave != null)
            {
                dragLeave(this, e);
            }
        }

        private void C_DragDrop(object sender, DragEventArgs e)
        {
            if (dragDrop != null)
            {
                dragDrop(this, e);
            }
        }

        private void C_DragOver(object sender, DragEventArgs e)
        {
            if (editMode == false)
            {
                e.Effect = DragDropEffects.None;
            }
            if (dragOver != null)
            {
                dragOver(this, e);
            }
        }

        public event DragEventHandler dragOver;
        public event DragEventHandler dragDrop;
        public event EventHandler dragLeave;

        private void C_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!editMode && MouseDoubleClickCallback != null && e.Button == MouseButtons.Left)
            {
                MouseDoubleClickCallback(this);
            }
            else if (editMode)
            {
                checkBox1.Checked = !checkBox1.Checked;
            }
        }

        private void ItemIcon_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDonwPoint = e.Location;
            if (MouseDownCallback != null && e.Button == MouseButtons.Left)
            {
                MouseDownCallback(this);
            }
        }

        public string getItemDisplayName {
            get {
                return itemName;
            }

        }

        public string getDivisionType
        {
            get
            {
                return divisionType;
            }
        }
        public bool isFavorite {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        public void setFocus(bool isFocus) {
            if (isFocus) {
                pnl_ItemIcon.BackColor = SsSkin.selectedListItemColor;
                lbl_IconControlText.ForeColor = SsSkin.ListitemFontColor;
            } else {
                pnl_ItemIcon.BackColor = SsSkin.panelBackColor;
                lbl_IconControlText.ForeColor = SsSkin.ListitemFontColor;


            }

        }

        private void setIconNText()
        {
            if(this.icon != null)
                pbox_Icon.Image = icon;
            lbl_IconControlText.Text = net.beltero.bsl.utils.StringUtils.insertNewLineBeforeUpperChar(itemName, 1);

            //아이템 개수가 한줄짜리이면 높이를 줄인다.
            if (!lbl_IconControlText.Text.Contains(Environment.NewLine))
            {
                lbl_IconControlText.Height = lbl_IconControlText.Height / 2 + 2;
            }
        }

        private void pbox_Icon_SizeChanged(object sender, EventArgs e) {

            pbox_Icon.Location = new Point((lbl_IconControlText.Width - pbox_Icon.Width) / 2, 5);
            lbl_IconControlText.Location = new Point(0, pbox_Icon.Height + pbox_Icon.Location.Y);
        }

        private void lbl_IconControlText_LocationChanged(object sender, EventArgs e) {
            lbl_IconControlText.Location = new Point(0, pbox_Icon.Height + pbox_Icon.Location.Y);
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(Color.Transparent);
            Point RectPoint = new Point(0, 0);
            Rectangle CheckRect = new Rectangle(RectPoint, new Size(19, 19));
            e.Graphics.FillRectangle(Brushes.Beige, CheckRect);

            if (checkBox1.Checked) {
                using (SolidBrush blueBrush = new SolidBrush(Color.IndianRed)) {
                    using (Font EmojiCloseFont = new Font("Wingdings", 17f, FontStyle.Bold)) {
                        e.Graphics.DrawString("ü", EmojiCloseFont, blueBrush, -2, -2);
                    }
                }
            }
            e.Graphics.DrawRectangle(Pens.DarkSlateBlue, CheckRect);
        }


        private void pbox_Icon_EnabledChanged(object sender, EventArgs e)
        {
            if(pbox_Icon.Enabled)
            {
                if(icon != null)
                    pbox_Icon.Image = icon;
            }
            else
            {
                if(disabledIcon != null)
                pbox_Icon.Image = disabledIcon;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (hoverToolTip != null))
            {
                hoverToolTip.Dispose();
                hoverToolTip = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnl_ItemIcon = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lbl_IconControlText = new System.Windows.Forms.Label();
            this.pbox_Icon = new System.Windows.Forms.PictureBox();
            this.pnl_Cover = new System.Windows.Forms.Panel();
            this.pnl_ItemIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_ItemIcon
            // 
            this.pnl_ItemIcon.AutoSize = true;
            this.pnl_ItemIcon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_ItemIcon.Controls.Add(this.checkBox1);
            this.pnl_ItemIcon.Controls.Add(this.lbl_IconControlText);
            this.pnl_ItemIcon.Controls.Add(this.pbox_Icon);
            this.pnl_ItemIcon.Location = new System.Drawing.Point(0, 0);
            this.pnl_ItemIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_ItemIcon.Name = "pnl_ItemIcon";
            this.pnl_ItemIcon.Size = new System.Drawing.Size(65, 52);
            this.pnl_ItemIcon.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.FlatAppearance.BorderSize = 0;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(5, 0);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(19, 19);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            this.checkBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbl_IconControlText
            // 
            this.lbl_IconControlText.AutoEllipsis = true;
            this.lbl_IconControlText.Location = new System.Drawing.Point(-1, 19);
            this.lbl_IconControlText.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_IconControlText.Name = "lbl_IconControlText";
            this.lbl_IconControlText.Size = new System.Drawing.Size(66, 33);
            this.lbl_IconControlText.TabIndex = 0;
            this.lbl_IconControlText.Text = "label1asfdasdfasfd";
            this.lbl_IconControlText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl_IconControlText.UseMnemonic = false;
            this.lbl_IconControlText.LocationChanged += new System.EventHandler(this.lbl_IconControlText_LocationChanged);
            // 
            // pbox_Icon
            // 
            this.pbox_Icon.Location = new System.Drawing.Point(14, 0);
            this.pbox_Icon.Name = "pbox_Icon";
            this.pbox_Icon.Size = new System.Drawing.Size(20, 20);
            this.pbox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Icon.TabIndex = 0;
            this.pbox_Icon.TabStop = false;
            this.pbox_Icon.EnabledChanged += new System.EventHandler(this.pbox_Icon_EnabledChanged);
            this.pbox_Icon.SizeChanged += new System.EventHandler(this.pbox_Icon_SizeChanged);
            // 
            // pnl_Cover
            // 
            this.pnl_Cover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Cover.Location = new System.Drawing.Point(0, 0);
            this.pnl_Cover.Name = "pnl_Cover";
            this.pnl_Cover.Size = new System.Drawing.Size(65, 52);
            this.pnl_Cover.TabIndex = 1;
            this.pnl_Cover.Visible = false;
            // 
            // IconControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnl_Cover);
            this.Controls.Add(this.pnl_ItemIcon);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(20, 20);
            this.Name = "IconControl";
            this.Size = new System.Drawing.Size(65, 52);
            this.pnl_ItemIcon.ResumeLayout(false);
            this.pnl_ItemIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
