/*
 * Shows a modal dialog for choosing a scenario working directory by typing a path or browsing to a
 * folder. The constructor puts the current directory in the text box. OK checks the entry and
 * closes with DialogResult.OK, and the caller reads the result with getValue. Cancel closes
 * through the button's DialogResult without any check. This form stores nothing itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonComponent;
using ScenarioInfoClientService.PCScenarioService;
using Resource;
using net.beltero.pc.scenarioeditorUtils;
using ScenarioEditorControls;

namespace ScenarioEditorControls
{
    public class ScenarioWorkingDirectoryForm : Form
    {
        private IContainer components;
        private Panel panel1;
        private SSButton ssButton1;
        private SSTextBox ssTextBox1;
        private SSButton ssButton2;
        private SSButton ssButton3;

        string directory = string.Empty;
        public ScenarioWorkingDirectoryForm(string directory)
        {
            InitializeComponent();
            SsSkin.setStyle(this);
            ssButton2.Text = TextLib.OK;
            ssButton3.Text = TextLib.Cancel;

            ssTextBox1.Text = directory;
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            ssButton1.Width = ssButton1.Height = ssTextBox1.Height;
        }

        private void ssButton1_Click(object sender, EventArgs e)
        {
            // The folder browser gets no starting path, so it does not open at the folder already
            // in the text box.
            FolderBrowserDialog d = new FolderBrowserDialog();
            if (DialogResult.OK == d.ShowDialog())
            {
                ssTextBox1.Text = d.SelectedPath;
            }
        }

        public string getValue()
        {
            return ssTextBox1.Text;
        }

        private void ssButton2_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input becomes an empty string and is accepted at once, so
            // getValue returns "" rather than spaces.
            if (string.IsNullOrWhiteSpace(ssTextBox1.Text))
            {
                ssTextBox1.Text = "";
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // Environment variables are expanded only for this check; the text box, and so
            // getValue, keeps the unexpanded form.
            if (false == new System.IO.DirectoryInfo(Environment.ExpandEnvironmentVariables(ssTextBox1.Text)).Exists)
            {
                try
                {
                    // Unregister in the finally block is always paired with this Register, even if
                    // Show throws.
                    MessageBoxManager.OK = TextLib.Continue;
                    MessageBoxManager.Register();
                    if (DialogResult.OK != MessageBox.Show(TextLib.NotExistPath, TextLib.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        // Answering Cancel to the warning keeps the dialog open for editing.
                        return;
                    }
                }
                finally
                {
                    MessageBoxManager.Unregister();
                }
            }
            // Reached for an existing directory or for a missing one the user chose to keep.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ssTextBox1 = new CommonComponent.SSTextBox();
            this.ssButton1 = new CommonComponent.SSButton();
            this.ssButton3 = new CommonComponent.SSButton();
            this.ssButton2 = new CommonComponent.SSButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.ssTextBox1);
            this.panel1.Controls.Add(this.ssButton1);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 25);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // ssTextBox1
            // 
            this.ssTextBox1.AllowDrop = true;
            this.ssTextBox1.BorderColor = System.Drawing.Color.Empty;
            this.ssTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ssTextBox1.invalidate = false;
            this.ssTextBox1.Location = new System.Drawing.Point(3, 3);
            this.ssTextBox1.Margin = new System.Windows.Forms.Padding(3, 3, 38, 3);
            this.ssTextBox1.Name = "ssTextBox1";
            this.ssTextBox1.Size = new System.Drawing.Size(400, 19);
            this.ssTextBox1.TabIndex = 0;
            this.ssTextBox1.TextWithoutWatermark = "";
            this.ssTextBox1.Watermark = null;
            // 
            // ssButton1
            // 
            this.ssButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ssButton1.Down = null;
            this.ssButton1.invalidate = false;
            this.ssButton1.Location = new System.Drawing.Point(406, 0);
            this.ssButton1.Name = "ssButton1";
            this.ssButton1.Normal = null;
            this.ssButton1.Over = null;
            this.ssButton1.Size = new System.Drawing.Size(35, 25);
            this.ssButton1.TabIndex = 1;
            this.ssButton1.Text = "···";
            this.ssButton1.UseVisualStyleBackColor = true;
            this.ssButton1.Click += new System.EventHandler(this.ssButton1_Click);
            // 
            // ssButton3
            // 
            this.ssButton3.AutoSize = true;
            this.ssButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ssButton3.Down = null;
            this.ssButton3.invalidate = false;
            this.ssButton3.Location = new System.Drawing.Point(230, 41);
            this.ssButton3.Name = "ssButton3";
            this.ssButton3.Normal = null;
            this.ssButton3.Over = null;
            this.ssButton3.Size = new System.Drawing.Size(75, 23);
            this.ssButton3.TabIndex = 3;
            this.ssButton3.Text = "ssButton3";
            this.ssButton3.UseVisualStyleBackColor = true;
            // 
            // ssButton2
            // 
            this.ssButton2.AutoSize = true;
            this.ssButton2.Down = null;
            this.ssButton2.invalidate = false;
            this.ssButton2.Location = new System.Drawing.Point(117, 41);
            this.ssButton2.Name = "ssButton2";
            this.ssButton2.Normal = null;
            this.ssButton2.Over = null;
            this.ssButton2.Size = new System.Drawing.Size(75, 23);
            this.ssButton2.TabIndex = 2;
            this.ssButton2.Text = "ssButton2";
            this.ssButton2.UseVisualStyleBackColor = true;
            this.ssButton2.Click += new System.EventHandler(this.ssButton2_Click);
            // 
            // ScenarioWorkingDirectoryForm
            // 
            this.AcceptButton = this.ssButton2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.ssButton3;
            this.ClientSize = new System.Drawing.Size(455, 80);
            this.Controls.Add(this.ssButton3);
            this.Controls.Add(this.ssButton2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScenarioWorkingDirectoryForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssTextBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
