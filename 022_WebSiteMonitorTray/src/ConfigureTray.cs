/*
 * Runs a hidden Windows Forms window whose visible parts are a notification-area icon and its
 * context menu, through which the user starts and stops the manager service and the RDP session
 * app, registers the device, changes language, checks for updates and sends logs. On Load it picks
 * the UI culture, builds the menu, and then takes one of three paths: offline mode, validating an
 * existing registration against the server, or prompting for registration. Only a registered
 * device reaches InitProcess, which starts the service checks, timers, status reporting and the
 * on-demand socket thread. Three System.Timers timers fire on pool threads and hand their work
 * back to the UI thread with BeginInvoke. There, a one-second poll turns running processes into
 * bit flags that recolor the menu and restart the manager unless the user turned it off. Other
 * processes can register or unregister the device by sending WM_COPYDATA to this window, which
 * reuses the same registration and teardown paths as the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using galmevik;
using Ocr.Tesseract4;

using net.beltero.WinApis;
using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient;
using com.jalbevio.command_client;
using net.beltero.bsl.collector.webclient.Argos;
using Mirelor = net.beltero.bsl.collector.webclient.Argos;
using bundle_info = AppScenarioInfoClientService.ScenarioEditorService.bundle_info;
using com.jalbevio.rpa.utils.reporting;
using PamStatusReporting;
using net.jalbevio.common;


namespace WebSiteMonitorTray
{
	public class ConfigureTray : System.Windows.Forms.Form
	{
		private NotifyIcon trayIcon;
		private ContextMenuStrip contextMenuStrip;

		/// <summary>
		/// Cache of update-service clients keyed by the first comma-separated entry of the center
		/// server string, so CheckAutoUpdate builds each client once and reuses it on later checks.
		/// </summary>
		private Dictionary<string, QMSService> qmsClientList = new Dictionary<string, QMSService>();

		private ToolStripMenuItem menuItemAccountStatus;
		private ToolStripMenuItem menuItemServiceStart;
		private ToolStripMenuItem menuItemServiceStop;

		private ToolStripMenuItem menuItemManagerService;
		private ToolStripMenuItem menuItemWatcherService;
		private ToolStripMenuItem menuItemRdpSessionApp;

		private ToolStripMenuItem subMenu_ServiceStatus;

		private ToolStripMenuItem menuItemConfigure;
		private ToolStripMenuItem menuItemRegist;
		private ToolStripMenuItem menuItemUpdate;
		private ToolStripMenuItem menuItemAutoUpdate;
		private ToolStripMenuItem menuItemHelp;
		private ToolStripMenuItem menuItemInfo;
		private ToolStripMenuItem menuItemSendLogs;
		private ToolStripMenuItem menuItemRequestSupport;
		private ToolStripMenuItem menuItemExit;

		private ToolStripMenuItem subMenu_Language;
		private ToolStripMenuItem menuItemLanguageEnglish;
		private ToolStripMenuItem menuItemLanguageKorean;
		private ToolStripMenuItem menuItemLanguageJapan;
		private ToolStripMenuItem menuItemLanguageChinese;

		/// <summary>
		/// One-second process poll; it is paused during a forced update and is created only by
		/// InitTimer.
		/// </summary>
		private System.Timers.Timer tmServiceStatusMonitor;
		/// <summary>
		/// Hourly tick that can show the update balloon; CheckAutoUpdateFile acts only during hour
		/// 9.
		/// </summary>
		private System.Timers.Timer tmUpdateChecker;
		/// <summary>
		/// Hourly tick that refreshes the OAuth token through CheckOauthToken.
		/// </summary>
		private System.Timers.Timer tmRefresh;

		/// <summary>
		/// Parameterless callback type used to marshal timer work onto the UI thread through
		/// BeginInvoke.
		/// </summary>
		private delegate void TImerEventDelegate();

		/// <summary>
		/// Bit flags combined by addition in GetMirelorServiceStatus and tested by mask in
		/// UpdateServiceStatus; each occupies its own bit, so adding them never carries into
		/// another flag.
		/// </summary>
		private const Int32 K_ServiceStatus_WatcherService = 0x00000010;
		private const Int32 K_ServiceStatus_ManagerService = 0x00000100;
		private const Int32 K_ServiceStatus_RdpSessionApp = 0x00001000;

		/// <summary>
		/// Re-entrancy guard for CheckServiceStatus: it is false while UpdateServiceStatus runs, so
		/// a poll dispatched during that work returns at once.
		/// </summary>
		private bool bCheckSetviceStatusCompleted = true;
		private DateTime checkTime = DateTime.Now.AddHours(1);
		private bool bCheckTimeNotify = true;
		private bool bForceUpdateEnable = false;
		private bool bOnPremise = true;
		/// <summary>
		/// Set at the end of InitProcess and cleared by SetUnregistState, so startup work runs once
		/// per registration.
		/// </summary>
		private bool IsEndInitProcess = false;

		/// <summary>
		/// Last overall manager state announced in a balloon; it starts false, so a manager already
		/// running at startup produces a started balloon on the first poll.
		/// </summary>
		private bool bPrevServiceStatus = false;
		/// <summary>
		/// Current states, decoded by UpdateServiceStatus from the latest poll.
		/// </summary>
		private bool bManagerService = false;
		private bool bWebService = false;
		private bool bWatcherService = false;

		/// <summary>
		/// States last painted on the menu items; UpdateServiceStatus repaints an item only when
		/// its current state differs from these.
		/// </summary>
		private bool bPrevManager = false;
		private bool bPrevWeb = false;
		private bool bPrevWatcher = false;
		/// <summary>
		/// True until the first status update, which seeds the previous-state fields with the
		/// inverse of the current ones so that every item paints once.
		/// </summary>
		private bool bFirst = true;

		/// <summary>
		/// Whether the device counts as registered; set by offline mode, by the server check or by
		/// the registration form, and required both for the manager auto-start and for
		/// InitPamService to start the timers.
		/// </summary>
		private bool bRegistPam = false;

		private bool bRdpSessionApp = false;
		private bool bPrevRdpSessionApp = false;

		/// <summary>
		/// Controller shared by the menu handlers, the status poll and the unregister paths;
		/// InitPamService, CheckPamService and InitialzeProcessByChangeKey create their own
		/// instances.
		/// </summary>
		private ServiceManager serviceManager = new ServiceManager();

		private Color backgroundMenuColor = Color.FromArgb(54, 53, 67);

		/// <summary>
		/// Guards OnHelp against stacking several help message boxes.
		/// </summary>
		private bool bOpenHelpMessage = false;

		/// <summary>
		/// Bundle name sent with the update query in CheckAutoUpdate; the constructor assigns the
		/// same value again.
		/// </summary>
		private String bundleName = "WebSiteMonitorAgent";
		/// <summary>
		/// Filled during Load from GetAgentVersion and sent as the current version in update
		/// queries; it is empty before Load.
		/// </summary>
		private String AppVersion = "";

		/// <summary>
		/// Set when the user or an unregister path stops the manager; while it is true, the
		/// one-second poll does not start the manager again.
		/// </summary>
		private bool bOffManager = false;

		#region Message
		private const int WM_CLOSE = 0x0010;				// The WM_CLOSE message is sent as a signal that a window or an application should terminate.
		private const byte VK_RETURN = 0x0D;	// Enter Key
		#endregion

		#region Field
		/// <summary>
		/// True once the service checks in InitPamService have passed, so later calls skip them;
		/// reset by SetUnregistState.
		/// </summary>
		private bool IsAvailableService = false;
		#endregion

		#region OnDemand to Notice
		/// <summary>
		/// Background thread that hosts the socket client; startOndemandService aborts and replaces
		/// it on each call.
		/// </summary>
		private System.Threading.Thread ondemandTrd = null;
		/// <summary>
		/// Created inside ondemandTrd rather than on the calling thread, so it can still be null
		/// right after that thread starts.
		/// </summary>
		private MirelorCommandClient ondClient = null;
		#endregion

		/// <summary>
		/// Builds the three timers without starting them, so StartTimer must follow. Elapsed
		/// handlers run on thread-pool threads, which is why each one hands its work to the UI
		/// thread.
		/// </summary>
		private void InitTimer()
		{
			// Disposes any earlier timers first, so a second call does not leave old timers firing
			// alongside the new ones.
			ClearTimer();

			Int32 serviceMonitorTime = 1000;
			this.tmServiceStatusMonitor = new System.Timers.Timer(serviceMonitorTime);
			this.tmServiceStatusMonitor.Elapsed += new System.Timers.ElapsedEventHandler(this.tmServiceStatusMonitor_Elapsed);
			this.tmServiceStatusMonitor.AutoReset = true;

			// 60 * 60 * 1000 = 3,600,000 ms, which is one hour.
			Int32 checkUpdateTime = 60 * 60 * 1000;
			this.tmUpdateChecker = new System.Timers.Timer(checkUpdateTime);
			this.tmUpdateChecker.Elapsed += new System.Timers.ElapsedEventHandler(this.tmUpdateChecker_Elapsed);
			this.tmUpdateChecker.AutoReset = true;

			Int32 refreshTime = 60 * 60 * 1000;
			this.tmRefresh = new System.Timers.Timer(refreshTime);
			this.tmRefresh.Elapsed += new System.Timers.ElapsedEventHandler(this.tmRefresh_Elapsed);
			this.tmRefresh.AutoReset = true;
		}

		// Service State Check Timer
		private void tmServiceStatusMonitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Reading Handle creates the window handle if it does not exist yet; BeginInvoke
			// throws without one.
			IntPtr handle = this.Handle;
			// BeginInvoke queues CheckServiceStatus on the UI thread and returns at once, so menu
			// items are only touched from the thread that owns them.
			this.BeginInvoke(new TImerEventDelegate(CheckServiceStatus));
		}

		private void tmUpdateChecker_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			IntPtr handle = this.Handle;
			// Same marshalling as the status timer, here for the update balloon.
			this.BeginInvoke(new TImerEventDelegate(CheckAutoUpdateFile));
		}

		private void tmRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			IntPtr handle = this.Handle;
			// Same marshalling; CheckOauthToken then resumes after its await on the UI thread's
			// synchronization context.
			this.BeginInvoke(new TImerEventDelegate(CheckOauthToken));
		}

		/// <summary>
		/// Stops, disposes and nulls each timer. The null makes the later null checks in
		/// ChangeForceUpdateUI and SetOfflineMode skip, and lets InitTimer rebuild the timers.
		/// </summary>
		private void ClearTimer()
		{
			if (this.tmServiceStatusMonitor != null) {
				// Turning AutoReset off before Stop keeps an interval that has already begun from
				// rescheduling itself.
				this.tmServiceStatusMonitor.AutoReset = false;
				this.tmServiceStatusMonitor.Stop();
				this.tmServiceStatusMonitor.Dispose();
				this.tmServiceStatusMonitor = null;
			}

			if (this.tmUpdateChecker != null) {
				this.tmUpdateChecker.AutoReset = false;
				this.tmUpdateChecker.Stop();
				this.tmUpdateChecker.Dispose();
				this.tmUpdateChecker = null;
			}

			if (this.tmRefresh != null) {
				this.tmRefresh.AutoReset = false;
				this.tmRefresh.Stop();
				this.tmRefresh.Dispose();
				this.tmRefresh = null;
			}
		}

		//update 상태에 따른 Ui조정.
		private void ChangeForceUpdateUI(bool bForce)
		{
			// While a forced update is pending, the status poll is halted and the service menu is
			// disabled, so neither the user nor the auto-start in UpdateServiceStatus can start
			// the manager; passing false resumes both.
			bForceUpdateEnable = bForce;

			if (bForce) {
				if (this.tmServiceStatusMonitor != null) this.tmServiceStatusMonitor.Stop();
				this.subMenu_ServiceStatus.Enabled = false;
			} else {
				if (this.tmServiceStatusMonitor != null) this.tmServiceStatusMonitor.Start();
				this.subMenu_ServiceStatus.Enabled = true;
			}
		}

		private int GetMirelorServiceStatus()
		{
			// Accumulates flag bits; 0 means that neither process was found.
			int serviceRunStatus = 0;

			//Manager
			Process[] pe = Process.GetProcessesByName(Properties.Resources.String_ProcessName_ManagerService);
			// A manager counts as running only when the matching processes owned by the current
			// user have at least one thread between them.
			if (pe.Length > 0) {
				int threadCnt = 0;
				foreach (Process ps in pe) {
					// Manager processes owned by other users are ignored, while the RDP app below
					// is counted regardless of its owner.
					if (ProcessManager.GetProcessUserName(ps) == Environment.UserName) {
						threadCnt += ps.Threads.Count;
					}
				}
				if (threadCnt > 0) {
					serviceRunStatus += K_ServiceStatus_ManagerService;
				}
			}

			Process[] pra = Process.GetProcessesByName(Properties.Resources.String_ProcessName_RdpSessionApp);
			if (pra.Length > 0) {
				int threadCnt = 0;
				foreach (Process ps in pra) {
					// Thread counts of all instances are summed, so a single instance with threads
					// is enough to set the flag.
					threadCnt += ps.Threads.Count;
				}
				if (threadCnt > 0) {
					serviceRunStatus += K_ServiceStatus_RdpSessionApp;
				}
			}

			// With both processes found, the result is 0x100 + 0x1000 = 0x1100; with only the
			// manager found, it is 0x100.
			return serviceRunStatus;
		}

		private void CheckServiceStatus()
		{
			// Skips this tick while a previous update is still in progress.
			if (!this.bCheckSetviceStatusCompleted) return;

			int serviceRunStatus = GetMirelorServiceStatus();

			this.bCheckSetviceStatusCompleted = false;
			UpdateServiceStatus(serviceRunStatus);

			this.bCheckSetviceStatusCompleted = true;
		}

		private void CheckAutoUpdateFile()
		{
			// A missing registry value defaults to 1, so notifications stay on unless the value is
			// set to something else.
			Boolean checkUpdate = ((Int32)MirelorRegistry.ReadMirelorReg("bNewVersionNotification", 1) == 1);
			if (checkUpdate == false)
				return;

			Logger.Info("CheckAutoUpdateFile() !! : Current Time is : {0}", DateTime.Now.Hour);
			// The hourly timer usually fires once inside hour 9, so the update check and balloon
			// happen about once a day; the first tick comes one hour after StartTimer.
			if (DateTime.Now.Hour == 9) 
			{
				if (new UpdateCheck().UxRobotUpdateCheck())
				{
					string sBlonMsg = Properties.Resources.String_Notify_AgentUpdate;
					// The balloon is requested with a 50,000 ms timeout.
					this.trayIcon.ShowBalloonTip(50000, Properties.Resources.String_TrayTitle, sBlonMsg, ToolTipIcon.Info);
				}
			}
		}

		private async void CheckOauthToken()
		{
			// Delays until ten seconds past the next minute: at second 25 it waits (70 − 25) ×
			// 1000 = 45,000 ms, at second 0 it waits 70 s, and at second 59 it waits 11 s.
			int nowSecond = DateTime.Now.Second;
            await Task.Delay((70 - nowSecond) * 1000);

            // Schedule info is rebuilt only when IsRefreshToken reports true.
            if (ManagerAPIConverter.GetInstance.IsRefreshToken(true))
            {
                CreateScheduleInfo();
            }
        }

		/// <summary>
		/// Sets the environment values that Load relies on; Load is only subscribed here, so all UI
		/// creation waits until the window loads.
		/// </summary>
		public ConfigureTray()
		{
			// Set before the window exists: changed in OnLoad it recreates the window, and Mono then raises Load a second time.
			this.ShowInTaskbar = false;
			this.bundleName = "WebSiteMonitorAgent";
			// The probe type comes from application settings and is stored in the shared
			// UserEnvironment before any other code here reads it.
			UserEnvironment.MIRELOR_PROBE_TYPE = WebSiteMonitorTray.Properties.Settings.Default.MIRELOR_RPA_PROBE_TYPE;
			// The base folder is the parent of the executable's folder plus a trailing backslash;
			// StartRdpSession and StartInitPam append Win\ to it, so an executable inside that Win
			// folder finds its sibling programs.
			UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = String.Format(@"{0}\", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName);

			String dailyServer = UserEnvironment.DAILY_SERVER_INFO;
			String centerServer = UserEnvironment.CENTER_SERVER_INFO;

			// -1 is written to both reboot idle settings at construction.
			UserEnvironment.REBOOT_DATA_IDLE_SECS = -1;
			UserEnvironment.REBOOT_CONNECT_IDLE_SECS = -1;

			this.Load += new System.EventHandler(this.ConfigureTray_Load);

			// This must run in the constructor, because InitMenuItem, called during Load, reads
			// bOnPremise; the support-request item is added only when the center server string
			// contains either of the two hosted API host names.
			if (centerServer.Contains("api.service.example") || centerServer.Contains("api2.service.example"))
			{
				this.bOnPremise = false;
			}
		}

		private void ConfigureTray_Load(object sender, EventArgs e)
		{
            // Checked before the menu or any registration logic runs.
            PamKeyManager.CheckOldKeyUsed();
            this.Text = "PAMTray";
            WinApi.ListenForMessages();
			// Builds the menu and settles the registration state; trayIcon must exist before the
			// balloon below can be shown.
			Initialize();

			Logger.Info("====== Start UxRobotTray! =====\n");

			// The value "new" marks a first run that has no stored version.
			String prevAppVersion = (String)MirelorRegistryEncrypt.ReadMirelorReg("AppVersion", "new");
			AppVersion = GetAgentVersion();
            // The current version is stored before the comparison, so the update-done balloon
            // appears only on the first launch after a version change.
            MirelorRegistryEncrypt.WriteMirelorReg("AppVersion", AppVersion, RegistryValueKind.String);

			// Example: a stored version of 1.2 with a current version of 1.3 shows the balloon; a
			// stored value of "new", or equal versions, show nothing.
			if (!prevAppVersion.Equals("new") && !prevAppVersion.Equals(AppVersion))
			{
				String sBlonMsg = Properties.Resources.String_Notify_Update_Done + String.Format("(Ver.{0})", AppVersion);
				this.trayIcon.ShowBalloonTip(50000, Properties.Resources.String_TrayTitle, sBlonMsg, ToolTipIcon.Info);
			}

			// The OCR trained-data check runs on its own thread so that a slow check does not hold
			// up the tray; failures are only logged.
			Thread tesseractDownThd = new Thread(() => {
				try
				{
					OCRTrainedDataUtil trainedDataUtil = new OCRTrainedDataUtil();
					trainedDataUtil.CheckTrainedDataExist();
				}
				catch (Exception exc)
				{
					Logger.Info("tesseractDownThd Exception : {0}", exc.ToString());
				}
			});
			// Made a background thread so it does not keep the process alive at exit.
			tesseractDownThd.IsBackground = true;
			tesseractDownThd.SetApartmentState(ApartmentState.MTA);
			tesseractDownThd.Start();
			// Runs after Initialize; InitializePpm returns at once when the agent process is
			// already running.
			InitializePpm();
		}

		~ConfigureTray()
		{
			// Lets the finalizer stop and release the timers if the form is collected while they
			// still exist.
			ClearTimer();
		}

		private bool IsRegistPamToServer()
		{
			// The scheme of the whole server string decides whether TLS is used for the client
			// below.
			Boolean isSecure = UserEnvironment.CENTER_SERVER_INFO.StartsWith("https://");
			if (isSecure) WebServiceClientUtils.SetEnabledSSLValidationFail();

			String pamKey = PamKeyManager.GetPamKey;
			// With no PAM key, the registration flag is cleared, and returning false sends
			// Initialize into OnRegist.
			if (string.IsNullOrWhiteSpace(pamKey))
			{
				Logger.Info("IsRegistPamToServer No PamKey Set RegistDevice to false");
				MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Message_UnRegistPam, "Warning", MessageBoxButtons.OK);
				MirelorRegistry.WriteMirelorReg("bRegistDevice", 0, RegistryValueKind.DWord);
				return false;
			}

			//서버와 통신하여 pam 정보 가져오기..

			QMSService qmsService = new Mirelor.QMSService(UserEnvironment.CENTER_SERVER_INFO, isSecure);
			// Each service call gets a 30,000 ms timeout.
			qmsService.Timeout = 30000;

			UXRobotDevice device = new Mirelor.UXRobotDevice();
			// The device descriptor identifies this machine by its PAM key; the nickname defaults
			// to PAM_ plus the key when no deviceName is stored.
			device.deviceType = "P";
			device.macAddress = pamKey;
			device.browserVersion = "";
			device.browserType = "CHROME";
			device.nickname = (String)MirelorRegistry.ReadMirelorReg("deviceName", "PAM_" + pamKey);

			String accountName = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
            String checkRegistResult = "";
            try
            {
                String pamPublicKey = (String)MirelorRegistry.ReadMirelorReg("pamPublicKey", "");
                // With a stored account but no public key, the server is asked whether this key is
                // registered to the account. A reply of "P_I_00001" means it is: the returned auth
                // key and public key are saved to the registry and to the auth-key store, and the
                // method returns true.
                if (!string.IsNullOrWhiteSpace(accountName) && string.IsNullOrWhiteSpace(pamPublicKey))
                {
                    checkRegistResult = ManagerAPIConverter.GetInstance.CheckRegistAccount(qmsService, device, accountName);
                    Logger.Info("Is RegistPAM To Server , Result: {0}", checkRegistResult);
                    if (checkRegistResult.Equals("P_I_00001"))
                    {
                        //등록완료... 인증키 등록
                        String authKey = "";
                        pamPublicKey = ManagerAPIConverter.GetInstance.GetRegisteredPamInfo(qmsService, device, accountName, out authKey);

                        MirelorRegistry.WriteMirelorReg("authKey", authKey, RegistryValueKind.String);
                        // An empty public key from the server leaves any stored value unchanged.
                        if(!String.IsNullOrWhiteSpace(pamPublicKey)) MirelorRegistry.WriteMirelorReg("pamPublicKey", pamPublicKey, RegistryValueKind.String);

                        AuthKeyInfoManager authKeyInfo = new AuthKeyInfoManager();
                        authKeyInfo.UpdateAuthInfo(accountName, device.macAddress, authKey, pamPublicKey);

                        return true;
                    }
                    else
                    {
                        // Any other answer is dropped here, so the checks after the try block
                        // decide by account name alone.
                        checkRegistResult = "";
                    }
                }
				else if (!String.IsNullOrWhiteSpace(pamPublicKey))
				{
                    //AuthKey Verification
                    String retrievedAuthKey = (String)new AuthKeyInfoManager().GetAuthKey(accountName, pamKey, out pamPublicKey);
                    // With a stored public key, the locally stored auth key is validated against
                    // the server; a blank local key skips the validation, and the check passes.
                    if(!String.IsNullOrWhiteSpace(retrievedAuthKey))
                    {
                        // A mismatch clears the registration flag and returns false, so the user
                        // registers again.
                        if (!ManagerAPIConverter.GetInstance.ValidateAuthKey(accountName, device.macAddress, retrievedAuthKey))
                        {
                            Logger.Info("authkey verification failed. authIt does not match the previously registered PAM information. Please re-register Pam.: {0}", retrievedAuthKey);
                            MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Message_NotMatchPam, "Warning", MessageBoxButtons.OK);
                            MirelorRegistry.WriteMirelorReg("bRegistDevice", 0, RegistryValueKind.DWord);
                            return false;
                        }
                    }
                }
            }
			catch (SocketException socEx)
			{
				// Network failures show a warning and leave the registry untouched.
				MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Regist_ServerConnect_failed, "Warning", MessageBoxButtons.OK);
				Logger.Info("IsRegistPamToServer SocketException : {0}", socEx.ToString());
				return true; // return false로 돌릴경우 해당 PC에서는 PAM 사용불가
            }
			catch (WebException webex)
			{
				MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Regist_ServerConnect_failed, "Warning", MessageBoxButtons.OK);
				Logger.Info("IsRegistPamToServer WebException : {0}", webex.ToString());
				return true; // return false로 돌릴경우 해당 PC에서는 PAM 사용불가
			}
			catch (Exception exception)
			{
				// Other failures fall through. When the service was reachable and reports that the
				// record was not found in its database, the account is blanked, so the account
				// check below fails and the registration is cleared.
				Logger.Info("IsRegistPamToServer Exception : {0}", exception.ToString());
                if (ManagerAPIConverter.GetInstance.IsLastConnected && exception.Message.Contains("found in database."))
                {
                    checkRegistResult = "";
                    accountName = "";
                }
			}

			Logger.Info("Pam Regist Check : {0} // {1}", accountName, checkRegistResult);
			// Both missing-account cases land here: either no account was stored, or it was
			// blanked by the database error above.
			if (String.IsNullOrWhiteSpace(accountName))
			{
				Logger.Info("IsRegistPamToServer No AccountName Set RegistDevice to false");
				MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Message_UnRegistPam, "Warning", MessageBoxButtons.OK);
				MirelorRegistry.WriteMirelorReg("bRegistDevice", 0, RegistryValueKind.DWord);
				return false;
			}

			if (!String.IsNullOrWhiteSpace(checkRegistResult) && !checkRegistResult.Equals("P_I_00001"))
			{
				Logger.Info("IsRegistPamToServer differnrt AccountName Set RegistDevice to false");

				// The result is read as a comma-separated account list and compared
				// case-insensitively: for "a1,B2" with account "b2", the tokens are a1 and b2, so
				// the check passes.
				List<String> registAccountTokens = new List<string>(checkRegistResult.ToLower().Split(','));
				if (!registAccountTokens.Contains(accountName.ToLower()))
				{
					MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Message_NotMatchPam, "Warning", MessageBoxButtons.OK);
					MirelorRegistry.WriteMirelorReg("bRegistDevice", 0, RegistryValueKind.DWord);
					return false;
				}
			}
            

			// Reached when an account is present and no check rejected it.
			return true;
		}

		private void SetOfflineMode()
		{
			// The null check matters because the timers are created only later, by InitPamService,
			// which the offline path does not call.
			if (this.tmServiceStatusMonitor != null) this.tmServiceStatusMonitor.Stop();
			this.subMenu_ServiceStatus.Enabled = false;
			this.menuItemUpdate.Enabled = false;
			this.menuItemRegist.Enabled = false;
		}

		private void existLicenseFile()
		{
			// A license.lic file beside the executable is by itself enough to switch the whole
			// tray into offline mode.
			GlobalVariables.bOfflineMode = File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\license.lic");
		}

		private void Initialize()
		{
			// The culture is loaded first so that every menu text built below uses it.
			LoadCultureInfo();

			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			InitMenuItem();

			// A registry flag of 1 means registered; a missing value defaults to 0.
			Boolean bRegisted = (((Int32)MirelorRegistry.ReadMirelorReg("bRegistDevice", 0)) == 1);

			ExtensionLink.CheckExtensionLink();
			existLicenseFile ();
			if (GlobalVariables.bOfflineMode)
			{
				SetOfflineMode ();
				// Offline mode counts as registered for the menu state and the manager auto-start,
				// but InitProcess is not called on this path.
				this.menuItemRegist.Checked = true;
				this.menuItemRegist.Image = WebSiteMonitorTray.Properties.Resources.IMAGE_CHECKED;
				this.bRegistPam = true;
			} 
			else
			{
				if (bRegisted)
				{
					//Regist Pam Check
					if (!IsRegistPamToServer())
					{
						// The server rejected the registration, so the registration form opens and
						// Initialize returns without InitProcess; timers and the socket client
						// stay unstarted until a registration succeeds through form_FormClosed.
						OnRegist(null, null);
						return;
					}

					this.menuItemRegist.Checked = true;
					this.menuItemRegist.Image = WebSiteMonitorTray.Properties.Resources.IMAGE_CHECKED;
					this.bRegistPam = true;
					InitProcess();
				}
				else
				{
					// Unregistered: the configure and service menus are disabled, and any running
					// manager is stopped and marked off so the poll does not restart it.
					SetEnableContextMenuItem(false);

					try
					{
						Process[] pm = Process.GetProcessesByName(Properties.Resources.String_ProcessName_ManagerService);
						if (pm != null && pm.Length > 0)
						{
							Logger.Info("Not Pam Regist , Running PAM Manager is kill");

							serviceManager.ControlManagerService(K_ServiceControl.Off);

							bOffManager = true;
						}
					}
					catch (Exception e)
					{
						Logger.Info("Not Pam Regist , Running PAM Manager is kill Exception : {0}", e.ToString());
					}

					Logger.Info("Not Pam Regist please for regist");
					// The prompt offers only OK, so the registration form opens once the box is
					// closed with OK.
					if (MessageBox.Show(WebSiteMonitorTray.Properties.Resources.String_Message_UnRegistPam, "Warning", MessageBoxButtons.OK) == DialogResult.OK)
					{
						OnRegist(null, null);
					}
				}
			}

			Application.ApplicationExit += Application_ApplicationExit;
		}

		private void InitProcess()
		{
			// Runs once per registration; SetUnregistState clears the flag.
			if (this.IsEndInitProcess) return;

			String pamKey = PamKeyManager.GetPamKey;
			// Status reporting is pointed at the error-report host with this device's key before
			// the services start.
			PamStatusReporting.PamStautsReporting.SetPamStatusReportingHost(GetErrorReportUrl(), pamKey);

			// Order of startup: services and timers first, then the autorun entry, then the socket
			// client.
			InitPamService();
            RegistStartProgram();
			startOndemandService();

			// When the startup flag is 1, the RDP session app is launched on a pool thread instead
			// of the UI thread.
			Boolean bRdpSessionStartup = (((Int32)MirelorRegistry.ReadMirelorReg("bRdpSessionStartup", 0)) == 1);
			if (bRdpSessionStartup)
			{
					Task.Run(() => StartRdpSession());		
			}
			this.IsEndInitProcess = true;
		}

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			Logger.Info("====== Exit UxRobotTray! =====");
		}

		private System.Globalization.CultureInfo LoadCultureInfo()
		{
			// Reads the saved culture name; an empty value, or a name .NET does not recognise,
			// falls back to the current culture.
			String resourceCultureInfo = (String)MirelorRegistry.ReadMirelorReg("ResourceCulture", "");
			System.Globalization.CultureInfo resourceCI = System.Globalization.CultureInfo.CurrentCulture;
			if (resourceCultureInfo.Length > 0)
			{
				try
				{
					resourceCI = new System.Globalization.CultureInfo(resourceCultureInfo);
				}
				catch (CultureNotFoundException)
				{
					resourceCI = System.Globalization.CultureInfo.CurrentCulture;
				}
			}

			// Sets the culture that resource strings are read in, and returns it for
			// ConfigureForm.
			Properties.Resources.Culture = resourceCI;
			return resourceCI;
		}

		// Query Service 및 Configure GUI Timer 시작
		private void StartTimer()
		{
			// Requires InitTimer to have run first, because the timer fields are null otherwise.
			this.tmServiceStatusMonitor.Start();
			this.tmUpdateChecker.Start();
			this.tmRefresh.Start();
		}

		private void UpdateServiceStatus(int runState)
		{
			// Decodes the poll result: 0x1100 means the manager and the RDP app are running, and
			// 0x0100 means only the manager is running.
			bManagerService = ((runState & K_ServiceStatus_ManagerService) == K_ServiceStatus_ManagerService);
			bWatcherService = ((runState & K_ServiceStatus_WatcherService) == K_ServiceStatus_WatcherService);
			bRdpSessionApp = ((runState & K_ServiceStatus_RdpSessionApp) == K_ServiceStatus_RdpSessionApp);

			// The overall running state is the manager alone, and Start and Stop are enabled as
			// opposites of it.
			bool serviceStatus = bManagerService;
			if (this.menuItemServiceStop != null) this.menuItemServiceStop.Enabled = serviceStatus;

			if (this.menuItemServiceStart != null) this.menuItemServiceStart.Enabled = !serviceStatus;

			// Auto-start: when the device is registered, the manager is down, and nobody turned it
			// off through the menu or an unregister path, the manager is started again on each
			// one-second poll.
			if(!bOffManager && !bManagerService && bRegistPam)
			{
				serviceManager.ControlManagerService(K_ServiceControl.On);
			}

			if (bFirst)
			{
				// Inverting each state guarantees that every comparison below differs on the first
				// call, so each menu item gets its text, image and color once.
				bPrevManager = !bManagerService;
				bPrevWeb = !bWebService;
				bPrevWatcher = !bWatcherService;
				bPrevRdpSessionApp = !bRdpSessionApp;
				bFirst = false;
			}

			// A balloon appears only when the overall state changes; because bPrevServiceStatus
			// starts false, a manager running at startup shows the started message.
			if (bPrevServiceStatus != serviceStatus && trayIcon != null)
			{
				String notify = (serviceStatus ? Properties.Resources.String_ServiceStartNotifyText : Properties.Resources.String_ServiceStopNotifyText);
				this.trayIcon.ShowBalloonTip(50000, Properties.Resources.String_TrayTitle, notify, ToolTipIcon.Info);

				bPrevServiceStatus = serviceStatus;
			}

			if (bPrevManager != bManagerService && this.menuItemManagerService != null)
			{
				// The text becomes the resource label plus run or stop; running items are colored
				// green and stopped items pink.
				this.menuItemManagerService.Text = string.Format("{0} : {1}", Properties.Resources.String_Menu_ManagerService, (bManagerService ? Properties.Resources.String_State_Run : Properties.Resources.String_State_Stop));
				this.menuItemManagerService.Image = (bManagerService ? WebSiteMonitorTray.Properties.Resources.ServiceOff : WebSiteMonitorTray.Properties.Resources.ServiceOn);
				this.menuItemManagerService.BackColor = (bManagerService ? Color.LightGreen : Color.LightPink);
				bPrevManager = bManagerService;
			}

			if (bPrevWatcher != bWatcherService && this.menuItemWatcherService != null)
			{
				this.menuItemWatcherService.Text = string.Format("{0} : {1}", Properties.Resources.String_Menu_WatcherService, (bWatcherService ? Properties.Resources.String_State_Run : Properties.Resources.String_State_Stop));
				this.menuItemWatcherService.Image = (bWatcherService ? WebSiteMonitorTray.Properties.Resources.ServiceOff : WebSiteMonitorTray.Properties.Resources.ServiceOn);
				this.menuItemWatcherService.BackColor = (bWatcherService ? Color.LightGreen : Color.LightPink);
				bPrevWatcher = bWatcherService;
			}

			if (bPrevRdpSessionApp != bRdpSessionApp && this.menuItemRdpSessionApp != null)
			{
				this.menuItemRdpSessionApp.Text = string.Format("{0} : {1}", Properties.Resources.String_Menu_RdpSessionApp, (bRdpSessionApp ? Properties.Resources.String_State_Run : Properties.Resources.String_State_Stop));
				this.menuItemRdpSessionApp.Image = bRdpSessionApp ? WebSiteMonitorTray.Properties.Resources.ServiceOff : WebSiteMonitorTray.Properties.Resources.ServiceOn;
				this.menuItemRdpSessionApp.BackColor = bRdpSessionApp ? Color.LightGreen : Color.LightPink;
				bPrevRdpSessionApp = bRdpSessionApp;
			}
		}

		private void ChangeCultureMenuItem()
		{
			// Called after a language change; it resets every label to its resource text in the
			// new culture.
			this.trayIcon.Text = Properties.Resources.String_TrayTitle;

			this.subMenu_ServiceStatus.Text = Properties.Resources.String_Menu_ServiceStatus;
			this.menuItemServiceStart.Text = Properties.Resources.String_Menu_ServiceStart;
			this.menuItemServiceStop.Text = Properties.Resources.String_Menu_ServiceStop;
			this.menuItemManagerService.Text = Properties.Resources.String_Menu_ManagerService;
			this.menuItemWatcherService.Text = Properties.Resources.String_Menu_WatcherService;
			this.menuItemRdpSessionApp.Text = Properties.Resources.String_Menu_RdpSessionApp;
			this.menuItemConfigure.Text = Properties.Resources.String_Menu_Configure;
			this.menuItemRegist.Text = Properties.Resources.String_Menu_RegistDevice;
			this.menuItemHelp.Text = Properties.Resources.String_Menu_Help;
			this.menuItemUpdate.Text = Properties.Resources.String_Menu_Update;
			this.menuItemInfo.Text = Properties.Resources.String_Menu_Info;
			this.menuItemSendLogs.Text = Properties.Resources.String_Menu_SendLogs;
			this.menuItemRequestSupport.Text = Properties.Resources.String_Menu_RequestSupport;
			this.menuItemExit.Text = Properties.Resources.String_Menu_Exit;

			this.subMenu_Language.Text = Properties.Resources.String_Menu_Language;
			this.menuItemLanguageEnglish.Text = Properties.Resources.String_Menu_Language_eng;
			this.menuItemLanguageKorean.Text = Properties.Resources.String_Menu_Language_kr;
			this.menuItemLanguageJapan.Text = Properties.Resources.String_Menu_Language_jp;
			this.menuItemLanguageChinese.Text = Properties.Resources.String_Menu_Language_cn;
		}

		private void InitMenuItem()
		{
			// Start and Stop act on all services, while the per-service items toggle one service
			// each according to their current text.
			this.menuItemServiceStart = new ToolStripMenuItem(Properties.Resources.String_Menu_ServiceStart, WebSiteMonitorTray.Properties.Resources.ServiceOn, new System.EventHandler(this.OnServiceAllStart));
			this.menuItemServiceStop = new ToolStripMenuItem(Properties.Resources.String_Menu_ServiceStop, WebSiteMonitorTray.Properties.Resources.ServiceOff, new System.EventHandler(this.OnServiceAllStop));

			this.menuItemManagerService = new ToolStripMenuItem(Properties.Resources.String_Menu_ManagerService, WebSiteMonitorTray.Properties.Resources.ServiceOff, new System.EventHandler(this.OnServiceControl));
			this.menuItemWatcherService = new ToolStripMenuItem(Properties.Resources.String_Menu_WatcherService, WebSiteMonitorTray.Properties.Resources.ServiceOff, new System.EventHandler(this.OnServiceControl));
			this.menuItemRdpSessionApp = new ToolStripMenuItem(Properties.Resources.String_Menu_RdpSessionApp, WebSiteMonitorTray.Properties.Resources.ServiceOff, new System.EventHandler(this.OnRdpSessionControl));

			// Blank 40×40 bitmaps serve as the images for items that have no icon.
			this.menuItemConfigure = new ToolStripMenuItem(Properties.Resources.String_Menu_Configure, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnConfigure));
			this.menuItemRegist = new ToolStripMenuItem(Properties.Resources.String_Menu_RegistDevice, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnRegist));
			this.menuItemUpdate = new ToolStripMenuItem(Properties.Resources.String_Menu_Update, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnUpdate));
			this.menuItemHelp = new ToolStripMenuItem(Properties.Resources.String_Menu_Help, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnHelp));
			this.menuItemInfo = new ToolStripMenuItem(Properties.Resources.String_Menu_Info, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnInfo));
			this.menuItemSendLogs = new ToolStripMenuItem(Properties.Resources.String_Menu_SendLogs, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnSendLogs));
			this.menuItemRequestSupport = new ToolStripMenuItem(Properties.Resources.String_Menu_RequestSupport, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnRequestSupport));
			this.menuItemExit = new ToolStripMenuItem(Properties.Resources.String_Menu_Exit, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnExit));

			// The initial icon depends on whether Start is enabled, which it is by default;
			// menuItemServiceStart_EnabledChanged keeps the icon in sync afterwards.
			this.subMenu_ServiceStatus = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.String_Menu_ServiceStatus, 
				 (this.menuItemServiceStart.Enabled ? WebSiteMonitorTray.Properties.Resources.StatusStop : WebSiteMonitorTray.Properties.Resources.StatusRun));
			this.subMenu_ServiceStatus.DropDownItems.Add(this.menuItemServiceStart);
			this.subMenu_ServiceStatus.DropDownItems.Add(this.menuItemServiceStop);
			this.subMenu_ServiceStatus.DropDownItems.Add("-");

			this.subMenu_ServiceStatus.DropDownItems.Add(this.menuItemManagerService);
			subMenu_ServiceStatus.DropDownItems.Add(this.menuItemRdpSessionApp);

			// The top item shows the registered account name, or is blank before registration.
			String registeredAccount = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
			this.menuItemAccountStatus = new ToolStripMenuItem(registeredAccount);

			// Subscribed before the first poll, so the status icon follows UpdateServiceStatus as
			// it toggles Start.
			this.menuItemServiceStart.EnabledChanged += new System.EventHandler(this.menuItemServiceStart_EnabledChanged);

			this.contextMenuStrip.Items.Add(this.menuItemAccountStatus);
			this.contextMenuStrip.Items.Add(this.subMenu_ServiceStatus);
			this.contextMenuStrip.Items.Add("-");
			this.contextMenuStrip.Items.Add(this.menuItemConfigure);
			this.contextMenuStrip.Items.Add(this.menuItemRegist);
			this.contextMenuStrip.Items.Add(this.menuItemHelp);
			this.contextMenuStrip.Items.Add(this.InitMenuItemLanguage());

			this.contextMenuStrip.Items.Add("-");
			this.contextMenuStrip.Items.Add(this.menuItemUpdate);
			this.contextMenuStrip.Items.Add(this.menuItemInfo);

			this.contextMenuStrip.Items.Add("-");
			this.contextMenuStrip.Items.Add(this.menuItemSendLogs);

			// The support-request item is added only for the hosted setup chosen in the
			// constructor.
			if (!this.bOnPremise) 
			{
				contextMenuStrip.Items.Add(menuItemRequestSupport);
			}

			this.contextMenuStrip.Items.Add("-");
			this.contextMenuStrip.Items.Add(this.menuItemExit);

			this.contextMenuStrip.Renderer = new MirelorRenderer();

			this.trayIcon = new NotifyIcon();
			this.trayIcon.Text = Properties.Resources.String_TrayTitle;
			this.trayIcon.Icon = new Icon(WebSiteMonitorTray.Properties.Resources.MIRELOR_PAM_Service_64, 40, 40);
			this.trayIcon.ContextMenuStrip = contextMenuStrip;
			this.trayIcon.Visible = true;

			// The first poll runs synchronously during Load, after trayIcon exists, so menu states
			// are correct before any timer starts.
			CheckServiceStatus();
		}

		private void SetEnableContextMenuItem(bool bEnable)
		{
			// The account, language, help, update and exit items stay usable in either state.
			this.menuItemConfigure.Enabled = bEnable;
			this.subMenu_ServiceStatus.Enabled = bEnable;
		}

		private ToolStripMenuItem InitMenuItemLanguage()
		{
			this.subMenu_Language = new ToolStripMenuItem(Properties.Resources.String_Menu_Language, new System.Drawing.Bitmap(40, 40));

			this.menuItemLanguageEnglish = new ToolStripMenuItem(Properties.Resources.String_Menu_Language_eng, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnLanguage));
			this.menuItemLanguageKorean = new ToolStripMenuItem(Properties.Resources.String_Menu_Language_kr, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnLanguage));
			this.menuItemLanguageJapan = new ToolStripMenuItem(Properties.Resources.String_Menu_Language_jp, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnLanguage));
			this.menuItemLanguageChinese = new ToolStripMenuItem(Properties.Resources.String_Menu_Language_cn, new System.Drawing.Bitmap(40, 40), new System.EventHandler(this.OnLanguage));

			this.subMenu_Language.DropDownItems.Add(this.menuItemLanguageEnglish);
			this.subMenu_Language.DropDownItems.Add(this.menuItemLanguageKorean);
			this.subMenu_Language.DropDownItems.Add(this.menuItemLanguageJapan);
			this.subMenu_Language.DropDownItems.Add(this.menuItemLanguageChinese);

			// All entries start unchecked with blank images; the entry matching the current
			// resource culture is then checked.
			this.menuItemLanguageEnglish.Checked = false;
			this.menuItemLanguageKorean.Checked = false;
			this.menuItemLanguageJapan.Checked = false;
			this.menuItemLanguageChinese.Checked = false;

			this.menuItemLanguageKorean.Image = new System.Drawing.Bitmap(40, 40);
			this.menuItemLanguageJapan.Image = new System.Drawing.Bitmap(40, 40);
			this.menuItemLanguageEnglish.Image = new System.Drawing.Bitmap(40, 40);
			this.menuItemLanguageChinese.Image = new System.Drawing.Bitmap(40, 40);

			// Relies on LoadCultureInfo having set Resources.Culture; any culture other than
			// ko-KR, ja-JP or zh-CN checks English.
			System.Globalization.CultureInfo resourceCultureInfo = Properties.Resources.Culture;
			if (resourceCultureInfo.Name.Equals("ko-KR"))
			{
				this.menuItemLanguageKorean.Checked = true;
				this.menuItemLanguageKorean.Image = Properties.Resources.IMAGE_CHECKED;
			} 
			else if (resourceCultureInfo.Name.Equals("ja-JP"))
			{
				this.menuItemLanguageJapan.Checked = true;
				this.menuItemLanguageJapan.Image = Properties.Resources.IMAGE_CHECKED;
			} 
			else if (resourceCultureInfo.Name.Equals("zh-CN"))
			{
				this.menuItemLanguageChinese.Checked = true;
				this.menuItemLanguageChinese.Image = Properties.Resources.IMAGE_CHECKED;
			} 
			else 
			{
				this.menuItemLanguageEnglish.Checked = true;
				this.menuItemLanguageEnglish.Image = Properties.Resources.IMAGE_CHECKED;
			}

			return subMenu_Language;
		}

		private void menuItemAutoUpdate_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itemAutoUpdate = (ToolStripMenuItem)sender;
			// Toggles between checked and unchecked; an indeterminate state counts as checked and
			// becomes unchecked.
			itemAutoUpdate.CheckState = ((itemAutoUpdate.CheckState != CheckState.Unchecked) ? CheckState.Unchecked : CheckState.Checked) ;
		}

		private void menuItemServiceStart_EnabledChanged(object sender, EventArgs e)
		{
			// Start being enabled means the manager is stopped, so the stop icon is shown.
			this.subMenu_ServiceStatus.Image = (this.menuItemServiceStart.Enabled ? WebSiteMonitorTray.Properties.Resources.StatusStop : WebSiteMonitorTray.Properties.Resources.StatusRun);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			// Keeps the form hidden so that only the tray icon is visible.
			this.Visible = false;

			base.OnLoad(e);
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				// Disposing the tray icon removes it from the notification area.
				trayIcon.Dispose();
			}

			base.Dispose(isDisposing);
		}

		#region MenuItem Event

		private void OnExit(object sender, EventArgs e)
		{
			// Stops the manager and signals the RDP app before the message loop ends.
			StopAllService();
            StopRdpSession();
            Application.Exit();
		}

		//Menu -> Help (명령어 도움말 화면)
		private void OnHelp(object sender, EventArgs e)
		{
			// Show blocks this handler but the tray keeps pumping messages, so without the flag a
			// second click would open another box.
			if (bOpenHelpMessage) {
				return;
			}

			bOpenHelpMessage = true;
			MessageBox.Show(Properties.Resources.String_Menu_Help_Message);
			bOpenHelpMessage = false;
		}

		private void OnInfo(object sender, EventArgs e)
		{
			// Forms are matched by Name, so a popup is reused only if its Name is InfoPopup.
			Form openWindow = GetForm("InfoPopup");
			if(openWindow == null)
			{
				InfoPopup infoPop = new InfoPopup("Version : " + GetAgentVersion());
				infoPop.ShowDialog();
			} else
			{
				openWindow.Activate();
			}
		}

		private void OnSendLogs(object sender, EventArgs e)
		{
			string[] logsFiles = null;

			string rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string processName = "MirelorRPAUxRobotAgent.V3";
			// Only the agent's log folder under the roaming application data folder is offered.
			string agentLogPath = string.Format(@"{0}\MIRELOR Pam\{1}\Logs\", rootFolder, processName);

			if (!Directory.Exists(agentLogPath)) 
			{
				return;			
			}

			if (Directory.GetFiles(agentLogPath) == null) 
			{
				return;			
			}

			logsFiles = Directory.GetFiles(agentLogPath);

			if (logsFiles == null || logsFiles.Length == 0) 
			{
				return;			
			}

			// Groups the files by date for the calendar form.
			Dictionary<DateTime, List<string>> logFilesByDate = new Dictionary<DateTime, List<string>>();

			foreach(string path in logsFiles) 
			{
				// Plain .log files are keyed by their full creation time, time of day included, so
				// two files created at different moments get separate entries; if the time cannot
				// be read, today's date is used.
				if (Path.GetExtension(path) == ".log")
				{
					FileInfo fInfo = new FileInfo(path);
					DateTime creationTime;

					try
					{
						creationTime = fInfo.CreationTime;
					} catch(Exception ce)
					{
						creationTime = DateTime.Today;
						Logger.Info("SendLogs Exception : {0}", ce.ToString());
					}

					if (logFilesByDate.ContainsKey(creationTime))
					{
						logFilesByDate[creationTime].Add(path);
					}
					else
					{
						logFilesByDate.Add(creationTime, new List<String>() { path });
					}

					continue;
				}

				// Rotated files carry their date in the extension, which must be 11 characters
				// long including the dot. Positions 1–4, 5–6 and 7–8 are read as year, month and
				// day, the last two characters are ignored, and a parse failure drops the file.
				string extention = Path.GetExtension(path);
				String ext;
				DateTime extDate;
				ext = extention;

				if (ext.Length == 11 && DateTime.TryParse(string.Format("{0}/{1}/{2}", ext.Substring(1, 4), ext.Substring(5, 2), ext.Substring(7, 2)), out extDate))
				{
					if (logFilesByDate.ContainsKey(extDate)) 
					{
						logFilesByDate[extDate].Add(path);
					} 
					else 
					{
						logFilesByDate.Add(extDate, new List<string>() { path });
					}
				}
			}

			String pamId = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "NotRegistPam");
			String loginAccount = pamId != null ? pamId : null;

			// An open calendar form is brought forward instead of opening another one.
			Form openWindow = GetForm("ErrorReportCalendarForm");
			if(openWindow == null)
			{
				ErrorReportCalendarForm ercf = new ErrorReportCalendarForm(GetErrorReportUrl(), loginAccount, "PamLogs", logFilesByDate);
				// Send failures inside the form are only logged through this callback.
				ercf.catchExceptionSendLogCallback += Ercf_catchExceptionSendLogCallback;
				ercf.ShowDialog();
			} else
			{
				openWindow.Activate();
			}
		}

		private List<string> GetLogPath()
		{
			List<String> paths = new List<String>();
			// A LogFolderPath in the registry replaces the default root, but only when that
			// directory exists.
			String folderPath = (String)MirelorRegistry.ReadMirelorReg("LogFolderPath", "");

			string rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string mirelorRootFolder = string.Format(@"{0}\MIRELOR Pam\", rootFolder);

			if(!string.IsNullOrWhiteSpace(folderPath))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
				if (dirInfo.Exists)
				{
					mirelorRootFolder = dirInfo.FullName + @"\";
				}
			}

			// Collects the tray, agent and manager log folders, a single log file in the user
			// profile, and a scenario log folder; none of these paths is checked for existence
			// here.
			string trayLog = mirelorRootFolder + string.Format(@"{0}\Logs", "JalriRen");
			paths.Add(trayLog);
			string agentLog = mirelorRootFolder + string.Format(@"{0}\Logs", "MirelorRPAUxRobotAgent.V3");
			paths.Add(agentLog);
			string managerLog = mirelorRootFolder + string.Format(@"{0}\Logs", "WebSiteMonitorManager");
			paths.Add(managerLog);

			var userProfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
			var mirelorRpaLog = string.Format(@"{0}\.mirelor-rpa.log", userProfile);
			paths.Add(mirelorRpaLog);

			var mirelorScenarioLogPath = string.Format(@"{0}\BeldeTix\Logs", rootFolder);
			paths.Add(mirelorScenarioLogPath);

			return paths;
		}

		private void OnRequestSupport(object sender, EventArgs e)
		{
			Form openWindow = GetForm("SupportRequest");
			if(openWindow == null)
			{
				string pamAccount = "";
				// The account is passed only when the device is registered and the account item
				// shows a name; otherwise an empty string is passed.
				if (bRegistPam && this.menuItemAccountStatus != null && !string.IsNullOrWhiteSpace(this.menuItemAccountStatus.Text))
				{
					pamAccount = this.menuItemAccountStatus.Text;
				}
				SupportRequest SupportRequest = new SupportRequest(GetLogPath(), pamAccount);
				SupportRequest.ShowDialog();
			} else
			{
				openWindow.Activate();
			}
		}

		private void Ercf_catchExceptionSendLogCallback(Exception ex)
		{
			Logger.Info("Send Logs Error Fire : {0}", ex.ToString());
		}

		private String GetAgentVersion()
		{
			String lastVersion = "";

			try	
			{
				// The version comes from the VERSION resource, trimmed of surrounding whitespace;
				// the fallback runs only if reading it throws.
				lastVersion = WebSiteMonitorTray.Properties.Resources.VERSION.Trim();
			}
			catch
			{
				String fileName = "net.jalbevio.probev3.version.dll";
				if (File.Exists(UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + @"\Win\" + fileName))
				{
					System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + @"\" + fileName);
					lastVersion = asm.GetName().Version.ToString();
				}
			}
			// Returns an empty string when neither source yields a version.
			return lastVersion;
		}

		private bool CheckAutoUpdate(out bundle_info bundle)
		{
			Boolean isSecure = UserEnvironment.CENTER_SERVER_INFO.StartsWith("https://");
			String centerServerUrl = UserEnvironment.CENTER_SERVER_INFO.Split(',')[0];

			if (!this.qmsClientList.ContainsKey(centerServerUrl)) {
				QMSService qmsClient = new Mirelor.QMSService(centerServerUrl, isSecure);
				qmsClient.Timeout = 30000;

				this.qmsClientList.Add(centerServerUrl, qmsClient);
			}

			if (isSecure) WebServiceClientUtils.SetEnabledSSLValidationFail();

			QMSService qmsService = this.qmsClientList[centerServerUrl];

			// Any exception leaves bundle null, which makes the method return false.
			bundle = null;
			try
			{
				bundle = qmsService.getUpdateBundleInfoDetail(PamKeyManager.GetPamKey, this.bundleName, AppVersion);
			}
			catch (WebException we)
			{
				String msg = Properties.Resources.String_Notify_UpdateCheckFailed + string.Format("({0})", Properties.Resources.String_Regist_ServerConnect_failed);
				Logger.Info("AutoUpdate Check Failed : {0}", we.ToString());
			}
			catch (Exception e) 
			{
				Logger.Info("AutoUpdate Check Failed : {0}", e.ToString());
			}

			// True only when the server returned a bundle with a non-blank update URL.
			return !(bundle == null || string.IsNullOrWhiteSpace(bundle.update_url));
		}

		private void OnLanguage(object sender, EventArgs e)
		{
			ToolStripMenuItem itemGroup = sender as ToolStripMenuItem;
			int n = 0;
			if (itemGroup != null)
			{
				// Clears the check and image on every sibling in the language submenu before
				// checking the clicked item.
				ToolStripMenuItem itemS = itemGroup.OwnerItem as ToolStripMenuItem;
				for (int i = 0; i < itemS.DropDownItems.Count; i++)
				{
					ToolStripMenuItem item1 = itemS.DropDownItems[i] as ToolStripMenuItem;
					item1.Checked = false;
					item1.Image = new System.Drawing.Bitmap(40, 40);
				}
				itemGroup.Checked = true;

				String resourceCultureInfo = "";
				this.menuItemLanguageKorean.Image = new System.Drawing.Bitmap(40, 40);
				this.menuItemLanguageJapan.Image = new System.Drawing.Bitmap(40, 40);
				this.menuItemLanguageEnglish.Image = new System.Drawing.Bitmap(40, 40);
				this.menuItemLanguageChinese.Image = new System.Drawing.Bitmap(40, 40);

				// The culture is chosen from the clicked item's own text; text containing none of
				// korean, japanese or chinese maps to en-US.
				if (itemGroup.Text.ToLower().Contains("korean"))
				{
					resourceCultureInfo = "ko-KR";
					itemGroup.Image = Properties.Resources.IMAGE_CHECKED;
				} 
				else if (itemGroup.Text.ToLower().Contains("japanese")) 
				{
					resourceCultureInfo = "ja-JP";
					itemGroup.Image = Properties.Resources.IMAGE_CHECKED;
				} 
				else if (itemGroup.Text.ToLower().Contains("chinese")) 
				{
					resourceCultureInfo = "zh-CN";
					itemGroup.Image = Properties.Resources.IMAGE_CHECKED;
				} else 
				{
					resourceCultureInfo = "en-US";
					itemGroup.Image = Properties.Resources.IMAGE_CHECKED;
				}
				// The culture is applied now and saved so that LoadCultureInfo restores it at the
				// next start; ChangeCultureMenuItem then relabels the menu.
				Properties.Resources.Culture = new System.Globalization.CultureInfo(resourceCultureInfo);
				MirelorRegistry.WriteMirelorReg("ResourceCulture", resourceCultureInfo, RegistryValueKind.String);
				ChangeCultureMenuItem();
			}
			Logger.Info("index : {0}", n);
		}

		private void OnConfigure(object sender, EventArgs e)
		{
			// An open settings form, or its password form, is restored, moved beside the tray
			// window and activated instead of opening another one.
			foreach (Form f in System.Windows.Forms.Application.OpenForms) // Application.OpenForms is IEnumerable
			{
				if (f.Name.Equals("ConfigureForm"))
				{
					if (f.WindowState == FormWindowState.Minimized)
					{
						f.WindowState = System.Windows.Forms.FormWindowState.Normal;
						f.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
					}
					f.Activate();
					return;
				}
				else if (f.Name.Equals("ConfigurePasswordForm"))
				{
					if (f.WindowState == FormWindowState.Minimized)
					{
						f.WindowState = System.Windows.Forms.FormWindowState.Normal;
						f.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
					}
					f.Activate();
					return;
				}
			}

			Boolean settingPassword = false;
			// When a settings password is stored, it is asked for first; closing that form with
			// its exit button aborts.
			String mirelorRegSetPassword = (String)MirelorRegistry.ReadMirelorReg("SettingPassword", "");
			if (!String.IsNullOrWhiteSpace(mirelorRegSetPassword))
			{
				ConfigurePasswordForm cpf = new ConfigurePasswordForm(true);
				cpf.StartPosition = FormStartPosition.CenterScreen;
				cpf.ShowDialog();

				// A failed authentication still opens the settings, with settingPassword set to
				// true and passed to the form.
				settingPassword = !cpf.bSuccessAuth;
				if (cpf.bExitCloseBtn)
					return;
			}

			bundle_info bundle = null;
			String url = "", version = "", text = "";

			url = (bundle == null ? "" : bundle.update_url);
			version = (bundle == null ? "" : bundle.update_version);
			text = Properties.Resources.String_ConfigureFrom_Title;
			// The static culture must be set before the form is constructed.
			CultureInfo newCI = LoadCultureInfo();

			ConfigureForm.ci = newCI;
			Form fUpdate = new ConfigureForm("", url, version, settingPassword);
			fUpdate.StartPosition = FormStartPosition.CenterScreen;
			fUpdate.Text = text;
			fUpdate.Show();
		}

		private void OnServiceAllStop(object sender, EventArgs e)
		{
			StopAllService();
        }

		private void StopAllService()
		{
			serviceManager.ControlManagerService(K_ServiceControl.Off);
			// Marks the manager as off so the one-second poll does not start it again.
			this.bOffManager = true;
		}

		private void StopUnUseProcess()
		{
			// Kills leftover browser-driver processes by name; this is called only before exiting
			// for an update.
			ProcessManager.KillProcessByName("ChromeDriver");
			ProcessManager.KillProcessByName("IEDriverServer");
			ProcessManager.KillProcessByName("msedgedriver");
		}

		private void OnServiceAllStart(object sender, EventArgs e)
		{
			// Service setup and timers are checked first; the off flag is then cleared before
			// starting, so the poll keeps the manager running.
			InitPamService();

			this.bOffManager = false;
			serviceManager.ControlManagerService(K_ServiceControl.On);

			InitializePpm();
		}

		private void OnServiceControl(object sender, EventArgs e)
		{
			InitPamService();

			// The package step runs only when the manager is not running.
			if (!bManagerService)
            {
                InitializePpm();
            }

			ToolStripMenuItem item = sender as ToolStripMenuItem;
			if (item == null)
				return;

			// Chooses the action from the item's displayed text, so it depends on the label
			// containing Manager or Watcher.
			string ctrl = item.Text;
			if (ctrl.Contains("Manager"))
			{
				// Stopping a running manager sets the off flag, and starting a stopped one clears
				// it.
				this.bOffManager = bManagerService;
				serviceManager.ControlManagerService( bManagerService ? K_ServiceControl.Off : K_ServiceControl.On);
			}
			else if (ctrl.Contains("Watcher"))
			{
				// 20,000 is passed as the control timeout.
				serviceManager.ControlService(Properties.Resources.String_ServiceName_Watcher, (bWatcherService ? K_ServiceControl.Off : K_ServiceControl.On), 20000);
			}
		}

		private void OnRdpSessionControl(object sender, EventArgs e)
		{
			// Toggles according to the last polled state of the RDP app.
			if (this.bRdpSessionApp)
			{
				StopRdpSession();
			} else
			{
				StartRdpSession();
			}
		}

		private void StopRdpSession()
		{
			string elocalFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// A stop is requested by writing an empty file at this path, not by ending the
			// process; failures are logged.
			string eexitFilePath = string.Format(@"{0}\ARGOS Pam\rdpSessionExit", elocalFolderPath);
			try
			{
				File.WriteAllText(eexitFilePath, "");
				Logger.Info("Stop RdpSession");
			}
			catch (Exception ex)
			{
				Logger.Info("OnRdpSessionControl Stop Execption : {0}", ex.Message);
			}
		}

		private void StartRdpSession()
		{
			ProcessStartInfo pInfo = new ProcessStartInfo(Properties.Resources.String_ProcessName_RdpSessionApp + ".exe");
			pInfo.WorkingDirectory = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + @"Win\";
			// runas requests elevation; declining the prompt throws a Win32Exception, which is
			// logged.
			pInfo.Verb = "runas";
			pInfo.CreateNoWindow = true;
			pInfo.WindowStyle = ProcessWindowStyle.Hidden;

			try
			{
                // The Process object is disposed at once, while the started process keeps running.
                using (Process p = Process.Start(pInfo))
                {
                    Logger.Info("Start RdpSession");
                }
            }
            catch (Win32Exception w32Exc)
            {
                Logger.Info("StartRdpSession Exception!! : {0} // {1}", w32Exc.NativeErrorCode, w32Exc.Message);
            }
            catch (Exception e)
            {
                Logger.Info("StartRdpSession Exception!! : {0}", e.ToString());
            }
        }
        #endregion

        #region Functions
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigureTray
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "ConfigureTray";
            this.ResumeLayout(false);

        }

        private void OnRegist(object sender, EventArgs e)
		{
			// An open registration form is restored and activated instead of creating a second
			// one.
			foreach (Form f in System.Windows.Forms.Application.OpenForms) // Application.OpenForms is IEnumerable
			{
				if (f.Name.Equals("RegistDeviceForm"))
				{
					if (f.WindowState == FormWindowState.Minimized)
					{
						f.WindowState = System.Windows.Forms.FormWindowState.Normal;
						f.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
					}
					f.Activate();
					return;
				}
			}

			if (GlobalVariables.bOfflineMode) 
			{
				MessageBox.Show("Currently in offline mode. This menu is not available.");
				return;
			}

			// A stored settings password must be entered first; a failed entry returns without
			// opening the form.
			String settingPassword = (String)MirelorRegistry.ReadMirelorReg("SettingPassword", "");
			if (!String.IsNullOrWhiteSpace(settingPassword))
			{
				ConfigurePasswordForm csf = new ConfigurePasswordForm(false);
                csf.StartPosition = FormStartPosition.CenterScreen;
                csf.ShowDialog();
                if (!csf.bSuccessAuth)
					return;
			}

			RegistDeviceForm rdf = new RegistDeviceForm(Properties.Resources.String_Menu_RegistDevice);
			rdf.StartPosition = FormStartPosition.CenterScreen;
			rdf.Show();
			// The registration state is re-read from the registry when the form closes.
			rdf.FormClosed += new System.Windows.Forms.FormClosedEventHandler(form_FormClosed);
		}

		private void form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Reads the flag that the registration form wrote; if registered, the menus are
			// enabled and the registered startup path runs, otherwise the menus are disabled.
			Boolean bRegisted = (((Int32)MirelorRegistry.ReadMirelorReg("bRegistDevice", 0)) == 1);
			this.bRegistPam = bRegisted;

			if (bRegisted)
			{
				SetEnableContextMenuItem(true);

				this.menuItemRegist.Checked = true;
				this.menuItemRegist.Image = Properties.Resources.IMAGE_CHECKED;

				String id = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
				this.menuItemAccountStatus.Text = id;

				// InitProcess does nothing if it has already run for this registration.
				InitProcess();
				CreateScheduleInfo();

				// A null sender, as on the command-line path, is treated as a key change, which
				// restarts the manager, the reporting host and the socket client.
				if (sender == null || ((RegistDeviceForm)sender).IsChagedKey)
				{
					InitialzeProcessByChangeKey();
				}

                //BHO configured
                CheckBhoAvailableStatus();
			}
			else
			{
				SetEnableContextMenuItem(false);
			}
			
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			UpdateCheck uCheck = new UpdateCheck();

			try
			{
				// On OK, the updater is launched, the manager stopped and the driver processes
				// killed, and the process then exits at once with code 0.
				if (uCheck.UxRobotUpdateCheck() == true)
				{
					if (MessageBox.Show(Properties.Resources.String_Update_Available, "Update", MessageBoxButtons.OKCancel) == DialogResult.OK)
					{
						uCheck.UpdateStart();
						StopAllService();
						StopUnUseProcess();
						Environment.Exit(0);
					}
				}
				else
				{
                    // With no update available, a notice is shown that closes itself after 3 ×
                    // 1000 = 3000 ms.
                    TimeoutMessageBox("Update", Properties.Resources.String_Update_None, 3 * 1000);
                }
            }
			catch (Exception exc)
			{
				Logger.Info("Update Check Failed : {0}", exc.ToString());
			}
		}

		public static void TimeoutMessageBox(string title, string msg, int timeoutMs)
        {
            // Shows the box on its own thread, waits up to timeoutMs, then looks up a dialog-class
            // window (#32770) with the given title and sends it WM_CLOSE; the caller is blocked
            // for the wait.
            Thread t = new Thread
            (
                () =>
                {
                    MessageBox.Show(msg, title);
                }
            );
            t.Start();
            // Join returns early if the user closes the box first.
            t.Join(timeoutMs);            
            IntPtr msgBoxWindow = WinApi.FindWindow("#32770", title);
            WinApi.SendMessage(msgBoxWindow, WM_CLOSE, (System.IntPtr)VK_RETURN, IntPtr.Zero);        
        }

        //For check availability to use BHO of chrome, ie.
        #region BHO configured
        public bool CheckBhoAvailableStatus()
        {
            // Only the iemode browser type needs the add-on check; any other type returns true at
            // once.
            String browserType = (String)MirelorRegistry.ReadMirelorReg("BrowserType", "chrome");
            if (!browserType.ToLower().Equals("iemode"))
            {
                return true;
            }

            Int32 readBhoAvailable = (Int32)MirelorRegistry.ReadMirelorReg("bBhoAvailable", 0);
            // When bBhoAvailable is not 1, the probe add-on is enabled, the editor add-on disabled
            // and the browser launched, and the user is walked through enabling the add-on. The
            // probe add-on is then switched off again and false is returned.
            if (readBhoAvailable != 1)
            {
                net.beltero.selenium.TransactionCommand.TranCommandManager tranCommandManager = new net.beltero.selenium.TransactionCommand.TranCommandManager(false);

                net.beltero.bsl.utils.MirelorRegistry.EnableMirelorEditorBHO(false);
                net.beltero.bsl.utils.MirelorRegistry.EnableMirelorProbeBHO(true);

                tranCommandManager.TranBrowserRun(browserType, null);

                // A maximized, topmost owner form keeps the instructions above the browser.
                MessageBox.Show(new Form() { WindowState = FormWindowState.Maximized, TopMost = true },
                    "Internet Explorer add-on must be enabled.\rStep 1. Turn on add-ons.\r" +
                    "Step 2. Close Internet Explorer.\r" +
                    "Step 3. Run Internet Explorer. Then Close Internet Explorer again." +
                    "\rStep 4. Press the OK button to complete the setting."
                    , "PAM setup is not completed. - MIRELOR PAM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                net.beltero.bsl.utils.MirelorRegistry.EnableMirelorProbeBHO(false);
                return false;
            }

            return true;
        }
        #endregion

        private String GetServerFilePath()
		{
			// ExpandEnvironmentVariables leaves unknown variables as written, so an unresolved
			// string, or a directory that does not exist, falls back to the user profile folder.
			String userProfile = System.Environment.ExpandEnvironmentVariables("%HOMEDRIVE%%HOMEPATH%");
			if (userProfile.Contains("%HOMEDRIVE%%HOMEPATH%") || !Directory.Exists(userProfile))
			{
				userProfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
			}

			String fullPath = userProfile + @"\.mirelor-rpa-config.yaml";
			Logger.Info("GetServerFilePath Check : {0}", fullPath);
			return fullPath;
		}

		private void InitPamService()
		{
			CreateScheduleInfo();
			// After the first successful pass, later calls stop here.
			if (this.IsAvailableService) return;

			this.IsAvailableService = CheckPamService();
			// When CheckPamService reports false, setup runs through an elevated helper; if the
			// helper fails, the method returns before any timer exists.
			if (!this.IsAvailableService)
			{
				MessageBox.Show("MIRELOR PAM Service setup is required.\nProceed when the User Account Control dialog box is displayed");
				if (!StartInitPam())
				{
					MessageBox.Show("The service cannot be used because the service is not set.");
					return;
				}
			}

            // Unregistered devices stop here, without a manager start, timers or the status
            // monitor.
            if (!this.bRegistPam)
                return;

            string serviceName = (string)net.jalbevio.common.CommonResources.GetCommonResources.GetResources("Term_ServiceName_Manager");
            ServiceManager pamServiceManager = new ServiceManager();
            // Starts the manager if it is stopped, then builds and starts the three timers.
            if (pamServiceManager.IsStopManagerService()) {
                pamServiceManager.ControlManagerService(K_ServiceControl.On);
            }

            this.InitTimer();
			this.StartTimer();
			this.IsAvailableService = true;

            #region PAM Status Reporting
            PamStatusReporting.PamStautsReporting.StartTrayStatusMonitor();
            #endregion
        }

		private void CreateScheduleInfo()
		{
		}

		private Boolean CheckPamService()
		{
			List<string> pamProcessNames = new List<String>();
			ServiceManager serviceManager = new ServiceManager();

			pamProcessNames.Add("MirelorRPAUxRobotManagerService");
			pamProcessNames.Add("MirelorRPAUxRobotWatcherService");
			pamProcessNames.Add("MIRELOR RPA PAM+ Manager");
			pamProcessNames.Add("MIRELOR RPA+ PAM Watcher");

			string serviceName = (string)net.jalbevio.common.CommonResources.GetCommonResources.GetResources("Term_ServiceName_Manager");
			pamProcessNames.Add(serviceName);

			foreach(string processName in pamProcessNames)
			{
				if (serviceManager.ExistService(processName))
				{
					return false;
				}
			}
			return true;
		}

		private bool StartInitPam()
		{
			Boolean isExistService = false;
			// Runs the setup helper elevated from the Win folder and waits for it; only exit code
			// 1 counts as success, and any launch error returns false.
			ProcessStartInfo pInfo = new ProcessStartInfo("InitializePAM.exe");
			pInfo.WorkingDirectory = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + @"Win\";
			pInfo.Verb = "runas";
			pInfo.CreateNoWindow = true;
			pInfo.WindowStyle = ProcessWindowStyle.Hidden;

			Int32 exitCode = 0;
			try
			{
				using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(pInfo))
				{
					// WaitForExit blocks the calling UI thread until the helper finishes.
					p.WaitForExit();
					exitCode = p.ExitCode;
				}
				isExistService = (exitCode == 1 ? true : false);
				Logger.Info("StartInitPam : {0} / {1}", isExistService, exitCode);
			}
			catch (Win32Exception w32Exc)
			{
				Logger.Info("StartInitPam Exception!! : {0} // {1}", w32Exc.NativeErrorCode, w32Exc.Message);
			}
			catch (Exception e)
			{
				Logger.Info("StartInitPam Exception!! : {0}", e.ToString());
			}

			return isExistService;
		}

		private void RegistStartProgram()
		{
			try
			{
				Microsoft.Win32.RegistryKey regKey;

				// 자동실행경로
				string loc = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
				// The Run key is opened read-only first and reopened writable only when the value
				// is missing, so an existing entry is never overwritten, even if it points
				// elsewhere.
				regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(loc, false);

				// 프로그램 이름
				string programName = "MIRELOR_RPA_PAM_Service";
                if (regKey.GetValue(programName) == null)
                {
                    regKey.Close();
                    regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(loc, true);
                    regKey.SetValue(programName, System.Windows.Forms.Application.ExecutablePath);
                    Logger.Info("RegistStartProgram Success : {0}", System.Windows.Forms.Application.ExecutablePath);
                }
				regKey.Close();
            }
            catch (Exception exc)
            {
				// A missing Run key or a denied write ends up here and is only logged.
				Logger.Info("RegistStartProgram Exception : {0}", exc.ToString());
            }
		}

		private void updateProgramInfo() 
		{
            //  [AUTOUPDATE-113] Force modify mirelor uxrobot agent display name to mirelor labs pam
                string displayName = "MIRELOR PAM";
            try
            {
                // Writes the uninstall display name when it differs, and always writes the current
                // version; writing under LocalMachine needs administrative rights, and any failure
                // is logged.
                Microsoft.Win32.RegistryKey subkey = Microsoft.Win32.Registry.LocalMachine;
                if (subkey != null)
                {
                    subkey = subkey.OpenSubKey(@"Software\\Microsoft\Windows\CurrentVersion\Uninstall\MirelorRPAUxRobot", true);
                }

                if (subkey != null)
                {
                    if (!((String)subkey.GetValue("DisplayName")).Equals(displayName))
                    {
                        subkey.SetValue("DisplayName", displayName);
                    }
                    subkey.SetValue("DisplayVersion", GetAgentVersion());
                }
            }
            catch (Exception exc)
            {
				Logger.Info("updateProgramInfo Exception : {0}", exc.ToString());
            }
        }

		private void startOndemandService()
		{
			try
			{
				// An existing client's socket is stopped and its thread aborted before a new
				// client is made.
				if (ondemandTrd != null)
				{
					Logger.Info("startOndemandService Abort");
					this.ondClient.stopSocketIOService();
					this.ondClient = null;
					this.ondemandTrd.Abort();
					this.ondemandTrd = null;
				}

				// The account and key are read here and captured by the thread; without a PAM key,
				// no client starts.
				String userID = (String)MirelorRegistry.ReadMirelorReg("deviceAccount", "");
				String macAddress = PamKeyManager.GetPamKey;

				Logger.Info("startOndemandService PamKey : {0}", macAddress);
				if (String.IsNullOrWhiteSpace(macAddress))
				{
					return;
				}

				ondemandTrd = new Thread(() =>
				{
					try 
					{
						// The client is created on the new thread, and any error it throws there
						// is logged as a warning.
						ondClient = new MirelorCommandClient(userID, macAddress, this.GetSocketIoUrl());
						ondClient.startSocketIOService();
					}
					catch (Exception e)
					{
						Logger.Warning("startOndemandService ondemandTrd Exception : {0}", e.Message);
					}
				});
				ondemandTrd.IsBackground = true;
				ondemandTrd.SetApartmentState(ApartmentState.MTA);
				ondemandTrd.Start();
			}
			catch (Exception ex)
			{
				Logger.Info("startOndemandService Execeptiion : {0}", ex.ToString());
			}
		}

		private String GetSocketIoUrl() 
		{
			// Each host getter returns the configured value, or a fixed hosted default when that
			// value is blank.
			String url = UserEnvironment.GetServerInfo.SocketIoHost;
			if (!string.IsNullOrWhiteSpace(url)) return url;
			return "https://api2.service.example/";
		}

		private String GetErrorReportUrl()
		{
			String url = UserEnvironment.GetServerInfo.ErrorReportHost;
			if (!string.IsNullOrWhiteSpace(url)) return url;
			return "https://api2.service.example/api";
		}

		private String GetApiUrl()
		{
			String url = UserEnvironment.GetServerInfo.ApiHost;
			if (!string.IsNullOrWhiteSpace(url)) return url;
			return "https://api2.service.example";
		}

		private void InitialzeProcessByChangeKey()
		{
			//Token 재발급
			ManagerAPIConverter.GetInstance.GetOauthToken();
			Logger.Info("The Pam key has been changed. The service will be restarted.");

			string serviceName = (string)net.jalbevio.common.CommonResources.GetCommonResources.GetResources("Term_ServiceName_Manager");


			// Only a running manager is restarted: it is stopped, there is a 100 ms pause, and it
			// is started again.
			var serviceManager = new ServiceManager();
			if (!serviceManager.IsStopManagerService())
			{
				Logger.Info("PAM Manager Service is Restart.");

				serviceManager.ControlManagerService(K_ServiceControl.Off);

				System.Threading.Thread.Sleep(100);

				serviceManager.ControlManagerService(K_ServiceControl.On);
			}

			// Reporting and the socket client are rebound to the new key.
			String pamKey = PamKeyManager.GetPamKey;
			PamStatusReporting.PamStautsReporting.SetPamStatusReportingHost(GetErrorReportUrl(), pamKey);

			startOndemandService();
		}

		private Form GetForm(String checkFormName)
		{
			// The first open form with that Name wins; null is returned when there is none.
			foreach (Form f in Application.OpenForms)
			{
				if (f.Name == checkFormName)
				{
					return f;
				}
			}
			return null;
		}

		private void InitializePpm()
		{
			// Skipped while the agent process is running.
			if (CheckRunPamProcess())
			{
				return;
			}

			Thread ppmThread = new Thread(() =>
			{
				try
				{
					Stopwatch watch = Stopwatch.StartNew();
					DorrirexPpm alabsPpm2 = new DorrirexPpm();
					// A two-element result is logged as stdout then stderr; with any other result,
					// only the elapsed time is logged.
					string[] result = alabsPpm2.prepare(UserEnvironment.GetServerInfo.alabsPpmHost);
					if (result != null && result.Length == 2) 
					{
						if (!string.IsNullOrEmpty(result[0])) 
						{
							Logger.Info("InitializePpm stdout: {0}", result[0]);
						}
						if (!string.IsNullOrEmpty(result[1])) 
						{
							Logger.Info("InitializePpm stderr: {0}", result[1]);
						}
					}
					watch.Stop();
					Logger.Info("InitializePpm - ppm update check elapsed : {0} ms", watch.ElapsedMilliseconds);
				}
				catch (Exception ex)
				{
					Logger.Info("InitializePpm Exception : {0}", ex.ToString());
				}
			});
			ppmThread.IsBackground = true;
			ppmThread.SetApartmentState(ApartmentState.MTA);
			ppmThread.Start();
		}

		private bool CheckRunPamProcess()
		{
			Process[] pes = Process.GetProcessesByName("MirelorRPAUxRobotAgent.V3");
			if (pes != null && pes.Length != 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region WM_COPYDATA Message
		/// <summary>
		/// WM_COPYDATA message id, 0x004A.
		/// </summary>
		public const int K_WM_COPYDATA = 0x004A;

		protected override void WndProc(ref Message msg)
		{
			// Copy-data messages are consumed here and never reach the base handler, while every
			// other message does.
			switch (msg.Msg)
			{
				case K_WM_COPYDATA:
					ReceiveWmCopyData(msg);
					break;
				default:
					base.WndProc(ref msg);
					break;
			}
		}

		private void ReceiveWmCopyData(Message msg)
		{
			// lParam points at the COPYDATASTRUCT, and wParam carries the command type.
			COPYDATASTRUCT msgBlock = (COPYDATASTRUCT)msg.GetLParam(typeof(COPYDATASTRUCT));
			WmCopyDataInTray.K_PamCommandType commandType = (WmCopyDataInTray.K_PamCommandType)(int)msg.WParam;

			switch (commandType)
			{
				case WmCopyDataInTray.K_PamCommandType.RegistPAM:
					// The payload is unmarshalled only when its size matches the parameter struct
					// exactly, so a buffer of any other size is ignored.
					if (msgBlock.cbData == Marshal.SizeOf(typeof(S_CommandParameter)))
					{
						S_CommandParameter pamInfo = (S_CommandParameter)Marshal.PtrToStructure(msgBlock.lpData, typeof(S_CommandParameter));
						Logger.Info("WndProc() :: Receive cmd line , Regist PAM : {0} / {1}", pamInfo.cmdParameter, pamInfo.cmdParameter2);
						// Argument order: cmdParameter is the account, cmdParameter3 the password,
						// and cmdParameter2 the device name.
						PamRegistByCmdLine(pamInfo.cmdParameter, pamInfo.cmdParameter3, pamInfo.cmdParameter2, pamInfo.senderHandle);                            
					}
					break;
				case WmCopyDataInTray.K_PamCommandType.UnregistPAM:
						// Unregister needs no payload.
						PamUnregistByCmdLine();                                          
					break;

				case WmCopyDataInTray.K_PamCommandType.DeletePAM:
					// Delete only logs its parameters.
					if (msgBlock.cbData == Marshal.SizeOf(typeof(S_CommandParameter)))
					{
						S_CommandParameter pamInfo = (S_CommandParameter)Marshal.PtrToStructure(msgBlock.lpData, typeof(S_CommandParameter));
						Logger.Info("WndProc() :: Receivecmd line, Delete PAM : {0} / {1}", pamInfo.cmdParameter, pamInfo.cmdParameter2);
					}
					break;
				default:
					Logger.Info("WndProc() :: Receive cmd line, Undefined command {0}", commandType);
					break;
			}
		}

		private void PamUnregistByCmdLine()
		{
			// Stops the manager first, then clears the stored registration and key, then resets
			// the tray to its unregistered state.
			StopAllService();
			MirelorConfig.LoadConfig("");

			String pamKey = PamKeyManager.GetPamKey;
			String pamName = (String)MirelorRegistry.ReadMirelorReg("deviceName", "");

			MirelorRegistry.WriteMirelorReg("bRegistDevice", 0, RegistryValueKind.DWord);
			PamKeyManager.SetPamKey = "";
			MirelorRegistry.WriteMirelorReg("deviceAccount", "", RegistryValueKind.String);
			MirelorRegistry.WriteMirelorReg("deviceName", "", RegistryValueKind.String);
			MirelorRegistry.WriteMirelorReg("pamPublicKey", "", RegistryValueKind.String);

			Logger.Info("Unregist PAM By Command Line: Name({0}) / Key({1})", pamName, pamKey);
			SetUnregistState();
		}

		private void SetUnregistState()
		{
			// Reverses registration: menus are disabled, the account label cleared and status
			// reporting stopped, and the init flags are reset so that a later registration runs
			// InitProcess and InitPamService in full.
			SetEnableContextMenuItem(false);
			this.menuItemRegist.Checked = false;
			this.menuItemRegist.Image = Properties.Resources.IMAGE_UNCHECKED;
			this.menuItemAccountStatus.Text = "";

            PamStatusReporting.PamStautsReporting.StopTrayStatusMonitor();

            IsEndInitProcess = false;
            IsAvailableService = false;

            // The timers are disposed, so the one-second poll stops until InitPamService rebuilds
            // them.
            ClearTimer();

            try
            {
                Process[] pemg = Process.GetProcessesByName(Properties.Resources.String_ProcessName_ManagerService);
                if (pemg != null && pemg.Length > 0)
                {
                    Logger.Info("Unregist PAM , Running PAM Manager is kill");

                    serviceManager.ControlManagerService(K_ServiceControl.Off);

                    bOffManager = true;
                }
            }
            catch (Exception e)
            {
                Logger.Info("Unregist PAM , Running PAM Manager is kill Exception : {0}", e.ToString());
            }
        }

		private void PamRegistByCmdLine(String accountName, String passWord, String pamName, Int32 senderHandle = 0)
		{
			// Registers through the form's command-line method without showing the form, then runs
			// the same close handling as the menu; the null sender makes that handling restart the
			// services for the new key.
			RegistDeviceForm rdf = new RegistDeviceForm(Properties.Resources.String_Menu_RegistDevice);
			rdf.RegistPamByCmdLine(accountName, passWord, pamName, senderHandle);

			this.form_FormClosed(null, null);
		}
		#endregion

		private class MirelorRenderer : ToolStripProfessionalRenderer
		{
			private static float _cutMenuItemBack = 1.2F;

			/// <summary>
			/// Selected, enabled items get a blue fill and yellow text; all others get black text
			/// and the default background.
			/// </summary>
			private Color mouseOverColor = Color.FromArgb(0, 134, 185);
			private Color mouseOverFontColor = Color.Yellow;
			private Color commonFontColor = Color.Black;

			/// <summary>
			/// The base colors come from a default professional color table.
			/// </summary>
			public MirelorRenderer() : base(new ProfessionalColorTable())
			{
			}

			protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
			{
				if (e.Item.Selected && e.Item.Enabled)
				{
					Rectangle menuItemRect = new Rectangle(Point.Empty, e.Item.Size);

					using (SolidBrush brushitem = new SolidBrush(this.mouseOverColor))
					{
						e.Graphics.FillRectangle(brushitem, menuItemRect);
					}

					// ForeColor is set on the item itself while rendering, so it persists until
					// the item is drawn again.
					e.Item.ForeColor = this.mouseOverFontColor;
				}
				else
				{
					e.Item.ForeColor = this.commonFontColor;
					base.OnRenderMenuItemBackground(e);
				}
			}

			private GraphicsPath CreateBorderPath(Rectangle rect, float cut)
			{
				// Shrinks the rectangle by one pixel so the right and bottom edges fall inside the
				// item, then cuts each corner diagonally by cut. For a 10×10 rectangle at the
				// origin with cut 1.2, the top edge runs from x 1.2 to 7.8 and the right edge from
				// y 1.2 to 7.8.
				rect.Width = rect.Width - 1;
				rect.Height = rect.Height - 1;

				GraphicsPath path = new GraphicsPath();
				path.AddLine(rect.Left + cut, rect.Top, rect.Right - cut, rect.Top);
				path.AddLine(rect.Right - cut, rect.Top, rect.Right, rect.Top + cut);
				path.AddLine(rect.Right, rect.Top + cut, rect.Right, rect.Bottom - cut);
				path.AddLine(rect.Right, rect.Bottom - cut, rect.Right - cut, rect.Bottom);
				path.AddLine(rect.Right - cut, rect.Bottom, rect.Left + cut, rect.Bottom);
				path.AddLine(rect.Left + cut, rect.Bottom, rect.Left, rect.Bottom - cut);
				path.AddLine(rect.Left, rect.Bottom - cut, rect.Left, rect.Top + cut);
				path.AddLine(rect.Left, rect.Top + cut, rect.Left + cut, rect.Top);
				return path;
			}
		}
	}
}
