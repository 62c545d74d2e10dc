/*
 * Runs a borderless, tray-resident launcher window that signs a user in and then starts the
 * scenario editors. The constructor sets up an embedded CefSharp browser. It then either checks a
 * local license.lic file and skips sign-in, or fills the server combo box and any remembered
 * credentials. Sign-in goes one of two ways: the native ID/password panel calls a SOAP login
 * service, or a web login page calls back through a JavaScript-bound object, and setToken builds a
 * LoginUserInfo. After sign-in, the PC editor is started in this process through SelsaLix.Program,
 * or the App editor is started as a child process, and the login data is written encrypted to
 * lui.json under roaming AppData for the editors. Shared flags such as forLoginOnly, runByUser,
 * isStartingEditor and botFilePath link these steps to the window messages that other processes
 * send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using AppScenarioInfoClientService.ScenarioEditorService;
using CefSharp;
using CefSharp.WinForms;
using com.jalbevio.rpa.utils.reporting;
using Microsoft.Win32;
using net.beltero.bsl.classes;
using net.beltero.bsl.utils;
using net.beltero.bsl.win32.classes;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Resource;
using RestRequestClient;
using ScenarioEditorControls;
using WebSiteMonitor.UtilsBSL;

namespace BeldeTix
{
    /// <summary>
    /// ComVisible exposes the form to COM, and the PermissionSet attribute demands full trust from
    /// callers. Closing the window only hides it; the process ends through exit(), which calls
    /// Environment.Exit.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class Launcher
        : Form
    {
        [DllImport("user32.dll")]
        public static extern void BringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// ShowWindow and SetForegroundWindow are used by ActivateProcess, together with the SW_
        /// constants below, to restore and focus a child process's main window.
        /// </summary>
        [DllImport("user32")]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Used by validateLicense to decrypt the contents of license.lic through
        /// RSAKeyUtils.DecryptByPrivateKey.
        /// </summary>
        private const string privateKey = "<RSA_PRIVATE_KEY>";

        /// <summary>
        /// Bundle name that checkUpdate sends to getLastestBundleInfo to ask the server for the
        /// latest release.
        /// </summary>
        private const       string BUNDLE_NAME = "net.beltero.scenario.editor";
        private const string LANGUAGE = "language";

        /// <summary>
        /// Set when another process sends WM_CALL_LAUNCHER. While it is true, showing the form
        /// resets the login panel. A successful native or web login then clears the flag, writes
        /// lui.json and hides the form again.
        /// </summary>
        private bool forLoginOnly = false;

        /// <summary>
        /// RegisterWindowMessage returns the same message id for the same string in every process,
        /// so other programs that register these names can send them to this window.
        /// </summary>
        private static readonly int WM_CALL_LAUNCHER = WinApis.RegisterWindowMessage("WM_CALL_LAUNCHER");
        private static readonly int WM_ACTIVATE_LAUNCHER = WinApis.RegisterWindowMessage("WM_ACTIVATE_LAUNCHER");

        /// <summary>
        /// Set by showThisForm and hideThisForm just before they change Visible, so that
        /// Launcher_VisibleChanged only reacts to those changes; the handler clears it again.
        /// </summary>
        private bool runByUser = false;

        /// <summary>
        /// Filled by login() or by setToken. saveLoginUserInfoFile serializes it into lui.json, and
        /// the send-logs menu reads its userId.
        /// </summary>
        private AppScenarioInfoClientService.ScenarioEditorService.LoginUserInfo loginUserInfo;

        private enum Server
        {
            Labs,
            Demo,
            Developer,
            Other,
            RPA
        }

        private const string key = "<AES_KEY>";

        /// <summary>
        /// Folder under roaming AppData that holds lui.json. The path itself is passed to both
        /// editors after the "--ByLauncher" argument.
        /// </summary>
        private string LUI_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\lui";
        private string LUI_FILE_NAME = "lui.json";

        /// <summary>
        /// Registry helper behind the saved server name, the Id/Password values and their remember
        /// flags, and the hidden sme/eme time values used by the license check.
        /// </summary>
        private RegistryUtil ru = new RegistryUtil();
        private ServerUtil su = new ServerUtil();

        private const string IV = "<AES_IV>";

        /// <summary>
        /// Fetched from ScenarioInfoServiceClient.getClient() on every access rather than cached
        /// here, so calls after SetAppScenarioEditorService(host) go through whatever client that
        /// static holds at that moment.
        /// </summary>
        private AppScenarioEditorService client
        {
            get { return ScenarioInfoServiceClient.getClient(); }
        }

        private bool isFirst = true;

        /// <summary>
        /// Offset of the left-button press on the title picture box. Point.Empty marks that no drag
        /// is in progress.
        /// </summary>
        private Point mouseDownPoint;

        /// <summary>
        /// Kept so that a second App editor click brings the running process to the front instead
        /// of starting another. PCEditorProcess is only read by the tray Exit check.
        /// </summary>
        private Process AppEditorProcess;
        private Process PCEditorProcess;


        /// <summary>
        /// True when license.lic passed validation. In that mode no login is needed, and
        /// Launcher_Shown starts the PC editor with the "--ByLIcensed" argument.
        /// </summary>
        private bool isLicensed = false;

        /// <summary>
        /// Token JSON received from the web page through webbrowserTextChange;
        /// WebBrowser1_TextChanged hands it to setToken.
        /// </summary>
        public string tokenString = "";

        /// <summary>
        /// Per-user Chromium cache root named after the running process. For a process called
        /// BeldeTix it is %USERPROFILE%\BeldeTix\chromeCache\. Its Cache subfolder is wiped on each
        /// start.
        /// </summary>
        static string chromeCathPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\" + Process.GetCurrentProcess().ProcessName + "\\chromeCache\\";
        public ChromiumWebBrowser webBrowser1;
        private WebBrowserScriptReceiver webBrowserScriptReceiver;

        private string version = "";

        private const int K_Pnl_OAuth_Height = 540;
        private const int K_WebBrowser1_Height = 535;
        /// <summary>
        /// Screen working-area height below which checkResolution shrinks the OAuth panel to fit.
        /// </summary>
        private const int K_Total_Launcher_Height = 757;
        /// <summary>
        /// Set by WndProc after it handles WM_ACTIVATE_LAUNCHER. When the same message also reaches
        /// WindowMessageReceiver_MessageReceive, that handler skips it once and clears the flag, so
        /// the bot file is not processed twice.
        /// </summary>
        private bool isShownThisForm = false;

        /// <summary>
        /// ShowWindow command values; ActivateProcess uses SW_SHOW and then SW_RESTORE.
        /// </summary>
        private const int SW_MAXIMIZE = 3;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZE = 6;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// hasStartPcEditor makes SelsaLix.Program.initApp run only once per process.
        /// isStartingEditor blocks a second btn_PCEditor_Click, from a mouse-up or from setToken,
        /// while one is still running.
        /// </summary>
        bool hasStartPcEditor = false;
        bool isStartingEditor = false;

        /// <summary>
        /// Computed when the combo box's edit area is drawn and reused to offset the text of every
        /// drop-down item, so both line up.
        /// </summary>
        private float comboBoxPadding;
        private DrawItemEventArgs lastDrawn;

        public Launcher()
        {
            // Must run first, because every later step touches the designer-created controls.
            InitializeComponent();

            SetLocaleText();
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;

            // initCef must come before initWebBrowser, because CefSharp has to be initialized
            // before a ChromiumWebBrowser is created.
            try
            {
                initCef();
                initWebBrowser();
            }
            catch (FileNotFoundException fe)
            {
                Logger.Error("Error when initWebBrowser => {0}", fe.ToString());
                try
                {
                    // FileName holds an assembly display name such as "CefSharp.Core, Version=...,
                    // Culture=..."; the part before the first comma plus ".dll" gives
                    // "CefSharp.Core.dll". If that file exists yet failed to load, the user is
                    // offered the bundled Util\vc_redist.x86.exe, and the launcher exits whichever
                    // button is pressed.
                    string dllName = fe.FileName.Split(',')[0] + ".dll";
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + dllName))
                    {
                        // Renames the OK button of the next message box to the localized Install
                        // text until Unregister is called in the finally block.
                        MessageBoxManager.OK = Resource.TextLib.Install;
                        MessageBoxManager.Register();

                        if (MessageBox.Show(Resource.TextLib.VisualCpp2015, Resource.TextLib.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\Util\\vc_redist.x86.exe");
                            Environment.Exit(0);
                        }
                        else
                        {
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        // When the DLL itself is absent, the original exception is thrown again.
                        // The inner catch also rethrows it after logging, so the constructor
                        // fails.
                        throw fe;
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.Error("insatll vc_redist.x86.exe error => {0}", ex.ToString());
                    throw fe;
                }
            }
            finally
            {
                // Runs on every path, including success, so later message boxes get normal button
                // captions.
                MessageBoxManager.Unregister();
            }
         
            if (Properties.Resources.VERSION != null && !string.IsNullOrEmpty(Properties.Resources.VERSION.Trim()))
            {
                this.version = Properties.Resources.VERSION.Trim();
            }
            else
            {
                this.version = Assembly.GetEntryAssembly().GetName().Version.ToString();
            }

            // With a valid license the server list is hidden and the editor buttons are shown at
            // once. An invalid license calls exit(), which ends the process through
            // Environment.Exit.
            if (existLicenseFile())
            {
                if (validateLicense())
                {
                    pnl_ServerList.Visible = false;
                    changeLoginState(true);
                    isLicensed = true;
                }
                else
                {
                    exit();
                    return;
                }
            }
            else
            {
                // Without a license the server list must not be empty; otherwise the launcher
                // reports the error and terminates.
                setServerComboBox();

                if (cbo_LoginServer.Items.Count == 0)
                {
                    MessageBox.Show(TextLib.FailedToServerInfo, TextLib.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }

                // The server picker is shown only when there is more than one server. With a
                // single server it stays hidden and index 0 is selected below.
                if (su.getServerList().Count > 1)
                {
                    pnl_ServerList.Visible = true;
                }
                else
                {
                    pnl_ServerList.Visible = false;
                }

                // Choosing index 0 raises SelectedIndexChanged, which runs resetLoginState and so
                // shows either the web or the native login panel.
                if (string.IsNullOrEmpty(cbo_LoginServer.Text) && cbo_LoginServer.Items.Count > 0)
                    cbo_LoginServer.SelectedIndex = 0;

                SetIdPassword();

                // Row height for the owner-drawn items painted in cbo_LoginServer_DrawItem.
                cbo_LoginServer.ItemHeight = 34;
            }

            // Subscribes before Start so that no early message is missed by this handler.
            WindowMessageReceiver.MessageReceive += new WindowMessageReceiver.MessageReceiveDelegate(WindowMessageReceiver_MessageReceive);
            WindowMessageReceiver.Start();

            // The receiver's three callbacks carry a token, a logout and generic calls from page
            // JavaScript. It is bound as window-level "stuLauncher", which relies on the legacy
            // binding switched on in initWebBrowser.
            webBrowserScriptReceiver = new WebBrowserScriptReceiver(new WebBrowserScriptReceiver.SetTokenCallBack(webbrowserTextChange), new WebBrowserScriptReceiver.LogoutCallBack(logoutCallback), new WebBrowserScriptReceiver.CallByJs(CallByJs));
            webBrowser1.RegisterJsObject("stuLauncher", webBrowserScriptReceiver);
        }

        /// <summary>
        /// Dispatches JavaScript calls by name; unknown names do nothing. The calls arrive on a CEF
        /// thread, so each action is marshalled to the UI thread with Invoke. For setBrowserSize,
        /// parameters[0] must be a dictionary holding int width and height; at Options.scale 1.5, a
        /// 400 by 600 request becomes 600 by 900. A value that is not a boxed int makes the cast
        /// throw, and that, like any other error, is only logged.
        /// </summary>
        private void CallByJs(string functionName, object[] parameters)
        {
            Console.WriteLine("test = > {0} / {1}", functionName, parameters == null || parameters.Length == 0 ? null : parameters[0]);
            try
            {
                if (functionName == "setBrowserSize")
                {
                    int width = (int)((Dictionary<string, Object>)parameters[0])["width"];
                    int height = (int)((Dictionary<string, Object>)parameters[0])["height"];

                    Invoke(new MethodInvoker(() =>
                    {
                        this.Size = new Size((int)(width * Options.scale), (int)(height * Options.scale));
                        this.CenterToParent();
                    }));
                }
                else if (functionName == "minimizeSTU")
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        pbox_Min_Click();
                    }));
                }
                else if (functionName == "closeSTU")
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        exitScenarioEditor();
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Info("error CallByJs -> {0}, {1}", functionName, ex.ToString());
            }
        }

        /// <summary>
        /// Runs the full default constructor first, then keeps the bot file path that
        /// btn_PCEditor_Click passes to the editor and then clears.
        /// </summary>
        public Launcher(string botFilePath)
            : this()
        {
            Logger.Info("=========================================================  run launcher with botFile. botPaht => {0}", botFilePath);
            this.botFilePath = botFilePath;
        }

        /// <summary>
        /// Deletes only the Cache subfolder, so other data under the cache root survives restarts.
        /// Cef.Initialize may run only once per process.
        /// </summary>
        private void initCef()
        {
            if (System.IO.Directory.Exists(chromeCathPath + "\\Cache"))
            {
                System.IO.Directory.Delete(chromeCathPath + "\\Cache", true);
            }

            var settings = new CefSettings
            {
                CachePath = chromeCathPath,
            };

            // Prefers the browser subprocess inside an x64 or x86 folder that matches the process
            // bitness, and falls back to the application base folder.
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86", "CefSharp.BrowserSubprocess.exe")))
            {
                settings.BrowserSubprocessPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86", "CefSharp.BrowserSubprocess.exe");
            }
            else
            {
                settings.BrowserSubprocessPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "CefSharp.BrowserSubprocess.exe");
            }

            settings.CefCommandLineArgs.Add("disable-gpu", "1");

            Cef.EnableHighDPISupport();
            Cef.Initialize(settings, performDependencyCheck: false, browserProcessHandler: null);
        }

        /// <summary>
        /// Starts with an empty address; setWebBrowserURL loads the real login page once a server
        /// is chosen.
        /// </summary>
        private void initWebBrowser()
        {
            webBrowser1 = new ChromiumWebBrowser("", null);
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            CefSharpSettings.SubprocessExitIfParentProcessClosed = true;

            // The browser's Text property is used as a signal to the UI thread:
            // webbrowserTextChange flips it between "" and " ", and logoutCallback sets it to
            // "logout".
            webBrowser1.TextChanged += new EventHandler(WebBrowser1_TextChanged);
            webBrowser1.LoadingStateChanged += WebBrowser1_LoadingStateChanged;
            webBrowser1.IsBrowserInitializedChanged += WebBrowser1_IsBrowserInitializedChanged;
            pnl_OAuth.Controls.Add(webBrowser1);
            webBrowser1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Raised off the UI thread, so focusing goes through Invoke.
        /// </summary>
        private void WebBrowser1_IsBrowserInitializedChanged(object sender, IsBrowserInitializedChangedEventArgs e)
        {
            if (e.IsBrowserInitialized)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.webBrowser1.Focus();
                }));
            }
        }

        /// <summary>
        /// Runs when a load begins (IsLoading is true) and resets the zoom level to 0.0, the
        /// browser default. The previous level is only logged. Any error is swallowed, since an
        /// exception escaping an async void handler would crash the process.
        /// </summary>
        private async void WebBrowser1_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            try
            {
                if (e.IsLoading == true)
                {
                    
                    Console.WriteLine("doc completed");
                    var curLevel = await webBrowser1.GetZoomLevelAsync();
                    Console.WriteLine("zoom level => {0}", curLevel);

                    webBrowser1.SetZoomLevel(0.0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Any text change other than "logout" passes the stored tokenString to setToken. The
        /// toggling in webbrowserTextChange makes this fire even when the same token arrives twice.
        /// </summary>
        private void WebBrowser1_TextChanged(object sender, EventArgs e)
        {
            if (webBrowser1.Text == "logout")
            {
                logout();
            }
            else
            {
                setToken(tokenString);
            }
        }

        /// <summary>
        /// Fails with a message box when the file is empty or unreadable, or when RSA decryption
        /// fails or yields nothing. It then compares hidden registry timestamps with the clock,
        /// checks the license expiry and, if required, the machine's MAC address. Only when every
        /// check passes does it return true.
        /// </summary>
        private bool validateLicense()
        {
            string licenseData = laodLicenseFile();
            if (licenseData == "")
            {
                MessageBox.Show("Please check the license file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string licenseDataString = "";

            try
            {
                licenseDataString = RSAKeyUtils.DecryptByPrivateKey(licenseData, privateKey);
            }
            catch
            {
                MessageBox.Show("Please check the license file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrEmpty(licenseDataString))
            {
                MessageBox.Show("Please check the license file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // sme is rewritten with the current time on each validation below, and eme is written
            // by exit(). Both hold AES-encrypted Java millisecond timestamps.
            string sme = (string)ru.getOptionValueFromHiddenRegistry("sme", "");
            string eme = (string)ru.getOptionValueFromHiddenRegistry("eme", "");

            long sme_long = 0;
            long eme_long = 0;

            long now = DateUtil.JavaTimestampFromDateTime(System.DateTime.Now);

            try
            {
                if (!string.IsNullOrEmpty(sme))
                {
                    sme_long = long.Parse(AESUtil.AESDecrypt256(sme));
                }

                if (!string.IsNullOrEmpty(eme))
                {
                    eme_long = long.Parse(AESUtil.AESDecrypt256(eme));
                }

                // If either stored time is later than now, the clock has gone back and the license
                // is rejected. For example, sme 1700000000000 with now 1699990000000 fails.
                // Decrypt or parse errors are only logged, and the check then passes.
                if (sme_long > now || eme_long > now)
                {
                    Logger.Info("changed time...");
                    MessageBox.Show("Invalid license", "Invalid license", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("validateLicense error => {0}", ex.ToString());
            }

            // Records this start time even though the expiry and MAC checks below may still fail.
            ru.setOptionValueToHiddenRegistry("sme", AESUtil.AESEncrypt256(now.ToString()));

            // The decrypted text must be JSON holding uxrobotMac, licensePeriod and startDate. A
            // missing key or a bad number throws out of this method, because nothing here catches
            // it.
            Dictionary<string, string> license = JsonConvert.DeserializeObject<Dictionary<string, string>>(licenseDataString);

            string macAddress = license["uxrobotMac"];
            string licensePeriod = license["licensePeriod"];
            System.DateTime dt = System.DateTime.Now;

            // End time is startDate in milliseconds plus licensePeriod days. With a period of
            // "30", the license expires 30 days after startDate, and any later now is rejected.
            dt = DateUtil.JavaTimeStampToDateTime(long.Parse(license["startDate"]));
            dt = dt.AddDays(double.Parse(licensePeriod));
            long licenseEndTime = DateUtil.JavaTimestampFromDateTime(dt);

            if (now > licenseEndTime)
            {
                MessageBox.Show("Expired license", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Both sides are normalized by removing ':', '-' and spaces and upper-casing, so
            // "aa-bb-cc-dd-ee-ff" becomes "AABBCCDDEEFF". A blank MAC or FFFFFFFFFFFF skips the
            // check. Otherwise any one adapter with a matching physical address is enough.
            if (!string.IsNullOrWhiteSpace(macAddress))
            {
                macAddress = macAddress.Replace(":", "").Replace("-", "").Replace(" ", "").ToUpper();

                if (macAddress != "FFFFFFFFFFFF")
                {
                    NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();

                    bool result = false;

                    if (nis.Length > 0)
                    {
                        foreach (var ni in nis)
                        {
                            if (ni != null && ni.GetPhysicalAddress() != null)
                            {
                                var pa = ni.GetPhysicalAddress().ToString().Replace(":", "").Replace("-", "").Replace(" ", "").ToUpper();

                                if (pa == macAddress)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!result)
                    {
                        MessageBox.Show("The mac address does not match", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clears and refills the names from ServerUtil, then restores the last used server.
        /// Because the box is DropDownList, setting Text selects the matching item, and the
        /// selection stays empty when no name matches.
        /// </summary>
        public void setServerComboBox()
        {
            if (cbo_LoginServer.Items.Count > 0)
            {
                cbo_LoginServer.Items.Clear();
            }

            cbo_LoginServer.Items.AddRange(su.getServerNames());
            cbo_LoginServer.Text = (string)ru.getOptionValueFromRegistry("Server", "");
        }

        public void SetLocaleText()
        {
            this.toolStripMenuOpen.Text = TextLib.Open;
            this.toolStripMenuClose.Text = TextLib.Exit;
            this.toolStripMenuUpdate.Text = TextLib.CheckUpdate;
            this.toolStripMenuVersion.Text = TextLib.Infomation;
            this.toolStripMenuSendLogs.Text = TextLib.SendLogs;

            lbl_OKButtonText.Text = TextLib.Confirm;
            chk_RememberId.Text = TextLib.RememberId;
            chk_RememberPassword.Text = TextLib.RememberPw;

            notifyIcon1.Text = TextLib.TrayText;
            this.Text = TextLib.ScenarioStudioLauncher;
        }

        /// <summary>
        /// Every close request, including pbox_Close_Click, is cancelled and turned into hiding the
        /// window; the process only ends through exit().
        /// </summary>
        private void Launcher_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;

            hideThisForm();
        }

        /// <summary>
        /// Acts only on visibility changes made by showThisForm or hideThisForm. On show it
        /// restores the normal state and, for a login-only request, resets the login panel; on hide
        /// it makes the tray icon visible.
        /// </summary>
        private void Launcher_VisibleChanged(object sender, EventArgs e)
        {
            if (runByUser)
            {
                if (Visible)
                {
                    WindowState = FormWindowState.Normal;

                    if (this.forLoginOnly)
                    {
                        resetLoginState();
                    }

                    this.Focus();
                }
                else
                {
                    notifyIcon1.Visible = true;
                }
                runByUser = false;
            }
        }

        private void hideThisForm()
        {
            runByUser = true;
            Visible = false;
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            openStu();
        }

        delegate void ChangeFormVisible(Form control, bool visible);

        /// <summary>
        /// Target of the ChangeFormVisible delegate when showThisForm is called from another
        /// thread.
        /// </summary>
        private void changeControlVisible(Form control, bool visible)
        {
            control.Visible = visible;
            control.Focus();
            control.Activate();
        }

        /// <summary>
        /// Sets runByUser before the change, so that Launcher_VisibleChanged handles it, and
        /// marshals to the UI thread when needed.
        /// </summary>
        private void showThisForm()
        {
            runByUser = true;

            if (InvokeRequired)
            {
                Invoke(new ChangeFormVisible(changeControlVisible), this, true);
            }
            else
            {
                Visible = true;
                this.Focus();
                this.Activate();
            }
        }

        private string botFilePath;
        /// <summary>
        /// Paths that do not exist are ignored. If the editor form does not exist yet, the launcher
        /// is shown so the user can log in first, and the stored path is opened once the editor
        /// starts. Otherwise the bot opens in the running editor.
        /// </summary>
        private void setOrOpenBot(string botFilePath)
        {
            if (File.Exists(botFilePath))
            {
                this.botFilePath = botFilePath;
                
                if (SelsaLix.Program.pcForm == null)
                {
                    showThisForm();
                }
                else
                {
                    btn_PCEditor_Click();
                }
            }
        }

        delegate void ChangeText(Control control);
        /// <summary>
        /// Flipping between "" and " " guarantees a real change, and so a TextChanged event, on
        /// every call.
        /// </summary>
        private void changeText(Control control)
        {
            if (control.Text == "")
            {
                control.Text = " ";
            }
            else
            {
                control.Text = "";
            }
        }

        private void changeTextForLogout(Control control)
        {
            control.Text = "logout";
        }

        /// <summary>
        /// Called by the script receiver with the token JSON from the web page. It stores the
        /// token, then toggles the browser text on the UI thread, which leads to setToken through
        /// WebBrowser1_TextChanged.
        /// </summary>
        private void webbrowserTextChange(string tokenString)
        {
            this.tokenString = tokenString;

            if (webBrowser1.InvokeRequired)
            {
                webBrowser1.Invoke(new ChangeText(changeText), webBrowser1);
            }
            else
            {
                if (webBrowser1.Text == "")
                {
                    webBrowser1.Text = " ";
                }
                else
                {
                    webBrowser1.Text = "";
                }
            }
        }

        private void logoutCallback()
        {
            if (webBrowser1.InvokeRequired)
            {
                webBrowser1.Invoke(new ChangeText(changeTextForLogout), webBrowser1);
            }
            else
            {
                webBrowser1.Text = "logout";
            }
        }

        /// <summary>
        /// If either editor process is still running, the user must confirm, and Cancel aborts.
        /// Only the App editor process is closed here: its main window is asked to close, and it is
        /// killed if it has not exited within one second. Closing the in-process PC editor form
        /// raises pcForm_FormClosed, which calls exit(); the exit() here covers the case where the
        /// form ends up null or disposed.
        /// </summary>
        private void toolStripMenuClose_Click(object sender, EventArgs e)
        {
            if (AppEditorProcess != null && !AppEditorProcess.HasExited || PCEditorProcess != null && !PCEditorProcess.HasExited)
            {
                if (DialogResult.Cancel == MessageBox.Show(TextLib.KillEditors, TextLib.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
                else
                {
                    if (AppEditorProcess != null && !AppEditorProcess.HasExited)
                    {
                        AppEditorProcess.CloseMainWindow();
                        try
                        {
                            if (!AppEditorProcess.WaitForExit(1000))
                            {
                                AppEditorProcess.Kill();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Info("error when WaitForExit => {0}", ex.ToString());
                        }
                    }
                }
            }

            if (SelsaLix.Program.pcForm != null)
            {
                SelsaLix.Program.pcForm.Close();

                if (SelsaLix.Program.pcForm == null || SelsaLix.Program.pcForm.IsDisposed)
                {
                    exit();
                }
            }
            else
            {
                exit();
            }
        }

        private void toolStripMenuOpen_Click(object sender, EventArgs e)
        {
            openStu();
        }

        /// <summary>
        /// Restores the PC editor form to the window state it had before it was minimized; without
        /// an editor, the launcher itself is activated.
        /// </summary>
        private void openStu()
        {
            if (SelsaLix.Program.pcForm != null)
            {
                SelsaLix.Program.pcForm.WindowState = SelsaLix.Program.pcForm.windowStateBeforeMinimized;
                SelsaLix.Program.pcForm.Activate();
                SelsaLix.Program.pcForm.Focus();
            }
            else
            {
                Activate();
                Focus();
            }
        }

        /// <summary>
        /// Stores the exit time as eme only when it is later than sme. It then shuts down CEF,
        /// removes the tray icon and stops the message receiver, each step allowed to fail.
        /// Environment.Exit in the finally block ends the process in every case.
        /// </summary>
        private void exit()
        {
            long now = DateUtil.JavaTimestampFromDateTime(System.DateTime.Now);

            string sme = (string)ru.getOptionValueFromHiddenRegistry("sme", "");
            long sme_long = 0;
            if (sme != "")
            {
                sme_long = long.Parse(AESUtil.AESDecrypt256(sme));
            }

            if (now > sme_long)
            {
                ru.setOptionValueToHiddenRegistry("eme", AESUtil.AESEncrypt256(now.ToString()));
            }

            try
            {
                Cef.Shutdown();
            }
            catch { }
            try
            {
                notifyIcon1.Dispose();
            }
            catch { }
            try
            {
                WindowMessageReceiver.Stop();
            }
            catch (Exception ex)
            {
                Logger.Info("WindowMessageReceiver.Stop() error" + ex.Message);
            }
            finally
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Enabling deletes the per-user Ext\Settings key for the given GUID. Disabling creates
        /// that key with a Flags value of 1. Registry errors are only logged.
        /// </summary>
        public static void EnableBHO(string guid, bool IsEnable)
        {
            string ExtSettings = "Software\\Microsoft\\Windows\\CurrentVersion\\Ext\\Settings\\{" + guid + "}";
            try
            {
                if (IsEnable == true)
                    Registry.CurrentUser.DeleteSubKey(ExtSettings, false);//설정 값이 존재하면 삭제
                else
                    Registry.CurrentUser.CreateSubKey(ExtSettings).SetValue("Flags", "1", RegistryValueKind.DWord);
            }
            catch (Exception ex)
            {
                Logger.Error("RegistryBHO error => {0}", ex.ToString());
            }
        }

        private void SetIdPassword()
        {
            // The assignment inside the condition both sets the checkbox from the registry and
            // branches on the new value.
            if (chk_RememberId.Checked = isRememberIdValue())
            {
                txt_LoginId.Text = getId();
            }

            if (chk_RememberPassword.Checked = isRememberPasswordValue())
            {
                txt_LoginPW.Text = getPassword();
            }
        }

        private bool isRememberIdValue()
        {
            // bool.Parse throws on any stored text other than true or false, ignoring case; a
            // missing value defaults to "false".
            return bool.Parse((string)ru.getOptionValueFromRegistry("RememberId", "false"));
        }

        private bool isRememberPasswordValue()
        {
            return bool.Parse((string)ru.getOptionValueFromRegistry("RememberPassword", "false"));
        }

        private void setRememberIdValue(bool b)
        {
            ru.setOptionValueToRegistry("RememberId", b.ToString());
        }

        private void setRememberPasswordValue(bool b)
        {
            ru.setOptionValueToRegistry("RememberPassword", b.ToString());
        }

        private void rememberId()
        {
            ru.setOptionValueToRegistry("Id", txt_LoginId.Text);
        }

        private void rememberPassword()
        {
            // The password is kept AES-encrypted in the registry; getPassword reverses this.
            ru.setOptionValueToRegistry("Password", AESUtil.AESEncrypt256(txt_LoginPW.Text));
        }

        private void removeId()
        {
            ru.deletOptionValueOfRegistry("Id");
        }

        private void removePassword()
        {
            ru.deletOptionValueOfRegistry("Password");
        }

        private string getId()
        {
            return (string)ru.getOptionValueFromRegistry("Id", "");
        }

        private string getPassword()
        {
            return AESUtil.AESDecrypt256((string)ru.getOptionValueFromRegistry("Password", ""));
        }

        /// <summary>
        /// A logged-in state shows the editor buttons and disables the OK button, whose
        /// EnabledChanged handler swaps its image. The OAuth panel is then resized to fit.
        /// </summary>
        private void changeLoginState(bool isLoggedIn)
        {
            if (isLoggedIn)
            {
                pnl_EditorLauncher.Visible = true;
                pbox_Login.Enabled = false;
            }
            else
            {
                pnl_EditorLauncher.Visible = false;
                pbox_Login.Enabled = true;
            }
            checkResolution();
        }

        private void checkResolution()
        {
            // Fixed height beside the OAuth panel: 40 + 140 + 37 = 217. When the editor panel is
            // hidden, its height is subtracted as well (105 in the designer), leaving 112.
            int extraSize = 40 + 140 + 37; // title Bar + Advertise Banner + padding(top, footer)
            Size screenSize = Screen.PrimaryScreen.WorkingArea.Size;

            if (!pnl_EditorLauncher.Visible)
            {
                extraSize -= pnl_EditorLauncher.Height;
            }

            // Only screens whose working area is shorter than 757 are adjusted. For example, at
            // 728 with the editor panel hidden, the OAuth panel becomes 728 - 112 = 616 pixels
            // high.
            if (screenSize.Height < K_Total_Launcher_Height)
            {
                pnl_OAuth.Size = new Size(pnl_OAuth.Width, screenSize.Height - extraSize);
            }
        }

        /// <summary>
        /// A disabled button means the user is already logged in, so nothing happens. For the two
        /// servers matched by isPRIVILIXServer, no credentials are sent: the server is saved and
        /// the editor buttons are shown. Otherwise the MD5 of the password goes to the selected
        /// server's web service.
        /// </summary>
        private void btn_Login_Click()
        {
            if (!pbox_Login.Enabled)
            {
                return;
            }

            if (cbo_LoginServer.SelectedIndex == -1)
            {
                MessageBox.Show(TextLib.Please_Select_Sever);
                return;
            }

            if (isPRIVILIXServer())
            {
                ru.setOptionValueToRegistry("Server", cbo_LoginServer.Text);
                pnl_EditorLauncher.Visible = true;
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                string webServiceHost = su.getServerEntity(cbo_LoginServer.SelectedIndex).WebServiceHost;
                string fileServiceHost = su.getServerEntity(cbo_LoginServer.SelectedIndex).FileServiceHost;

                loginUserInfo = login(txt_LoginId.Text, getMd5Hash(txt_LoginPW.Text), webServiceHost, fileServiceHost);
                if (loginUserInfo != null)
                {
                    // The plain password is put back into the returned object, so it ends up in
                    // the encrypted lui.json that the editors read.
                    loginUserInfo.userPassword = txt_LoginPW.Text;
                    checkIdPassword();
                    ru.setOptionValueToRegistry("Server", cbo_LoginServer.Text);

                    changeLoginState(true);
                    // Startup update check; a forced update can end the process here.
                    checkUpdate(true);
                    if (forLoginOnly)
                    {
                        forLoginOnly = false;
                        saveLoginUserInfoFile();
                        hideThisForm();
                    }
                }
                else
                {
                    MessageBox.Show(TextLib.CheckIdPw);
                }
            }
            catch (System.Exception ex)
            {

                MessageBox.Show(ex.ToString(), "Login error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Hashes the bytes of the system default ANSI code page and writes each byte as two
        /// upper-case hex digits, 32 characters in all. For example, "abc" gives
        /// "900150983CD24FB0D6963F7D28E17F72".
        /// </summary>
        public string getMd5Hash(string key)
        {
            byte[] data = MD5.Create().ComputeHash(Encoding.Default.GetBytes(key));
            StringBuilder sBuilder = new StringBuilder(data.Length);

            foreach (byte b in data)
                sBuilder.Append(b.ToString("X2"));

            return sBuilder.ToString();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Enter in any child control triggers login.
        /// </summary>
        private void Launcher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btn_Login_Click();
            }
        }

        /// <summary>
        /// Saves or deletes the ID and the password according to their checkboxes, then stores both
        /// checkbox states for the next start.
        /// </summary>
        private void checkIdPassword()
        {
            if (chk_RememberId.Checked)
            {
                rememberId();
            }
            else
            {
                removeId();
            }
            setRememberIdValue(chk_RememberId.Checked);

            if (chk_RememberPassword.Checked)
            {
                rememberPassword();
            }
            else
            {
                removePassword();
            }
            setRememberPasswordValue(chk_RememberPassword.Checked);
        }

        /// <summary>
        /// Handles the two registered messages when WindowMessageReceiver reports them.
        /// WM_CALL_LAUNCHER shows the form for login only. WM_ACTIVATE_LAUNCHER first skips once if
        /// WndProc already handled it, then looks for a reservation file.
        /// </summary>
        private void WindowMessageReceiver_MessageReceive(Message msg)
        {
            if (msg.Msg == WM_CALL_LAUNCHER)
            {
                forLoginOnly = true;
                this.showThisForm();
            }
            else if (msg.Msg == WM_ACTIVATE_LAUNCHER)
            {
                if (isShownThisForm)
                {
                    isShownThisForm = false;
                    return;
                }

                // botFilePath.txt under AppData\<product name> passes a bot path from another
                // process. It is deleted after reading so it is used once; an empty or missing
                // file just brings the editor or launcher forward.
                string botReservationFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + "\\botFilePath.txt";
                if (File.Exists(botReservationFilePath))
                {
                    string botFilePath = File.ReadAllText(botReservationFilePath);
                    try
                    {
                        File.Delete(botReservationFilePath);
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(botFilePath))
                    {
                        this.setOrOpenBot(botFilePath);
                    }
                    else
                    {
                        this.openStu();
                    }
                }
                else
                {
                    this.openStu();
                }
            }
        }

        /// <summary>
        /// Same handling for messages delivered straight to this window. When the form is already
        /// visible, showThisForm raises no VisibleChanged event, so the handler is called directly
        /// with runByUser still set. When the form was hidden, the event has already run and
        /// cleared runByUser, so the direct call does nothing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CALL_LAUNCHER)
            {
                forLoginOnly = true;
                WinApis.SetForegroundWindow(Handle);
                this.showThisForm();
                this.Launcher_VisibleChanged(null, null);
            }
            else if (m.Msg == WM_ACTIVATE_LAUNCHER)
            {
                string botReservationFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + "\\botFilePath.txt";
                if (File.Exists(botReservationFilePath))
                {
                    string botFilePath = File.ReadAllText(botReservationFilePath);
                    try
                    {
                        File.Delete(botReservationFilePath);
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(botFilePath))
                    {
                        this.setOrOpenBot(botFilePath);
                    }
                    else
                    {
                        this.openStu();
                    }
                }
                else
                {
                    this.openStu();
                }

                isShownThisForm = true;
            }

            // Every message, including the two handled above, still goes to the default form
            // processing.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Points the shared service client at the chosen host before calling login. SOAP and web
        /// errors are shown to the user, and other errors are only logged. Any failure returns
        /// null, which the caller reports as a wrong ID or password.
        /// </summary>
        private AppScenarioInfoClientService.ScenarioEditorService.LoginUserInfo login(string id, string pw, string webServiceHost, string fileServiceHost)
        {
            AppScenarioInfoClientService.ScenarioEditorService.LoginUserInfo loginUserInfo = null;
            ScenarioInfoServiceClient.SetAppScenarioEditorService(webServiceHost);
            try
            {
                loginUserInfo = client.login(id, pw);
            }
            catch (SoapException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                Logger.Warning("Loggin Error : {0}", ex.ToString());
            }

            return loginUserInfo;
        }

        /// <summary>
        /// Shows the window, restores it if it is minimized, and brings it to the foreground.
        /// </summary>
        private void ActivateProcess(IntPtr hwnd)
        {
            ShowWindow(hwnd, SW_SHOW);
            ShowWindow(hwnd, SW_RESTORE);
            SetForegroundWindow(hwnd);
        }

        /// <summary>
        /// Needs AppEditor\AppScenarioEditor.exe under the base folder. If that editor is already
        /// running, its window is brought forward. Otherwise lui.json is written first and the
        /// editor is started with --ByLauncher "&lt;LUI_PATH&gt;". The Process object is created
        /// once, so a later start after the editor exits reuses the same StartInfo.
        /// </summary>
        private void btn_AppEditor_Click()
        {
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "AppEditor";
            string fileExe = AppDomain.CurrentDomain.BaseDirectory + "AppEditor\\AppScenarioEditor.exe";
            if (!System.IO.Directory.Exists(filepath) || !System.IO.File.Exists(fileExe))
            {
                MessageBox.Show("Please contact our sales team. sales@scenario-studio.example");
                return;
            }

            if (AppEditorProcess != null && !AppEditorProcess.HasExited)
            {
                ActivateProcess(AppEditorProcess.MainWindowHandle);
                return;
            }

            saveLoginUserInfoFile();

            if (AppEditorProcess == null)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = fileExe;

                startInfo.Arguments = "--ByLauncher" + " \"" + LUI_PATH + "\"";
                startInfo.UseShellExecute = false;
                AppEditorProcess = new Process();
                AppEditorProcess.StartInfo = startInfo;
                AppEditorProcess.EnableRaisingEvents = true;
            }
            try
            {
                AppEditorProcess.Start();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Resource.TextLib.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Although marked async, it contains no await and runs to the end synchronously. It hides
        /// the launcher first. An existing editor form is activated and, if a bot path is pending,
        /// asked to load it.
        /// </summary>
        private async void btn_PCEditor_Click()
        {
            Logger.Info("=========================================================  start PC Stu.. ");
            isStartingEditor = true;
            this.pbox_Min_Click();
            try
            {
                if (SelsaLix.Program.pcForm != null)
                {
                    SelsaLix.Program.pcForm.Activate();

                    if (!string.IsNullOrEmpty(botFilePath))
                    {
                        SelsaLix.Program.pcForm.loadFromFileWithCheckChangeScenario(botFilePath, false);
                    }
                }
                else
                {
                    if (isLicensed)
                    {
                        if (!hasStartPcEditor)
                        {
                            hasStartPcEditor = true;
                            SelsaLix.Program.initApp(false, this, new string[] { "--ByLIcensed", version + ":" + Properties.Resources.VERSION_PAM, botFilePath });
                        }

                        Guid clientId = System.Guid.NewGuid();
                        Options.clientId = clientId.ToString();

                        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "PC STU", "Start", 0, "");
                        SelsaLix.Program.startForm(false, this, new string[] { "--ByLIcensed", version + ":" + Properties.Resources.VERSION_PAM, botFilePath });
                        SelsaLix.Program.pcForm.FormClosed += pcForm_FormClosed;
                    }
                    else
                    {
                        saveLoginUserInfoFile();

                        if (!hasStartPcEditor)
                        {
                            hasStartPcEditor = true;

                            SelsaLix.Program.initApp(false, this, new string[] { "--ByLauncher", this.LUI_PATH, version + ":" + Properties.Resources.VERSION_PAM , botFilePath });
                        }
                        Options.clientId = System.Guid.NewGuid().ToString();

                        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "PC STU", "Start", 0, "");
                        SelsaLix.Program.startForm(false, this, new string[] { "--ByLauncher", this.LUI_PATH, version + ":" + Properties.Resources.VERSION_PAM, botFilePath });
                        SelsaLix.Program.pcForm.FormClosed += pcForm_FormClosed;
                    }
                }
            }
            finally
            { 
                // Runs even if startup throws, so the editor can be started again and a bot path
                // is never reused.
                isStartingEditor = false;
                botFilePath = string.Empty;
            }       
        }

        /// <summary>
        /// Closing the PC editor disposes it, clears the shared reference and ends the whole
        /// launcher through exit().
        /// </summary>
        private void pcForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SelsaLix.Program.pcForm != null)
            {
                SelsaLix.Program.pcForm.Dispose();
            }
            SelsaLix.Program.pcForm = null;
            this.exit();
        }

        /// <summary>
        /// The writer opens with append false before serialization, so an earlier lui.json is
        /// always truncated; with no loginUserInfo the file is left empty. The JSON is encrypted
        /// with AESUtil's key and IV and written as UTF-8, and the writer is closed in every case.
        /// </summary>
        private void saveLoginUserInfoFile()
        {
            string s = "";

            if (!System.IO.Directory.Exists(LUI_PATH))
            {
                System.IO.Directory.CreateDirectory(LUI_PATH);
            }

            StreamWriter sw = new StreamWriter(LUI_PATH + "\\" + LUI_FILE_NAME, false, System.Text.Encoding.UTF8);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                s = loginUserInfoToJson(loginUserInfo);
                if (!string.IsNullOrEmpty(s))
                {
                    sw.WriteLine(AESUtil.plainTextToEncryptString(s, AESUtil.getKey, AESUtil.getIVFOrAccount));
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Fail");
            }
            finally
            {
                sw.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Null input gives "". A serialization error leaves the result null, which the caller's
        /// IsNullOrEmpty check treats like empty.
        /// </summary>
        private string loginUserInfoToJson(AppScenarioInfoClientService.ScenarioEditorService.LoginUserInfo s)
        {
            if (s == null)
            {
                return "";
            }
            
            string json = null;
            string data = JsonConvert.SerializeObject(s);

            try
            {
                json = JsonConvert.SerializeObject(s, Formatting.None);
            }
            catch (System.Exception ex)
            {            
            }

            return json;
        }

        private void cbo_LoginServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            resetLoginState();
        }

        /// <summary>
        /// Returns to the logged-out state. A server with a LoginPageHost uses the embedded web
        /// page: the page's __logout script runs first, then the login URL loads. Other servers use
        /// the native panel, with the credential fields hidden for the isPRIVILIXServer names.
        /// </summary>
        private void resetLoginState()
        {
            changeLoginState(false);

            if (useWebLogin())
            {
                pnl_OAuth.Visible = true;
                logoutOld();
                setWebBrowserURL();
                pnl_MirelorAccount.Visible = false;
                webBrowser1.Select();
            }
            else
            {
                pnl_OAuth.Visible = false;
                pnl_MirelorAccount.Visible = true;
                pnl_MirelorAccount.BringToFront();

                if (isPRIVILIXServer())
                {
                    txt_LoginId.Visible = false;
                    txt_LoginPW.Visible = false;
                    label6.Visible = false;
                    label1.Visible = false;
                    chk_RememberId.Visible = false;
                    chk_RememberPassword.Visible = false;
                }
                else
                {
                    txt_LoginId.Visible = true;
                    txt_LoginPW.Visible = true;
                    label6.Visible = true;
                    label1.Visible = true;
                    chk_RememberId.Visible = true;
                    chk_RememberPassword.Visible = true;
                }
            }
        }

        /// <summary>
        /// Web login is used exactly when the selected server entry has a non-blank LoginPageHost.
        /// </summary>
        private bool useWebLogin()
        {
            if (string.IsNullOrWhiteSpace(su.getServerEntity(cbo_LoginServer.SelectedIndex).LoginPageHost))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exact, case-sensitive match on the two server names. SelectedItem must not be null,
        /// which is why btn_Login_Click checks SelectedIndex first.
        /// </summary>
        private bool isPRIVILIXServer()
        {
            if (cbo_LoginServer.SelectedItem.ToString() == "LineDev" || cbo_LoginServer.SelectedItem.ToString() == "PRIVILIXMgr")
                return true;

            return false;
        }

        /// <summary>
        /// The server list is reloaded after the modal dialog closes, since it may have changed.
        /// </summary>
        private void btn_EditServerList_Click()
        {
            ServerListForm serlist = new ServerListForm();
            serlist.ShowDialog();
            setServerComboBox();
        }

        private void checkUpdate(bool isStartingApp)
        {
            bundle_info bundleInfo = null;

            try
            {
                bundleInfo = client.getLastestBundleInfo(BUNDLE_NAME);
                Logger.Info("getLastestBundleInfo({0}) / forced - {1}, update version - {2} ", BUNDLE_NAME, bundleInfo.forced_update, bundleInfo.update_version);
            }
            catch
            {
                return;
            }

            if (bundleInfo == null)
            {
                return;
            }

            string currentVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();

            if (bool.Parse(bundleInfo.forced_update))
            {
                if (bundleInfo.update_version != currentVersion && bundleInfo.update_version != null && bundleInfo.update_version != "1.0.0.0" && bundleInfo.update_version.Trim() != string.Empty)
                {
                    Application.UserAppDataRegistry.SetValue("NotifiedVersion", bundleInfo.update_version);
                    DialogResult result = MessageBox.Show(string.Format(TextLib.Update_Force_Message_Param2, currentVersion, bundleInfo.update_version), TextLib.Update_Available, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.Cancel)
                    {
                        exit();
                        return;
                    }
                    else if (result == DialogResult.OK)
                    {
                        StartAutoUpdate(bundleInfo);
                        exit();
                        return;
                    }
                }
                else
                {
                    if (!isStartingApp)
                    {
                        MessageBox.Show(TextLib.No_Update, "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            else
            {
                string notifiedVersion = (string)Application.UserAppDataRegistry.GetValue("NotifiedVersion", "");

                if (isStartingApp && bundleInfo.update_version == notifiedVersion)
                {
                    return;
                }

                if (bundleInfo.update_version != currentVersion && bundleInfo.update_version != null && bundleInfo.update_version != "1.0.0.0" && bundleInfo.update_version.Trim() != string.Empty)
                {
                    Application.UserAppDataRegistry.SetValue("NotifiedVersion", bundleInfo.update_version);
                    DialogResult result = MessageBox.Show(string.Format(TextLib.Update_Message_Param2, currentVersion, bundleInfo.update_version), "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        StartAutoUpdate(bundleInfo);
                        return;
                    }
                }
                else
                {
                    if (!isStartingApp)
                    {
                        MessageBox.Show(TextLib.No_Update, "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// The download name is the text after the last '/' of update_url, so ".../setup.exe" gives
        /// "setup.exe". The bundle folder is wiped and recreated before DownloadProgressForm fills
        /// it. After a confirmed download, the target file is launched once for each downloaded
        /// file whose name occurs in the URL. Errors are only logged.
        /// </summary>
        public void StartAutoUpdate(AppScenarioInfoClientService.ScenarioEditorService.bundle_info bundleInfo)
        {
            string updateUrl = null;
            string fileName = null;
            string appDataLocal = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName + "\\bundle\\";

            try
            {
                updateUrl = bundleInfo.update_url;
                fileName = updateUrl.Substring(updateUrl.LastIndexOf('/') + 1);

                FileInfo targetFile = new FileInfo(appDataLocal + "\\" + fileName);

                if (string.IsNullOrEmpty(updateUrl))
                    return;

                Logger.Info("AutoUpdate Start................................ {0}, {1}", updateUrl, targetFile.FullName);

                // The path ends with a backslash, so FileInfo.Directory is the bundle folder
                // itself. It is deleted recursively, and errors are ignored.
                FileInfo targetPath = new FileInfo(appDataLocal);
                try
                {
                    while (targetPath.Directory.Exists)
                        targetPath.Directory.Delete(true);
                }
                catch { }

                targetPath.Directory.Create();

                DownloadProgressForm dpf = new DownloadProgressForm(appDataLocal, bundleInfo);
                if (DialogResult.OK == dpf.ShowDialog())
                {
                    Logger.Info("Complete download / start install...................................");

                    DirectoryInfo updateTempFolder = new DirectoryInfo(appDataLocal);
                    FileInfo[] temp = updateTempFolder.GetFiles();
                    foreach (FileInfo file in temp)
                    {
                        if (updateUrl.IndexOf(file.Name) >= 0)
                        {
                            Process p = new Process();
                            ProcessStartInfo si = new ProcessStartInfo(targetFile.FullName);
                            p.StartInfo = si;
                            p.Start();
                            p.Dispose();
                        }
                    }
                    Logger.Info("AutoUpdate End................................");
                }
            }
            catch (Exception ex)
            {
                Logger.Warning("AutoUpdate Fail Exception {0} , {1} , {2}", ex.ToString(), updateUrl, appDataLocal);
            }
        }

        /// <summary>
        /// Page JavaScript's close request takes the same confirm-and-exit path as the tray Exit
        /// item.
        /// </summary>
        private void exitScenarioEditor()
        {
            toolStripMenuClose_Click(null, null);
        }

        private void toolStripMenuUpdate_Click(object sender, EventArgs e)
        {
            checkUpdate(false);
        }

        private void toolStripMenuVersion_Click(object sender, EventArgs e)
        {
            (new InfoPopup(Resource.TextLib.Version + " : " + this.version)).ShowDialog();
        }

        /// <summary>
        /// Owner-draws the server list. The padding comes from the edit area: (Height - 2*Y) / 2
        /// uses integer division, minus half the font size. With Height 30, Y 3 and a 14-point
        /// font, that is 12 - 7 = 5. Selected rows get a blue background with white text; other
        /// rows use the combo box's own colours.
        /// </summary>
        private void cbo_LoginServer_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;

            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                comboBoxPadding = (e.Bounds.Height - e.Bounds.Y * 2) / 2 - cbo_LoginServer.Font.Size / 2f;
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 134, 185)), e.Bounds);

                if (e.Index > -1)
                {
                    e.Graphics.DrawString((string)cbo_LoginServer.Items[e.Index], cbo_LoginServer.Font, new SolidBrush(Color.White), new RectangleF(e.Bounds.X + comboBoxPadding, e.Bounds.Y + comboBoxPadding, e.Bounds.Width, e.Bounds.Height));
                }
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(combo.BackColor), e.Bounds);

                if (e.Index > -1)
                {
                    e.Graphics.DrawString((string)cbo_LoginServer.Items[e.Index], cbo_LoginServer.Font, new SolidBrush(cbo_LoginServer.ForeColor), new RectangleF(e.Bounds.X + comboBoxPadding, e.Bounds.Y + comboBoxPadding, e.Bounds.Width, e.Bounds.Height));
                }
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The picture-box buttons share one pattern: moving with no button pressed shows the hover
        /// image, press shows the pressed image and leave restores the normal one.
        /// </summary>
        private void pbox_AppEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                pbox_AppEditor.Image = global::BeldeTix.Properties.Resources.btn_appSE_over;
            }
        }

        private void pbox_AppEditor_MouseDown(object sender, MouseEventArgs e)
        {
            pbox_AppEditor.Image = global::BeldeTix.Properties.Resources.btn_appSE_down;
        }

        private void pbox_AppEditor_MouseLeave(object sender, EventArgs e)
        {
            pbox_AppEditor.Image = global::BeldeTix.Properties.Resources.btn_appSE;
        }

        /// <summary>
        /// The action runs only if the cursor is still over the button on release, so dragging off
        /// a button cancels the click.
        /// </summary>
        private void pbox_AppEditor_MouseUp(object sender, MouseEventArgs e)
        {
            pbox_AppEditor.Image = global::BeldeTix.Properties.Resources.btn_appSE_over;

            if (isCursorOverControl(pbox_AppEditor))
            {
                btn_AppEditor_Click();
            }
            else
            {
                return;
            }
        }

        private void pbox_PCEditor_MouseDown(object sender, MouseEventArgs e)
        {
            pbox_PCEditor.Image = global::BeldeTix.Properties.Resources.btn_pcSE_down;
        }

        private void pbox_PCEditor_MouseLeave(object sender, EventArgs e)
        {
            pbox_PCEditor.Image = global::BeldeTix.Properties.Resources.btn_pcSE;
        }

        private void pbox_PCEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                pbox_PCEditor.Image = global::BeldeTix.Properties.Resources.btn_pcSE_over;
            }
        }

        /// <summary>
        /// The isStartingEditor check stops a second start while btn_PCEditor_Click is still
        /// running.
        /// </summary>
        private void pbox_PCEditor_MouseUp(object sender, MouseEventArgs e)
        {
            pbox_PCEditor.Image = global::BeldeTix.Properties.Resources.btn_pcSE_over;

            if (isCursorOverControl(pbox_PCEditor))
            {
                Logger.Info("=========================================================  start PC Stu.. ");
                if (!isStartingEditor)
                {
                    btn_PCEditor_Click();
                }
            }
            else
            {
                return;
            }
        }

        private void pbox_HIde_MouseDown(object sender, MouseEventArgs e)
        {
            pbox_Hide.Image = global::BeldeTix.Properties.Resources.btn_minimum_down;
        }

        private void pbox_Hide_MouseLeave(object sender, EventArgs e)
        {
            pbox_Hide.Image = global::BeldeTix.Properties.Resources.btn_minimum;
        }

        private void pbox_Hide_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                pbox_Hide.Image = global::BeldeTix.Properties.Resources.btn_minimum_over;
            }
        }

        private void pbox_Hide_MouseUp(object sender, MouseEventArgs e)
        {
            pbox_Hide.Image = global::BeldeTix.Properties.Resources.btn_minimum_over;

            if (isCursorOverControl(pbox_Hide))
            {
                pbox_Min_Click();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Hide changes Visible without setting runByUser, so Launcher_VisibleChanged ignores it
        /// and the tray icon is not touched.
        /// </summary>
        private void pbox_Min_Click()
        {
            this.Hide();
        }

        private void pbox_Close_MouseDown(object sender, MouseEventArgs e)
        {
            pbox_Close.Image = global::BeldeTix.Properties.Resources.btn_x_down;
        }

        private void pbox_Close_MouseLeave(object sender, EventArgs e)
        {
            pbox_Close.Image = global::BeldeTix.Properties.Resources.btn_x;
        }

        private void pbox_Close_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                pbox_Close.Image = global::BeldeTix.Properties.Resources.btn_x_over;
            }
        }

        private void pbox_Close_MouseUp(object sender, MouseEventArgs e)
        {
            pbox_Close.Image = global::BeldeTix.Properties.Resources.btn_x_over;

            if (isCursorOverControl(pbox_Close))
            {
                pbox_Close_Click();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Shows the tray balloon, then calls Close, which Launcher_FormClosing turns into hiding
        /// the window.
        /// </summary>
        private void pbox_Close_Click()
        {
            notifyIcon1.ShowBalloonTip(
                50000,
                TextLib.TrayToolTipTitle, TextLib.TrayToolTipText,
                ToolTipIcon.Info
                );

            this.Close();
        }

        private void pbox_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = e.Location;
            }
        }

        /// <summary>
        /// Moves the form by the mouse's offset from the press point. For example, a press at
        /// (100,20) with the mouse now at (130,25) moves the form 30 pixels right and 5 down. A
        /// press exactly at (0,0) equals Point.Empty and so starts no drag.
        /// </summary>
        private void pbox_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && mouseDownPoint != Point.Empty)
            {
                Point p = new Point(this.Location.X + (e.Location.X - mouseDownPoint.X), this.Location.Y + (e.Location.Y - mouseDownPoint.Y));
                this.Location = p;
            }
        }

        private void pbox_Title_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseDownPoint != Point.Empty)
            {
                mouseDownPoint = Point.Empty;
            }
        }

        /// <summary>
        /// These pictureBox1 handlers are wired to pbox_Setting in the designer; releasing over it
        /// opens the server list editor.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            pbox_Setting.Image = global::BeldeTix.Properties.Resources.btn_setup_down;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pbox_Setting.Image = global::BeldeTix.Properties.Resources.btn_setup;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                pbox_Setting.Image = global::BeldeTix.Properties.Resources.btn_setup_over;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            pbox_Setting.Image = global::BeldeTix.Properties.Resources.btn_setup_over;

            if (isCursorOverControl(pbox_Setting))
            {
                btn_EditServerList_Click();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The OK button ignores the mouse while disabled, that is, while logged in. The label
        /// moves down to 12 when pressed and back to 10 otherwise, to look pushed. The same
        /// handlers are hooked to the label too.
        /// </summary>
        private void pbox_Login_MouseDown(object sender, MouseEventArgs e)
        {
            if (!pbox_Login.Enabled)
            {
                return;
            }

            pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok_down;
            this.lbl_OKButtonText.Top = 12;
        }

        private void pbox_Login_MouseLeave(object sender, EventArgs e)
        {
            if (!pbox_Login.Enabled)
            {
                return;
            }

            pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok;
            this.lbl_OKButtonText.Top = 10;
        }

        private void pbox_Login_MouseMove(object sender, MouseEventArgs e)
        {
            if (!pbox_Login.Enabled)
            {
                return;
            }

            if (e.Button == MouseButtons.None)
            {
                pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok_over;
                this.lbl_OKButtonText.Top = 10;
            }
        }

        private void pbox_Login_MouseUp(object sender, MouseEventArgs e)
        {
            if (!pbox_Login.Enabled)
            {
                return;
            }

            pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok_over;
            this.lbl_OKButtonText.Top = 10;
            // Pumps messages for 100 ms so the hover image is painted before login starts.
            Delay(100);

            if (isCursorOverControl(pbox_Login))
            {
                this.btn_Login_Click();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Both text boxes use this handler, so editing either the ID or the password returns to
        /// the logged-out state.
        /// </summary>
        private void txt_LoginId_TextChanged(object sender, EventArgs e)
        {
            changeLoginState(false);
        }

        /// <summary>
        /// Draws a two-pixel divider across the top of the editor panel, from the App editor
        /// button's left edge to the PC editor button's right edge: dark on row 0, light on row 1.
        /// </summary>
        private void pnl_EditorLauncher_Paint(object sender, PaintEventArgs e)
        {
            Color insetColor = Color.FromArgb(33, 33, 41);
            Color upperColor = Color.FromArgb(93, 95, 120);

            Pen p = new Pen(insetColor);
            Pen pp = new Pen(upperColor);

            e.Graphics.DrawLine(p, new Point(this.pbox_AppEditor.Location.X, 0), new Point(this.pbox_PCEditor.Location.X + this.pbox_PCEditor.Width, 0));
            e.Graphics.DrawLine(pp, new Point(this.pbox_AppEditor.Location.X, 1), new Point(this.pbox_PCEditor.Location.X + this.pbox_PCEditor.Width, 1));
        }

        private void pbox_Login_EnabledChanged(object sender, EventArgs e)
        {
            if (pbox_Login.Enabled)
            {
                pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok;
            }
            else
            {
                pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok_inert;
            }
        }

        private void llb_Auth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OAuth window = new OAuth();
            window.ShowDialog();
        }

        /// <summary>
        /// Builds the login URL from the selected server and loads it; WindowMessageReceiver also
        /// keeps the URL.
        /// </summary>
        private void setWebBrowserURL()
        {
            string selectedUrl = "";
            selectedUrl = su.getServerEntity(cbo_LoginServer.SelectedIndex).LoginPageHost;
            selectedUrl = this.AppendInfo(selectedUrl);

            this.webBrowser1.Load(selectedUrl);
            WindowMessageReceiver.url = selectedUrl;
        }

        private string AppendInfo(string selectedUrl)
        {
            string licenseserver_ip = string.Empty;
            try
            {
                IPAddress ipAddress = NetUtil.GetFirstPrivateIP();
                if (ipAddress != null)
                {
                    licenseserver_ip = ipAddress.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.Info("error in AppendInfo => {0}", ex.ToString());
            }

            return string.Format("{0}?product_type=stu&product_version={1}&internal_ip_address={2}&is_newLauncher=true", selectedUrl, this.version, licenseserver_ip);
        }

        /// <summary>
        /// Deserializing happens before the try block, so malformed JSON throws to the caller,
        /// while a failure building the user only aborts. After a login, the server is saved, the
        /// service client is pointed at the host and the account is refreshed. A login-only request
        /// then writes lui.json and hides. Finally the PC editor is started, or the launcher is
        /// just hidden if a start is already in progress.
        /// </summary>
        public void setToken(object jsonString)
        {
            Dictionary<string, object> values = JsonConvert.DeserializeObject<Dictionary<string, object>>((string)jsonString);
            Logger.Info("setToken");

            try
            {
                this.loginUserInfo = ConstructureLoginUserInfo(values);
            }
            catch
            {
                return;
            }

            // Tokens that arrive while the browser control is not visible are ignored after being
            // parsed.
            if (!webBrowser1.Visible)
            {
                return;
            }

            if (loginUserInfo != null)
            {
                ru.setOptionValueToRegistry("Server", cbo_LoginServer.Text);
                ScenarioInfoServiceClient.SetAppScenarioEditorService(su.getServerEntity(cbo_LoginServer.SelectedIndex).WebServiceHost);
                client.refreshAccountInfo(loginUserInfo.userId, "");

                checkResolution();
                if (forLoginOnly)
                {
                    forLoginOnly = false;
                    saveLoginUserInfoFile();
                    hideThisForm();
                }
            }

            if (loginUserInfo == null)
            {
                return;
            }

            if (!isStartingEditor) 
            {
                btn_PCEditor_Click();
            } 
            else 
            {
                this.pbox_Min_Click();
            }
        }

        /// <summary>
        /// Requires the keys id, userid, user, company_list and access_token; a missing key throws
        /// KeyNotFoundException. Nested JSON arrives as JObject or JArray. A grant_all_company of
        /// "0" means false, and anything else, even null, means true.
        /// </summary>
        public LoginUserInfo ConstructureLoginUserInfo(Dictionary<string, object> values)
        {
            LoginUserInfo loginUser = new LoginUserInfo();

            Console.WriteLine("values => {0}", values);

            string tokenKey = (string)values["id"];
            string userId = (string)values["userid"];

            JObject UserObj = (JObject)values["user"];
            bool isRenewal = ((string)UserObj["grant_all_company"] == "0") ? false : true;
            string plainPassword = (string)UserObj["plain_password"];

            JArray companys = (JArray)values["company_list"];

            string accessToken = (string)values["access_token"];
            bool isRenewalAccessToken = false;
            // A renewal message only registers the new access token and then throws, so setToken
            // stops and the current loginUserInfo stays unchanged.
            if (values.ContainsKey("renewal") && values["renewal"] != null && bool.TryParse(values["renewal"].ToString(), out isRenewalAccessToken) && isRenewalAccessToken)
            {
                Options.registerAccessToken(accessToken);
                throw new Exception();
            }

            CompanyInfo[] companyInfoList = ConstructureCompanyData(companys);

            // An empty id or userid gives null, and setToken then stops without starting the
            // editor.
            if (string.IsNullOrEmpty(tokenKey) || string.IsNullOrEmpty(userId))
            {
                return null;
            }

            Options.userId = loginUser.userId = userId;
            loginUser.grantCompanyInfos = companyInfoList;
            loginUser.isGrantAllCompanies = isRenewal;
            loginUser.isGrantAllCompaniesSpecified = true;
            loginUser.tokenKey = tokenKey;
            loginUser.accessToken = accessToken;
            loginUser.userPassword = plainPassword;
            Options.registerAccessToken(accessToken);

            return loginUser;
        }

        /// <summary>
        /// Null or empty input gives an empty array. Each element supplies company_code and
        /// company_name, and missing fields become null.
        /// </summary>
        public CompanyInfo[] ConstructureCompanyData(JArray companys)
        {
            List<CompanyInfo> companyInfoList = new List<CompanyInfo>();
            if (companys != null && companys.Count > 0)
            {
                foreach (var com in companys)
                {
                    CompanyInfo info = new CompanyInfo();
                    info.companyCode = com.Value<string>("company_code");
                    info.companyName = com.Value<string>("company_name");
                    companyInfoList.Add(info);
                }
            }

            return companyInfoList.ToArray();
        }

        /// <summary>
        /// Converts the screen cursor position to the control's client coordinates and allows one
        /// pixel of slack on each side. For a 160 by 49 control, (-1, 50) counts as inside and (-2,
        /// 0) does not.
        /// </summary>
        private bool isCursorOverControl(Control c)
        {
            Point p = c.PointToClient(Cursor.Position);

            // If the mouse is over this Control, the X and Y
            // coordinates of its mousePoint will be
            // positive numbers.
            if (p.X >= -1
                && p.Y >= -1
                && p.X <= c.Width + 1
                && p.Y <= c.Height + 1)
            {
                return true;
            }

            return false;
        }

        public void logout()
        {
        }

        private void logoutOld()
        {
            try
            {
                webBrowser1.ExecuteScriptAsync("__logout");
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Spins until MS milliseconds have passed, calling DoEvents each turn. Other handlers,
        /// including re-entrant clicks, can run during the wait.
        /// </summary>
        public static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }

            return DateTime.Now;
        }

        private bool existLicenseFile()
        {
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\license.lic"))
                return true;

            return false;
        }
        /// <summary>
        /// Any read error returns "", which validateLicense reports as a bad license file.
        /// </summary>
        private string laodLicenseFile()
        {
            string licenseFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\license.lic";
            string data = "";

            try
            {
                data = System.IO.File.ReadAllText(licenseFilePath);
            }
            catch { }

            return data;
        }

        /// <summary>
        /// Sets Options.scale from the form's DPI, so 120 DPI gives 1.25; CallByJs uses it for
        /// setBrowserSize. In licensed mode the PC editor starts as soon as the form first appears.
        /// </summary>
        private void Launcher_Shown(object sender, EventArgs e)
        {
            Logger.Info("=========================================================  Launcher_Shown");

            using (Graphics g = this.CreateGraphics())
            {
                Options.scale = g.DpiX / 96f;
            }

            if (isLicensed)
            {
                Logger.Info("=========================================================  start PC Stu.. License mode");
                if (!isStartingEditor) 
                { 
                    btn_PCEditor_Click();
                }
            }
        }

        /// <summary>
        /// The designer timer fires every 3,600,000 ms, that is, hourly. A check runs only on a
        /// tick within local hour 9. MirelorSSUpdate.exe is used if present, otherwise
        /// MirelorSSLauncher.exe.
        /// </summary>
        private void tm_UpdateCheck_Tick(object sender, EventArgs e)
        {
            Logger.Info("=========================================================  update check");

            string updateCheckFileName = AppDomain.CurrentDomain.BaseDirectory + "MirelorSSLauncher.exe";
            string updateFileName = AppDomain.CurrentDomain.BaseDirectory + "MirelorSSUpdate.exe";

            if (File.Exists(updateFileName))
            {
                updateCheckFileName = updateFileName;
            }

            if (System.DateTime.Now.Hour == 9)
            {
                bool updateExist = updateCheck(updateCheckFileName, Options.updateUrl);

                if (updateExist)
                {
                    Logger.Info("CheckAutoUpdateFile() !! : Current Time is : {0}", System.DateTime.Now.Hour);
                    notifyIcon1.ShowBalloonTip(
                            50000,
                            TextLib.ScenarioStudioLauncher, TextLib.AvailableUpdate,
                            ToolTipIcon.Info
                            );
                }
            }
        }


        /// <summary>
        /// Runs the checker with the quoted update URL and "-c", then blocks until it exits. Exit
        /// code 1 means an update exists; any other code means none.
        /// </summary>
        public bool updateCheck(string updateCheckFileName, string updateUrl)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo();
            p.StartInfo.FileName = updateCheckFileName;
            p.StartInfo.Arguments = "\"" + updateUrl + "\"" + " -c";
            p.Start();

            p.WaitForExit();
            bool updateExist = p.ExitCode == 1;
            Logger.Info("**** UpdateCheck file path : {0} *** Is Update Exist? : {1}", updateCheckFileName, updateExist);
            return updateExist;
        }

        /// <summary>
        /// Groups the files in the log folder by date for the report dialog. Files ending in ".log"
        /// are keyed by the current time. Other files need an extension of at least 9 characters in
        /// the form .yyyyMMdd, which is rebuilt as yyyy/MM/dd and parsed; shorter or unparseable
        /// extensions are skipped. The user ID is null when nobody is logged in.
        /// </summary>
        private void toolStripMenuSendLogs_Click(object sender, EventArgs e)
        {
            string[] files = null;
            if (Directory.Exists(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER) && Directory.GetFiles(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER) != null)
            {
                files = Directory.GetFiles(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER);
                if (files.Length > 0)
                {
                    Dictionary<DateTime, List<string>> logEntries = new Dictionary<DateTime, List<string>>();
                    foreach (var f in files)
                    {
                        if (Path.GetExtension(f) == ".log")
                        {
                            DateTime dt = DateTime.Now;
                            if (logEntries.ContainsKey(dt))
                            {
                                logEntries[dt].Add(f);
                            }
                            else
                            {
                                logEntries.Add(dt, new List<string> { f });
                            }
                            continue;
                        }

                        string extension = Path.GetExtension(f);
                        DateTime dt2;
                        if (extension != ".log" && extension.Length >= 9 && DateTime.TryParse(string.Format("{0}/{1}/{2}", extension.Substring(1, 4), extension.Substring(5, 2), extension.Substring(7, 2)), out dt2))
                        {
                            if (logEntries.ContainsKey(dt2))
                            {
                                logEntries[dt2].Add(f);
                            }
                            else
                            {
                                logEntries.Add(dt2, new List<string> { f });
                            }
                        }
                    }

                    string userId = this.loginUserInfo?.userId;
                    ErrorReportCalendarForm f2 = new ErrorReportCalendarForm(Options.errorReportHost, userId, "StuLogs", logEntries);
                    f2.catchExceptionSendLogCallback += Ercf_catchExceptionSendLogCallback;
                    f2.ShowDialog();
                }
            }
        }

        private void Ercf_catchExceptionSendLogCallback(Exception ex)
        {
            Logger.Info("error when send log files => {0}", ex.ToString());
        }

        private void toolStripMenuDevTools_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowDevTools();
        }

        /// <summary>
        /// The dev-tools item is shown only when the use_dev_tools variable parses as true. The
        /// machine-level value is read first, and the user-level value only if the machine one is
        /// empty.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            string useDevTools = Environment.GetEnvironmentVariable("use_dev_tools", EnvironmentVariableTarget.Machine);
            bool useDevToolsResult = false;
            if (string.IsNullOrEmpty(useDevTools))
            {
                useDevTools = Environment.GetEnvironmentVariable("use_dev_tools", EnvironmentVariableTarget.User);
            }

            if (!string.IsNullOrEmpty(useDevTools))
            {
                if (bool.TryParse(useDevTools, out useDevToolsResult))
                {
                    toolStripMenuDevTools.Visible = useDevToolsResult;
                }
                else
                {
                    this.toolStripMenuDevTools.Visible = false;
                }
            }
            else
            {
                this.toolStripMenuDevTools.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the tray icon, the context menu
        /// and the update timer.
        /// </summary>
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
        /// Designer layout. The tray icon is visible from the start, and the update timer is
        /// enabled with a one-hour interval. The form is borderless with KeyPreview on, and the
        /// title, close and minimize picture boxes start hidden. Both credential text boxes share
        /// one TextChanged handler, and the OK label shares the login button's mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Launcher));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuSendLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDevTools = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Login = new System.Windows.Forms.Panel();
            this.pnl_OAuth = new System.Windows.Forms.Panel();
            this.pnl_MirelorAccount = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_IdTextBox = new System.Windows.Forms.Panel();
            this.txt_LoginId = new System.Windows.Forms.TextBox();
            this.pnl_PwTextBox = new System.Windows.Forms.Panel();
            this.txt_LoginPW = new System.Windows.Forms.TextBox();
            this.pbox_Login = new System.Windows.Forms.PictureBox();
            this.lbl_OKButtonText = new System.Windows.Forms.Label();
            this.pnl_ServerList = new System.Windows.Forms.Panel();
            this.cbo_LoginServer = new System.Windows.Forms.ComboBox();
            this.pbox_Setting = new System.Windows.Forms.PictureBox();
            this.pnl_EditorLauncher = new System.Windows.Forms.Panel();
            this.pbox_PCEditor = new System.Windows.Forms.PictureBox();
            this.pbox_AppEditor = new System.Windows.Forms.PictureBox();
            this.pbox_Title = new System.Windows.Forms.PictureBox();
            this.pbox_Close = new System.Windows.Forms.PictureBox();
            this.pbox_Hide = new System.Windows.Forms.PictureBox();
            this.tm_UpdateCheck = new System.Windows.Forms.Timer(this.components);
            this.chk_RememberPassword = new UserCheckBox();
            this.chk_RememberId = new UserCheckBox();
            this.contextMenuStrip1.SuspendLayout();
            this.pnl_Login.SuspendLayout();
            this.pnl_MirelorAccount.SuspendLayout();
            this.pnl_IdTextBox.SuspendLayout();
            this.pnl_PwTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Login)).BeginInit();
            this.pbox_Login.SuspendLayout();
            this.pnl_ServerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Setting)).BeginInit();
            this.pnl_EditorLauncher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_PCEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AppEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Title)).BeginInit();
            this.pbox_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Hide)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Scenario editor launcher is running.";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuOpen,
            this.toolStripMenuUpdate,
            this.toolStripMenuVersion,
            this.toolStripMenuSendLogs,
            this.toolStripMenuClose,
            this.toolStripMenuDevTools});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(183, 136);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuOpen
            // 
            this.toolStripMenuOpen.Name = "toolStripMenuOpen";
            this.toolStripMenuOpen.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuOpen.Text = "toolStripMenuOpen";
            this.toolStripMenuOpen.Click += new System.EventHandler(this.toolStripMenuOpen_Click);
            // 
            // toolStripMenuUpdate
            // 
            this.toolStripMenuUpdate.Name = "toolStripMenuUpdate";
            this.toolStripMenuUpdate.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuUpdate.Text = "Check for updates";
            this.toolStripMenuUpdate.Visible = false;
            this.toolStripMenuUpdate.Click += new System.EventHandler(this.toolStripMenuUpdate_Click);
            // 
            // toolStripMenuVersion
            // 
            this.toolStripMenuVersion.Name = "toolStripMenuVersion";
            this.toolStripMenuVersion.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuVersion.Text = "version";
            this.toolStripMenuVersion.Click += new System.EventHandler(this.toolStripMenuVersion_Click);
            // 
            // toolStripMenuSendLogs
            // 
            this.toolStripMenuSendLogs.Name = "toolStripMenuSendLogs";
            this.toolStripMenuSendLogs.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuSendLogs.Click += new System.EventHandler(this.toolStripMenuSendLogs_Click);
            // 
            // toolStripMenuClose
            // 
            this.toolStripMenuClose.Name = "toolStripMenuClose";
            this.toolStripMenuClose.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuClose.Text = "toolStripMenuItem1";
            this.toolStripMenuClose.Click += new System.EventHandler(this.toolStripMenuClose_Click);
            // 
            // toolStripMenuDevTools
            // 
            this.toolStripMenuDevTools.Name = "toolStripMenuDevTools";
            this.toolStripMenuDevTools.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuDevTools.Text = "Show dev tools";
            this.toolStripMenuDevTools.Visible = false;
            this.toolStripMenuDevTools.Click += new System.EventHandler(this.toolStripMenuDevTools_Click);
            // 
            // pnl_Login
            // 
            this.pnl_Login.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Login.Controls.Add(this.pnl_OAuth);
            this.pnl_Login.Controls.Add(this.pnl_MirelorAccount);
            this.pnl_Login.Controls.Add(this.pnl_ServerList);
            this.pnl_Login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Login.Location = new System.Drawing.Point(0, 53);
            this.pnl_Login.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Login.Name = "pnl_Login";
            this.pnl_Login.Size = new System.Drawing.Size(456, 269);
            this.pnl_Login.TabIndex = 49;
            // 
            // pnl_OAuth
            // 
            this.pnl_OAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OAuth.Location = new System.Drawing.Point(0, 228);
            this.pnl_OAuth.Name = "pnl_OAuth";
            this.pnl_OAuth.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_OAuth.Size = new System.Drawing.Size(456, 41);
            this.pnl_OAuth.TabIndex = 65;
            this.pnl_OAuth.Visible = false;
            // 
            // pnl_MirelorAccount
            // 
            this.pnl_MirelorAccount.Controls.Add(this.label6);
            this.pnl_MirelorAccount.Controls.Add(this.label1);
            this.pnl_MirelorAccount.Controls.Add(this.pnl_IdTextBox);
            this.pnl_MirelorAccount.Controls.Add(this.chk_RememberPassword);
            this.pnl_MirelorAccount.Controls.Add(this.pnl_PwTextBox);
            this.pnl_MirelorAccount.Controls.Add(this.chk_RememberId);
            this.pnl_MirelorAccount.Controls.Add(this.pbox_Login);
            this.pnl_MirelorAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_MirelorAccount.Location = new System.Drawing.Point(0, 59);
            this.pnl_MirelorAccount.Name = "pnl_MirelorAccount";
            this.pnl_MirelorAccount.Size = new System.Drawing.Size(456, 169);
            this.pnl_MirelorAccount.TabIndex = 64;
            this.pnl_MirelorAccount.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.label6.Location = new System.Drawing.Point(28, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 19);
            this.label6.TabIndex = 53;
            this.label6.Text = "ID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.label1.Location = new System.Drawing.Point(28, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 19);
            this.label1.TabIndex = 52;
            this.label1.Text = "PW";
            // 
            // pnl_IdTextBox
            // 
            this.pnl_IdTextBox.BackColor = System.Drawing.Color.White;
            this.pnl_IdTextBox.BackgroundImage = global::BeldeTix.Properties.Resources.InputBox;
            this.pnl_IdTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnl_IdTextBox.Controls.Add(this.txt_LoginId);
            this.pnl_IdTextBox.Location = new System.Drawing.Point(79, 5);
            this.pnl_IdTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_IdTextBox.Name = "pnl_IdTextBox";
            this.pnl_IdTextBox.Padding = new System.Windows.Forms.Padding(10);
            this.pnl_IdTextBox.Size = new System.Drawing.Size(281, 42);
            this.pnl_IdTextBox.TabIndex = 58;
            // 
            // txt_LoginId
            // 
            this.txt_LoginId.BackColor = System.Drawing.Color.White;
            this.txt_LoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_LoginId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_LoginId.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_LoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(66)))), ((int)(((byte)(68)))));
            this.txt_LoginId.Location = new System.Drawing.Point(10, 10);
            this.txt_LoginId.Name = "txt_LoginId";
            this.txt_LoginId.Size = new System.Drawing.Size(261, 22);
            this.txt_LoginId.TabIndex = 1;
            this.txt_LoginId.TextChanged += new System.EventHandler(this.txt_LoginId_TextChanged);
            // 
            // pnl_PwTextBox
            // 
            this.pnl_PwTextBox.BackColor = System.Drawing.Color.White;
            this.pnl_PwTextBox.BackgroundImage = global::BeldeTix.Properties.Resources.InputBox;
            this.pnl_PwTextBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnl_PwTextBox.Controls.Add(this.txt_LoginPW);
            this.pnl_PwTextBox.Location = new System.Drawing.Point(79, 50);
            this.pnl_PwTextBox.Name = "pnl_PwTextBox";
            this.pnl_PwTextBox.Padding = new System.Windows.Forms.Padding(10);
            this.pnl_PwTextBox.Size = new System.Drawing.Size(281, 42);
            this.pnl_PwTextBox.TabIndex = 59;
            // 
            // txt_LoginPW
            // 
            this.txt_LoginPW.BackColor = System.Drawing.Color.White;
            this.txt_LoginPW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_LoginPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_LoginPW.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_LoginPW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(66)))), ((int)(((byte)(68)))));
            this.txt_LoginPW.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_LoginPW.Location = new System.Drawing.Point(10, 10);
            this.txt_LoginPW.Name = "txt_LoginPW";
            this.txt_LoginPW.Size = new System.Drawing.Size(261, 22);
            this.txt_LoginPW.TabIndex = 2;
            this.txt_LoginPW.UseSystemPasswordChar = true;
            this.txt_LoginPW.TextChanged += new System.EventHandler(this.txt_LoginId_TextChanged);
            // 
            // pbox_Login
            // 
            this.pbox_Login.BackColor = System.Drawing.Color.Transparent;
            this.pbox_Login.Controls.Add(this.lbl_OKButtonText);
            this.pbox_Login.Image = global::BeldeTix.Properties.Resources.btn_ok;
            this.pbox_Login.Location = new System.Drawing.Point(245, 115);
            this.pbox_Login.Name = "pbox_Login";
            this.pbox_Login.Size = new System.Drawing.Size(115, 46);
            this.pbox_Login.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Login.TabIndex = 61;
            this.pbox_Login.TabStop = false;
            this.pbox_Login.EnabledChanged += new System.EventHandler(this.pbox_Login_EnabledChanged);
            this.pbox_Login.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseDown);
            this.pbox_Login.MouseLeave += new System.EventHandler(this.pbox_Login_MouseLeave);
            this.pbox_Login.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseMove);
            this.pbox_Login.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseUp);
            // 
            // lbl_OKButtonText
            // 
            this.lbl_OKButtonText.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OKButtonText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_OKButtonText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.lbl_OKButtonText.Location = new System.Drawing.Point(0, 10);
            this.lbl_OKButtonText.Name = "lbl_OKButtonText";
            this.lbl_OKButtonText.Size = new System.Drawing.Size(115, 26);
            this.lbl_OKButtonText.TabIndex = 62;
            this.lbl_OKButtonText.Text = "OK";
            this.lbl_OKButtonText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_OKButtonText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseDown);
            this.lbl_OKButtonText.MouseLeave += new System.EventHandler(this.pbox_Login_MouseLeave);
            this.lbl_OKButtonText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseMove);
            this.lbl_OKButtonText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_Login_MouseUp);
            // 
            // pnl_ServerList
            // 
            this.pnl_ServerList.Controls.Add(this.cbo_LoginServer);
            this.pnl_ServerList.Controls.Add(this.pbox_Setting);
            this.pnl_ServerList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ServerList.Location = new System.Drawing.Point(0, 0);
            this.pnl_ServerList.Name = "pnl_ServerList";
            this.pnl_ServerList.Size = new System.Drawing.Size(456, 59);
            this.pnl_ServerList.TabIndex = 63;
            // 
            // cbo_LoginServer
            // 
            this.cbo_LoginServer.BackColor = System.Drawing.Color.White;
            this.cbo_LoginServer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbo_LoginServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_LoginServer.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo_LoginServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(66)))), ((int)(((byte)(68)))));
            this.cbo_LoginServer.FormattingEnabled = true;
            this.cbo_LoginServer.IntegralHeight = false;
            this.cbo_LoginServer.Location = new System.Drawing.Point(32, 13);
            this.cbo_LoginServer.Name = "cbo_LoginServer";
            this.cbo_LoginServer.Size = new System.Drawing.Size(281, 30);
            this.cbo_LoginServer.TabIndex = 54;
            this.cbo_LoginServer.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_LoginServer_DrawItem);
            this.cbo_LoginServer.SelectedIndexChanged += new System.EventHandler(this.cbo_LoginServer_SelectedIndexChanged);
            // 
            // pbox_Setting
            // 
            this.pbox_Setting.BackColor = System.Drawing.Color.Transparent;
            this.pbox_Setting.Image = global::BeldeTix.Properties.Resources.btn_setup;
            this.pbox_Setting.Location = new System.Drawing.Point(319, 13);
            this.pbox_Setting.Name = "pbox_Setting";
            this.pbox_Setting.Size = new System.Drawing.Size(42, 40);
            this.pbox_Setting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Setting.TabIndex = 60;
            this.pbox_Setting.TabStop = false;
            this.pbox_Setting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pbox_Setting.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pbox_Setting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pbox_Setting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // pnl_EditorLauncher
            // 
            this.pnl_EditorLauncher.BackColor = System.Drawing.Color.Transparent;
            this.pnl_EditorLauncher.Controls.Add(this.pbox_PCEditor);
            this.pnl_EditorLauncher.Controls.Add(this.pbox_AppEditor);
            this.pnl_EditorLauncher.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_EditorLauncher.Location = new System.Drawing.Point(0, 322);
            this.pnl_EditorLauncher.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_EditorLauncher.Name = "pnl_EditorLauncher";
            this.pnl_EditorLauncher.Size = new System.Drawing.Size(456, 105);
            this.pnl_EditorLauncher.TabIndex = 50;
            this.pnl_EditorLauncher.Visible = false;
            this.pnl_EditorLauncher.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_EditorLauncher_Paint);
            // 
            // pbox_PCEditor
            // 
            this.pbox_PCEditor.BackColor = System.Drawing.Color.Transparent;
            this.pbox_PCEditor.Image = global::BeldeTix.Properties.Resources.btn_pcSE;
            this.pbox_PCEditor.Location = new System.Drawing.Point(201, 26);
            this.pbox_PCEditor.Name = "pbox_PCEditor";
            this.pbox_PCEditor.Size = new System.Drawing.Size(160, 49);
            this.pbox_PCEditor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_PCEditor.TabIndex = 6;
            this.pbox_PCEditor.TabStop = false;
            this.pbox_PCEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_PCEditor_MouseDown);
            this.pbox_PCEditor.MouseLeave += new System.EventHandler(this.pbox_PCEditor_MouseLeave);
            this.pbox_PCEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_PCEditor_MouseMove);
            this.pbox_PCEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_PCEditor_MouseUp);
            // 
            // pbox_AppEditor
            // 
            this.pbox_AppEditor.BackColor = System.Drawing.Color.Transparent;
            this.pbox_AppEditor.Image = global::BeldeTix.Properties.Resources.btn_appSE;
            this.pbox_AppEditor.Location = new System.Drawing.Point(32, 26);
            this.pbox_AppEditor.Name = "pbox_AppEditor";
            this.pbox_AppEditor.Size = new System.Drawing.Size(160, 49);
            this.pbox_AppEditor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_AppEditor.TabIndex = 5;
            this.pbox_AppEditor.TabStop = false;
            this.pbox_AppEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_AppEditor_MouseDown);
            this.pbox_AppEditor.MouseLeave += new System.EventHandler(this.pbox_AppEditor_MouseLeave);
            this.pbox_AppEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_AppEditor_MouseMove);
            this.pbox_AppEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_AppEditor_MouseUp);
            // 
            // pbox_Title
            // 
            this.pbox_Title.BackColor = System.Drawing.Color.Transparent;
            this.pbox_Title.Controls.Add(this.pbox_Close);
            this.pbox_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbox_Title.Image = global::BeldeTix.Properties.Resources.titlebar;
            this.pbox_Title.Location = new System.Drawing.Point(0, 0);
            this.pbox_Title.Margin = new System.Windows.Forms.Padding(0);
            this.pbox_Title.Name = "pbox_Title";
            this.pbox_Title.Size = new System.Drawing.Size(456, 53);
            this.pbox_Title.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Title.TabIndex = 51;
            this.pbox_Title.TabStop = false;
            this.pbox_Title.Visible = false;
            this.pbox_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_Title_MouseDown);
            this.pbox_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_Title_MouseMove);
            this.pbox_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_Title_MouseUp);
            // 
            // pbox_Close
            // 
            this.pbox_Close.BackColor = System.Drawing.Color.Transparent;
            this.pbox_Close.Image = global::BeldeTix.Properties.Resources.btn_x;
            this.pbox_Close.Location = new System.Drawing.Point(354, 14);
            this.pbox_Close.Name = "pbox_Close";
            this.pbox_Close.Size = new System.Drawing.Size(20, 21);
            this.pbox_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Close.TabIndex = 7;
            this.pbox_Close.TabStop = false;
            this.pbox_Close.Visible = false;
            this.pbox_Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_Close_MouseDown);
            this.pbox_Close.MouseLeave += new System.EventHandler(this.pbox_Close_MouseLeave);
            this.pbox_Close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_Close_MouseMove);
            this.pbox_Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_Close_MouseUp);
            // 
            // pbox_Hide
            // 
            this.pbox_Hide.BackColor = System.Drawing.Color.Transparent;
            this.pbox_Hide.Image = global::BeldeTix.Properties.Resources.btn_minimum;
            this.pbox_Hide.Location = new System.Drawing.Point(320, 14);
            this.pbox_Hide.Name = "pbox_Hide";
            this.pbox_Hide.Size = new System.Drawing.Size(20, 21);
            this.pbox_Hide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbox_Hide.TabIndex = 7;
            this.pbox_Hide.TabStop = false;
            this.pbox_Hide.Visible = false;
            this.pbox_Hide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbox_HIde_MouseDown);
            this.pbox_Hide.MouseLeave += new System.EventHandler(this.pbox_Hide_MouseLeave);
            this.pbox_Hide.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbox_Hide_MouseMove);
            this.pbox_Hide.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbox_Hide_MouseUp);
            // 
            // tm_UpdateCheck
            // 
            this.tm_UpdateCheck.Enabled = true;
            this.tm_UpdateCheck.Interval = 3600000;
            this.tm_UpdateCheck.Tick += new System.EventHandler(this.tm_UpdateCheck_Tick);
            // 
            // chk_RememberPassword
            // 
            this.chk_RememberPassword.AutoSize = true;
            this.chk_RememberPassword.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chk_RememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.chk_RememberPassword.Checked = true;
            this.chk_RememberPassword.CheckedImage = global::BeldeTix.Properties.Resources.checkbox1;
            this.chk_RememberPassword.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_RememberPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.chk_RememberPassword.Gap = 20;
            this.chk_RememberPassword.Location = new System.Drawing.Point(32, 140);
            this.chk_RememberPassword.Margin = new System.Windows.Forms.Padding(0);
            this.chk_RememberPassword.Name = "chk_RememberPassword";
            this.chk_RememberPassword.Size = new System.Drawing.Size(100, 22);
            this.chk_RememberPassword.TabIndex = 4;
            this.chk_RememberPassword.unCheckedImage = global::BeldeTix.Properties.Resources.checkbox0;
            // 
            // chk_RememberId
            // 
            this.chk_RememberId.AutoSize = true;
            this.chk_RememberId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chk_RememberId.BackColor = System.Drawing.Color.Transparent;
            this.chk_RememberId.Checked = true;
            this.chk_RememberId.CheckedImage = global::BeldeTix.Properties.Resources.checkbox1;
            this.chk_RememberId.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_RememberId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.chk_RememberId.Gap = 20;
            this.chk_RememberId.Location = new System.Drawing.Point(32, 111);
            this.chk_RememberId.Margin = new System.Windows.Forms.Padding(0);
            this.chk_RememberId.Name = "chk_RememberId";
            this.chk_RememberId.Size = new System.Drawing.Size(100, 22);
            this.chk_RememberId.TabIndex = 3;
            this.chk_RememberId.unCheckedImage = global::BeldeTix.Properties.Resources.checkbox0;
            // 
            // Launcher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(53)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(456, 427);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Login);
            this.Controls.Add(this.pbox_Hide);
            this.Controls.Add(this.pnl_EditorLauncher);
            this.Controls.Add(this.pbox_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(388, 0);
            this.Name = "Launcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Launcher_FormClosing);
            this.Shown += new System.EventHandler(this.Launcher_Shown);
            this.VisibleChanged += new System.EventHandler(this.Launcher_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Launcher_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnl_Login.ResumeLayout(false);
            this.pnl_MirelorAccount.ResumeLayout(false);
            this.pnl_MirelorAccount.PerformLayout();
            this.pnl_IdTextBox.ResumeLayout(false);
            this.pnl_IdTextBox.PerformLayout();
            this.pnl_PwTextBox.ResumeLayout(false);
            this.pnl_PwTextBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Login)).EndInit();
            this.pbox_Login.ResumeLayout(false);
            this.pnl_ServerList.ResumeLayout(false);
            this.pnl_ServerList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Setting)).EndInit();
            this.pnl_EditorLauncher.ResumeLayout(false);
            this.pnl_EditorLauncher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_PCEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_AppEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Title)).EndInit();
            this.pbox_Title.ResumeLayout(false);
            this.pbox_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_Hide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuOpen;
        private System.Windows.Forms.Panel pnl_Login;
        public System.Windows.Forms.ComboBox cbo_LoginServer;
        private System.Windows.Forms.TextBox txt_LoginId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_LoginPW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_EditorLauncher;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuVersion;
        private System.Windows.Forms.PictureBox pbox_Title;
        private System.Windows.Forms.PictureBox pbox_AppEditor;
        private System.Windows.Forms.PictureBox pbox_PCEditor;
        private System.Windows.Forms.PictureBox pbox_Close;
        private System.Windows.Forms.PictureBox pbox_Setting;
        private System.Windows.Forms.PictureBox pbox_Login;
        private System.Windows.Forms.Label lbl_OKButtonText;
        private System.Windows.Forms.Panel pnl_PwTextBox;
        private System.Windows.Forms.Panel pnl_IdTextBox;
        private UserCheckBox chk_RememberId;
        private UserCheckBox chk_RememberPassword;
        private System.Windows.Forms.Panel pnl_ServerList;
        private System.Windows.Forms.Panel pnl_OAuth;
        private System.Windows.Forms.Panel pnl_MirelorAccount;
        private System.Windows.Forms.PictureBox pbox_Hide;
        private System.Windows.Forms.Timer tm_UpdateCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSendLogs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDevTools;
    }
}
