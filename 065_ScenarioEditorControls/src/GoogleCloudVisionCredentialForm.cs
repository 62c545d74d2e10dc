/*
 * Shows a modal dialog where the user picks a JSON credential file for the Google Cloud Vision
 * API, either by typing its path or by browsing, and saves that path for one user. The constructor
 * puts the current path in the text box and keeps the user id. The browse button opens a file
 * dialog in that path's folder. OK stores the text under the user id and closes with
 * DialogResult.OK. Cancel closes without storing anything. The caller then reads the path through
 * getValue.
 */
namespace ScenarioEditorControls
{
    using CommonComponent;
    using net.beltero.pc.scenarioeditorUtils;
    using Resource;
    using ScenarioEditorControls;
    using ScenarioInfoClientService.PCScenarioService;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class GoogleCloudVisionCredentialForm : Form
    {
        private IContainer components;
        private Panel panel1;
        private SSButton ssButton1;
        private SSTextBox ssTextBox1;
        private string directory = string.Empty;
        private SSButton ssButton2;
        private SSButton ssButton3;
        private LinkLabel linkLabel1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Key under which the OK handler stores the path; the constructor sets it once.
        /// </summary>
        private string userId = string.Empty;

        public GoogleCloudVisionCredentialForm(string file, string userId)
        {
            this.InitializeComponent();
            SsSkin.setStyle(this);
            this.ssButton2.Text = TextLib.OK;
            this.ssButton3.Text = TextLib.Cancel;
            this.label2.Text = TextLib.SetGoogleUserCredentialForStu;

            this.ssTextBox1.Text = file;
            this.userId = userId;
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Makes the browse button a square as tall as the text box each time the panel
            // resizes.
            this.ssButton1.Width = this.ssButton1.Height = this.ssTextBox1.Height;
        }

        private void ssButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Credential File(*.json)|*.json";
            dialog.Title = "Select google cloud vision api credential";
            string str = string.Empty;
            try
            {
                // An empty or malformed path makes FileInfo throw, and a folder that is gone fails
                // this check; both cases start the dialog in the Personal (Documents) folder.
                if (System.IO.Directory.Exists(new System.IO.FileInfo(this.ssTextBox1.Text).DirectoryName))
                {
                    str = new System.IO.FileInfo(this.ssTextBox1.Text).DirectoryName;
                }
                else
                {
                    str = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            }
            catch (Exception)
            {
                str = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            dialog.InitialDirectory = str;
            // If the user cancels the file dialog, the text box keeps its previous text.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.ssTextBox1.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Returns the text box as it is now, so after Cancel it holds whatever was typed or
        /// browsed, not the stored value.
        /// </summary>
        public string getValue()
        {
            return this.ssTextBox1.Text;
        }

        private void ssButton2_Click(object sender, EventArgs e)
        {
            // Stores the text as typed, with no existence check, before closing with OK.
            Options.setOptionValueByUserToRegistry(this.userId, "Google Cloud Vision API credential path", this.ssTextBox1.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page that the label text points to.
            System.Diagnostics.Process.Start("https://docs.example/wiki/How+to+obtain+Google+User+Credentials");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// The Cancel button has DialogResult.Cancel, so it closes the form without running the
        /// save handler. AcceptButton and CancelButton map Enter and Esc to these buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ssButton1 = new CommonComponent.SSButton();
            this.ssTextBox1 = new CommonComponent.SSTextBox();
            this.ssButton3 = new CommonComponent.SSButton();
            this.ssButton2 = new CommonComponent.SSButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.panel1.Location = new System.Drawing.Point(13, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 25);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // ssButton1
            // 
            this.ssButton1.Down = null;
            this.ssButton1.Dock = System.Windows.Forms.DockStyle.Right;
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
            // ssButton3
            // 
            this.ssButton3.AutoSize = true;
            this.ssButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ssButton3.Down = null;
            this.ssButton3.invalidate = false;
            this.ssButton3.Location = new System.Drawing.Point(227, 170);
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
            this.ssButton2.Location = new System.Drawing.Point(113, 170);
            this.ssButton2.Name = "ssButton2";
            this.ssButton2.Normal = null;
            this.ssButton2.Over = null;
            this.ssButton2.Size = new System.Drawing.Size(75, 23);
            this.ssButton2.TabIndex = 2;
            this.ssButton2.Text = "ssButton2";
            this.ssButton2.UseVisualStyleBackColor = true;
            this.ssButton2.Click += new System.EventHandler(this.ssButton2_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(19, 110);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(401, 45);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "https://docs.example/wiki/How+to+obtain+Google+User+Credentials";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "How to obtain Google User Credentials ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(345, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "Set Google User Credential path for OCR options test in STU";
            // 
            // GoogleCloudVisionCredentialForm
            // 
            this.AcceptButton = this.ssButton2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.ssButton3;
            this.ClientSize = new System.Drawing.Size(455, 209);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.ssButton3);
            this.Controls.Add(this.ssButton2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoogleCloudVisionCredentialForm";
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
