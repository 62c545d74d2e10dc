namespace CompareText
{
    partial class CompareTextControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_OperatorMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnl_OperatorMain
            // 
            this.pnl_OperatorMain.AutoSize = true;
            this.pnl_OperatorMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_OperatorMain.Location = new System.Drawing.Point(0, 0);
            this.pnl_OperatorMain.Name = "pnl_OperatorMain";
            this.pnl_OperatorMain.Size = new System.Drawing.Size(324, 000);
            this.pnl_OperatorMain.TabIndex = 2;
            // 
            // CompareTextControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.pnl_OperatorMain);
            this.Name = "CompareTextControl";
            this.Size = new System.Drawing.Size(324, 170);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel pnl_OperatorMain;
    }
}
