using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AppScenarioInfoClientService.ScenarioEditorService;
using net.beltero.bsl.utils;

namespace BeldeTix
{
    /// <summary>
    /// Downloads the bundle's update_url into the folder with a progress bar; OK once the file is there, Cancel when the
    /// download fails or the user stops it.
    /// </summary>
    public class DownloadProgressForm : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label label_file;
        private readonly WebClient webClient = new WebClient();
        private readonly string targetPath;
        private readonly string updateUrl;

        public DownloadProgressForm(string folder, bundle_info bundleInfo)
        {
            updateUrl = bundleInfo.update_url;
            targetPath = Path.Combine(folder, updateUrl.Substring(updateUrl.LastIndexOf('/') + 1));
            label_file = new Label { Name = "label_file", Text = Path.GetFileName(targetPath), Dock = DockStyle.Top, Height = 24 };
            progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Top, Height = 24 };
            Controls.Add(progressBar);
            Controls.Add(label_file);
            ClientSize = new System.Drawing.Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "DownloadProgressForm";
            Text = "Update " + bundleInfo.update_version;
            webClient.DownloadProgressChanged += (s, e) => progressBar.Value = e.ProgressPercentage;
            webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
            Shown += (s, e) => webClient.DownloadFileAsync(new Uri(updateUrl), targetPath);
            FormClosing += (s, e) => { if (webClient.IsBusy) webClient.CancelAsync(); };
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Warning("download failed {0} => {1}", updateUrl, e.Error.Message);
            }
            DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
