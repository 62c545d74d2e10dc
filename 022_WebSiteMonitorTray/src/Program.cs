/*
 * Main picks a mode from the command-line arguments: "CheckRegist" shows the device registration
 * form unless a registry flag says registration is done, "PamRegist" with three more values
 * registers from the command line, and anything else starts the tray. Before the tray starts,
 * named mutexes block a second instance for the same user, exception handlers are set up and the
 * configuration is loaded. ProgressForm is a borderless, topmost, transparent-backed form whose
 * background worker rewrites a status label once a second with cycling dots until it is cancelled.
 */
using System;
using net.beltero.bsl.utils;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using WebSiteMonitorTray.Properties;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;

namespace WebSiteMonitorTray
{
	static class Program
	{
		/// <summary>
		/// Kept in static fields so the owned named mutex stays referenced while the process runs,
		/// letting later launches find it by name.
		/// </summary>
		private static Mutex mutexGlobal;
		private static Mutex mutexLocal;

		/// <summary>
		/// 해당 어플리케이션의 주 진입점입니다.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length > 0 && args[0].Equals("CheckRegist"))
			{
				MirelorConfig.LoadConfig("");

				RegistUxRobot();
				return;
			}

			// Needs exactly four arguments (keyword, user name, password, name); "PamRegist" with
			// any other count falls through to normal tray startup.
			if (args.Length == 4 && args[0].Equals("PamRegist"))
			{
				MirelorConfig.LoadConfig("");

				string userName = args[1];
				string password = args[2];
				string pamName = args[3];

				PamRegistByCmdLine(userName, password, pamName);
				return;
			}

			// Checked before any handler or configuration setup, so a duplicate launch exits with
			// no side effects.
			if (IsAlreadyRunNew())
				return;
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			// CatchException sends UI-thread exceptions to Application_ThreadException instead of
			// the default error dialog; this must be set before any form is created.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
			MirelorConfig.LoadConfig("");

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				Application.Run(new ConfigureTray());
			}
			catch (Exception ex)
			{
				// An exception escaping the message loop is logged and Main then returns, ending
				// the process.
				Logger.Info("JalriRen Interrupt Fire!!! : {0}", ex.ToString());
			}
		}

		/// <summary>
		/// 프로세스 존재 여부
		/// </summary>
		private static bool IsAlreadyRun()
		{
			// Counts processes with this product name owned by the current user; the current
			// process is one of them, so a count above 1 means another copy exists.
			var allProcess = ProcessManager.GetProcesses();
			int currentSessionId = Process.GetCurrentProcess().SessionId;
			if (allProcess != null && allProcess.Count > 1)
			{
				int processNumber = 0;
				foreach (Process pc in allProcess)
				{
					if (pc.ProcessName == Application.ProductName && ProcessManager.GetProcessUserName(pc) == Environment.UserName)
					{
						processNumber++;
						if (pc.SessionId != currentSessionId)
						{
							// Shown once for each matching process found in a different Windows
							// session.
							ConfigureTray.TimeoutMessageBox("MIRELOR PAM Tray", "The PAM Tray is running in another session.", 5000);
						}
					}
				}
				if (processNumber > 1)
					return true;
			}


			return false;
		}

		private static void RegistUxRobot()
		{

			RegistDeviceForm registForm = new RegistDeviceForm(Resources.String_Menu_RegistDevice);
			registForm.StartPosition = FormStartPosition.CenterScreen;
			registForm.FormClosed += form_FormClosed;

			// Reads a registry flag with default 0; the form runs only when the flag is not 1.
			int bRegistDevice = (int)MirelorRegistry.ReadMirelorReg("bRegistDevice", 0, "Software\\MIRELOR LABS\\UxRobotForRPA");
			if (bRegistDevice != 1)
			{
				Application.Run(registForm);
			}
		}

		private static void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			int bRegistDevice = (int)MirelorRegistry.ReadMirelorReg("bRegistDevice", 0, "Software\\MIRELOR LABS\\UxRobotForRPA");
		}

		private static void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
		{
			Logger.Error("Application_ThreadException application error => {0}", e.Exception.ToString());
		}

		private static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			Logger.Info("CurrentDomain_UnhandledException application error => {0}", e.ExceptionObject);
			// ExceptionObject need not derive from Exception, so the full exception text is logged
			// only when it does.
			if (e.ExceptionObject is Exception)
			{
				Logger.Info("CurrentDomain_UnhandledException : Exception : {0}", ((Exception)e.ExceptionObject).ToString());
			}
		}

		private static void PamRegistByCmdLine(string accountName, string passWord, string pamName)
		{
			RegistDeviceForm registForm = new RegistDeviceForm(Resources.String_Menu_RegistDevice);
			registForm.RegistPamByCmdLine(accountName, passWord, pamName, 0);
			form_FormClosed(null, null);

		}

		/// <summary>
		/// Names combine the user's SID and the product name, so instances of different users never
		/// collide.
		/// </summary>
		private static bool IsAlreadyRunNew()
		{
			string sidString = WindowsIdentity.GetCurrent().User.Value;
			bool isAdmin = CheckAdminProcess.IsCurrentProcessAdmin();
			string mutexGlobalName = String.Format("Global\\{0}.{1}", sidString, Application.ProductName);
			string mutexLocalName = String.Format("Local\\{0}.{1}", sidString, Application.ProductName);
			bool createdNew;

			bool running = false;
			// An elevated process owns the Global mutex and a normal one owns the Local mutex;
			// each then probes for the other kind. Example: a non-admin copy holds
			// Local\SID.Product; an admin launch creates the Global mutex, finds the Local one and
			// reports running.
			if (isAdmin)
			{
				mutexGlobal = new Mutex(true, mutexGlobalName, out createdNew);
				if (!createdNew)
				{
					return true;
				}

				try
				{
					Mutex.OpenExisting(mutexLocalName);
					running = true;
				}
				catch (WaitHandleCannotBeOpenedException)
				{
					running = false;
				}
			}
			else
			{
				mutexLocal = new Mutex(true, mutexLocalName, out createdNew);
				if (!createdNew)
				{
					return true;
				}

				try
				{
					Mutex.OpenExisting(mutexGlobalName);
					running = true;
				}
				catch (WaitHandleCannotBeOpenedException)
				{
					running = false;
				}
				catch (Exception ex)
				{
					Logger.Info("IsAlreadyRunNew Exception : {0}", ex.ToString());
					running = true;
				}
			}

			return running;
		}
	}

	public class ProgressForm : Form
	{
		private BackgroundWorker bgWorker;
		private string progressText;
		private System.ComponentModel.IContainer components;
		private PictureBox pictureBox_progress;
		private Label label_status;
		private ProgressBar progressBar1;

		public ProgressForm(string displayText)
		{
			progressText = displayText;
			InitializeComponent();

			// Making the transparency key equal to the background color leaves only the controls
			// visible.
			TransparencyKey = Color.Turquoise;
			BackColor = Color.Turquoise;

			// 그래프의 중심점을 잡기 위해서
			StartPosition = FormStartPosition.CenterScreen;

			// 초기 GIF 그래프
			pictureBox_progress.Image = global::WebSiteMonitorTray.Properties.Resources.progress;

			// 중앙에 위치시키기
			pictureBox_progress.Location = new Point((this.Width - pictureBox_progress.Image.Width) / 2, (this.Height - pictureBox_progress.Image.Height) / 2);

			// 인디케이터 상태를 표시하는 텍스트 은 아래쪽에 작게
			label_status.Location = new Point(0, this.Height - pictureBox_progress.Image.Height / 2);
			// Label height is half the space left below the image; for a form 120 high and an
			// image 50 high, the label starts at y 95 and is 35 high.
			label_status.Size = new Size(this.Width, (this.Height - pictureBox_progress.Image.Height) / 2);
			label_status.TextAlign = ContentAlignment.TopCenter;
			label_status.Dock = DockStyle.None;
			label_status.AutoSize = false;

			// 백그라운드쓰레드 설정
			bgWorker = new BackgroundWorker();
			// ReportProgress and CancelAsync throw unless these two flags are set.
			bgWorker.WorkerReportsProgress = true;
			bgWorker.WorkerSupportsCancellation = true;

			bgWorker.DoWork += new DoWorkEventHandler(DoWork);
			bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
			bgWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);

			ShowInTaskbar = false;
			progressBar1.Style = ProgressBarStyle.Continuous;
			progressBar1.Enabled = true;
		}

		public void SetDisplayText(string text)
		{
			progressText = text;
		}

		public void SetDisplayGauge(int percentage)
		{
			// Outside the bar's Minimum..Maximum range (0..100 by default) this assignment throws.
			progressBar1.Value = percentage;
		}

		public void StartProgress()
		{
			progressBar1.Enabled = true;
			// Throws if the worker is still busy, so a second StartProgress call must wait until
			// the earlier worker has finished.
			bgWorker.RunWorkerAsync();

			Show();

		}

		public void EndProgress()
		{
			progressBar1.Enabled = false;
			// CancelAsync only sets a flag; DoWork sees it on its next pass, up to a second later,
			// while Close runs at once.
			bgWorker.CancelAsync();
			Close();
		}

		private void DoWork(object sender, DoWorkEventArgs e)
		{
			string[] appendMaterial = { ".", "..", "..." };

			int index = 0;
			while (true)
			{
				if (bgWorker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}

				// Index 0, 1, 2, 3 yields ".", "..", "...", "." again; progressText is read each
				// pass, so SetDisplayText shows on the next tick.
				bgWorker.ReportProgress(-1, string.Format("{0} {1}", progressText, appendMaterial[index++ % 3]));

				System.Threading.Thread.Sleep(1000);
			}
		}

		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState is string)
			{
				// When the worker was started from the UI thread this handler runs on it, so the
				// label can be set directly.
				label_status.Text = (string)e.UserState;
			}
		}

		private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Reached after the DoWork loop has left through its cancellation check.
			pictureBox_progress.Image = null;
			label_status.Text = "Operation finished successfuly!";
		}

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox_progress = new System.Windows.Forms.PictureBox();
			this.label_status = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_progress)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox_progress
			// 
			this.pictureBox_progress.Location = new System.Drawing.Point(30, 12);
			this.pictureBox_progress.Name = "pictureBox_progress";
			this.pictureBox_progress.Size = new System.Drawing.Size(100, 50);
			this.pictureBox_progress.TabIndex = 0;
			this.pictureBox_progress.TabStop = false;
			this.pictureBox_progress.Visible = false;
			// 
			// label_status
			// 
			this.label_status.AutoSize = true;
			this.label_status.Location = new System.Drawing.Point(61, 81);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(38, 12);
			this.label_status.TabIndex = 1;
			this.label_status.Text = "label1";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(30, 12);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(100, 50);
			this.progressBar1.TabIndex = 2;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(163, 120);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label_status);
			this.Controls.Add(this.pictureBox_progress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ProgressForm";
			this.Text = "ProgressForm";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_progress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
