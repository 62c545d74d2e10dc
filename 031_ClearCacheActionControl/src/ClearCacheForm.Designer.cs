namespace ClearCacheActionControl
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
	
    public partial class ClearCacheForm : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private RadCheckBox check_ClearInternetTemp;
        private RadCheckBox check_ClearCookie;
        private RadGroupBox group_ClearCache;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.check_ClearInternetTemp = new Telerik.WinControls.UI.RadCheckBox();
            this.check_ClearCookie = new Telerik.WinControls.UI.RadCheckBox();
            this.group_ClearCache = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.check_ClearInternetTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_ClearCookie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_ClearCache)).BeginInit();
            this.group_ClearCache.SuspendLayout();
            this.SuspendLayout();
            // 
            // check_ClearInternetTemp
            // 
            this.check_ClearInternetTemp.Location = new System.Drawing.Point(14, 21);
            this.check_ClearInternetTemp.Name = "check_ClearInternetTemp";
            this.check_ClearInternetTemp.Size = new System.Drawing.Size(139, 18);
            this.check_ClearInternetTemp.TabIndex = 0;
            this.check_ClearInternetTemp.Text = "Temporary internet files";
            // 
            // check_ClearCookie
            // 
            this.check_ClearCookie.Location = new System.Drawing.Point(14, 45);
            this.check_ClearCookie.Name = "check_ClearCookie";
            this.check_ClearCookie.Size = new System.Drawing.Size(60, 18);
            this.check_ClearCookie.TabIndex = 1;
            this.check_ClearCookie.Text = "Cookies";
            // 
            // group_ClearCache
            // 
            this.group_ClearCache.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.group_ClearCache.Controls.Add(this.check_ClearInternetTemp);
            this.group_ClearCache.Controls.Add(this.check_ClearCookie);
            this.group_ClearCache.HeaderText = "Clear Option";
            this.group_ClearCache.Location = new System.Drawing.Point(0, 0);
            this.group_ClearCache.Name = "group_ClearCache";
            this.group_ClearCache.Size = new System.Drawing.Size(276, 70);
            this.group_ClearCache.TabIndex = 2;
            this.group_ClearCache.Text = "Clear Option";
            // 
            // ClearCacheForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.group_ClearCache);
            this.Name = "ClearCacheForm";
            this.Size = new System.Drawing.Size(336, 123);
            ((System.ComponentModel.ISupportInitialize)(this.check_ClearInternetTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_ClearCookie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_ClearCache)).EndInit();
            this.group_ClearCache.ResumeLayout(false);
            this.group_ClearCache.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
