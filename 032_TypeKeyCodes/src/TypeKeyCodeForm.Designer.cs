using net.beltero.pc.scenarioeditorUtils;
using Properties = TypeKeyCodeActionControl.Properties;

namespace TypeKeyCodes
{
    public partial class TypeKeyCodeForm
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하는 경우 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.tboxKeyCodeEventBox = new Telerik.WinControls.UI.RadTextBox();
            this.grdKeyList = new Telerik.WinControls.UI.RadGridView();
            this.visualStudio2012DarkTheme1 = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.tboxKeyCodeEventBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdKeyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdKeyList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // tboxKeyCodeEventBox
            // 
            this.tboxKeyCodeEventBox.Font = new System.Drawing.Font("굴림", 9F);
            this.tboxKeyCodeEventBox.Location = new System.Drawing.Point(3, 8);
            this.tboxKeyCodeEventBox.Name = "tboxKeyCodeEventBox";
            this.tboxKeyCodeEventBox.NullText = "Press keys";
            this.tboxKeyCodeEventBox.Size = new System.Drawing.Size(244, 19);
            this.tboxKeyCodeEventBox.TabIndex = 1;
            this.tboxKeyCodeEventBox.Enter += new System.EventHandler(this.tboxKeyCodeEventBox_Enter);
            this.tboxKeyCodeEventBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxKeyCodeEventBox_KeyDown);
            this.tboxKeyCodeEventBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tboxKeyCodeEventBox_KeyPress);
            this.tboxKeyCodeEventBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tboxKeyCodeEventBox_KeyUp);
            this.tboxKeyCodeEventBox.Leave += new System.EventHandler(this.tboxKeyCodeEventBox_Leave);
            this.tboxKeyCodeEventBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tboxKeyCodeEventBox_PreviewKeyDown);
            // 
            // grdKeyList
            // 
            this.grdKeyList.AllowDrop = true;
            this.grdKeyList.BackColor = System.Drawing.SystemColors.Control;
            this.grdKeyList.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdKeyList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdKeyList.Font = new System.Drawing.Font("굴림", 9F);
            this.grdKeyList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdKeyList.HideSelection = true;
            this.grdKeyList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdKeyList.Location = new System.Drawing.Point(0, 34);
            // 
            // grdKeyList
            // 
            this.grdKeyList.MasterTemplate.AllowAddNewRow = false;
            this.grdKeyList.MasterTemplate.AllowCellContextMenu = false;
            this.grdKeyList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.grdKeyList.MasterTemplate.AllowColumnResize = false;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.FieldName = "isDelete";
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "colIsDelete";
            gridViewCheckBoxColumn1.Width = 30;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "no";
            gridViewTextBoxColumn1.HeaderText = "No";
            gridViewTextBoxColumn1.Name = "colNo";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 30;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "txt";
            gridViewTextBoxColumn2.HeaderText = "Key";
            gridViewTextBoxColumn2.Name = "colTxt";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 135;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "durationDS";
            gridViewDecimalColumn1.FormatString = "{0:0.##}";
            gridViewDecimalColumn1.HeaderText = "Duration(sec)";
            gridViewDecimalColumn1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            gridViewDecimalColumn1.Name = "colDuration";
            gridViewDecimalColumn1.Width = 87;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.FieldName = "intervalDS";
            gridViewDecimalColumn2.FormatString = "{0:0.##}";
            gridViewDecimalColumn2.HeaderText = "Interval(sec)";
            gridViewDecimalColumn2.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            gridViewDecimalColumn2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            gridViewDecimalColumn2.Name = "colInterval";
            gridViewDecimalColumn2.Width = 80;
            this.grdKeyList.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.grdKeyList.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.grdKeyList.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.grdKeyList.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.grdKeyList.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.grdKeyList.MasterTemplate.EnableGrouping = false;
            this.grdKeyList.MasterTemplate.EnableSorting = false;
            this.grdKeyList.MasterTemplate.ShowRowHeaderColumn = false;
            this.grdKeyList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.grdKeyList.Name = "grdKeyList";
            this.grdKeyList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdKeyList.ShowGroupPanel = false;
            this.grdKeyList.ShowGroupPanelScrollbars = false;
            this.grdKeyList.Size = new System.Drawing.Size(328, 157);
            this.grdKeyList.TabIndex = 5;
            this.grdKeyList.ThemeName = "VisualStudio2012Light";
            this.grdKeyList.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.grdKeyList_ToolTipTextNeeded);
            this.grdKeyList.Click += new System.EventHandler(this.grdKeyList_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemove.Font = new System.Drawing.Font("굴림", 7F);
            this.btnRemove.Image = Properties.Resources.icon_del;
            this.btnRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemove.Location = new System.Drawing.Point(300, 6);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Padding = new System.Windows.Forms.Padding(4);
            this.btnRemove.Size = new System.Drawing.Size(22, 22);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.Font = new System.Drawing.Font("굴림", 7F);
            this.btnAdd.ForeColor = System.Drawing.Color.Transparent;
            this.btnAdd.Image = Properties.Resources.icon_add;
            this.btnAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(270, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(4);
            this.btnAdd.Size = new System.Drawing.Size(22, 22);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // TypeKeyCodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grdKeyList);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tboxKeyCodeEventBox);
            this.Name = "TypeKeyCodeForm";
            this.Size = new System.Drawing.Size(328, 191);
            ((System.ComponentModel.ISupportInitialize)(this.tboxKeyCodeEventBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdKeyList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdKeyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Telerik.WinControls.UI.RadTextBox tboxKeyCodeEventBox;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnRemove;
        private Telerik.WinControls.UI.RadGridView grdKeyList;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme1;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;

        private void GrdKeyList_ViewRowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
            e.RowElement.DrawBorder = true;
            e.RowElement.DrawFill = true;
            e.RowElement.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7);
            e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            e.RowElement.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            e.RowElement.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
        }

        private void GrdKeyList_RowFormatting(object sender, Telerik.WinControls.UI.RowFormattingEventArgs e)
        {
            e.RowElement.DrawBorder = true;
            e.RowElement.DrawFill = true;
            e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            e.RowElement.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            e.RowElement.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
        }
    }
}
