/*
 * Runs a device registration dialog that registers this machine with a central server under an
 * account and a display name. The register button calls CheckPamAuth to check the fields and
 * credentials. If the advanced checkbox is ticked, it then calls CheckPamKey. Finally it calls
 * RegisterDevice, which decides whether to keep the stored key, take a typed key or generate a
 * fresh one (through GetNewPamKey and CheckUnregistPam), and writes the outcome to the registry.
 * RegistPamByCmdLine runs the same checks without dialogs and reports each outcome through
 * WM_COPYDATA to the window whose handle it was given. The methods share qmsService,
 * cmdSenderHandle, IsChagedKey and the checkbox state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using WebSiteMonitorTray.Properties;

using Microsoft.Win32;

using net.beltero.bsl.utils;
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.collector.webclient.Argos;

using net.jalbevio.common;
using net.jalbevio.WinApis;
using static WebSiteMonitorTray.WmCopyDataInTray;
using System.Diagnostics;

namespace WebSiteMonitorTray
{
    public partial class RegistDeviceForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Server client built by InitQmsService in the constructor; every CheckRegistAccount and
        /// RegisterPAM call in this class receives it, so it must exist before any register path
        /// runs.
        /// </summary>
        private QMSService qmsService;
        /// <summary>
        /// Stays empty in the shown code; RegisterDevice copies it into the device record's
        /// browserType.
        /// </summary>
        string browsrType = "";
        string browserVersion = "";

        public bool bChangeKey;
        /// <summary>
        /// Window handle that receives WM_COPYDATA replies; only RegistPamByCmdLine sets it, and
        /// while it is zero SendCompletedMessageByCmd returns without sending, so dialog-driven
        /// runs send no messages.
        /// </summary>
        private int cmdSenderHandle;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_uxRobotName;
        private WatermarkTextBox textBox_uxRobotName;
        private System.Windows.Forms.Button btn_register;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label_account;
        private WatermarkTextBox textBox_account;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadPanel radPanel_Bottom;
        private Telerik.WinControls.UI.CollapsiblePanelControlsContainer ControlsContainer;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox_UseAdvanced;
        private WatermarkTextBox textBox_pamKey;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel_Advanced;
        private System.Windows.Forms.Label label_password;
        private WatermarkTextBox textBox_password;

        public RegistDeviceForm(string title)
        {
            // Must run first, because every following line sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitTextLanguage();
            this.Text  = title;
            this.Icon  = Resources.MIRELOR_PAM_Service;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Fills the text boxes from the registry and sets the watermark texts before the form
            // is shown; InitQmsService then prepares the server client that the button handlers
            // need.
            InitDefaultValue();
            InitQmsService();

            // The Expanded and Collapsed handlers change the form height by the same 38, so the
            // panel's open state and the form height must stay paired.
            this.radCollapsiblePanel_Advanced.IsExpanded = false;

            // An empty context menu takes the paste and cut menu away from the key box; typed
            // input is filtered by textBox_pamKey_KeyPress and cleaned by textBox_pamKey_Leave.
            this.textBox_pamKey.ContextMenu = new ContextMenu();
            this.textBox_pamKey.ImeMode = ImeMode.Disable;
            // Upper casing here matches the ToUpper calls in RegisterDevice and CheckPamKey, so
            // the key is compared and stored in one case.
            this.textBox_pamKey.CharacterCasing = CharacterCasing.Upper;

            // Cleared per form instance; RegisterDevice sets it when the key in use changes or a
            // new key is generated, so the caller can read it after the form closes.
            this.IsChagedKey = false;
        }

        //WBService 타임아웃 예외 처리
        void InitQmsService()
        {
            bool useFromSSL = UserEnvironment.CENTER_SERVER_INFO.StartsWith("https://");

            qmsService = new QMSService(UserEnvironment.CENTER_SERVER_INFO, useFromSSL);
            // All server calls in this class go through this client and share this 30000 timeout
            // value.
            qmsService.Timeout = 30000;
        }

        void InitTextLanguage()
        {
            // The account label is a fixed literal, while the other labels come from localized
            // resources.
            this.label_account.Text      = "E-mail";
            this.label_uxRobotName.Text  = Resources.String_Regist_uxrobotName;
            this.radCheckBox_UseAdvanced.Text  = Resources.String_Regist_InputPamKey;

            // Makes the password box mask its input.
            this.textBox_password.bUsePasswordString = true;
        }

        void InitDefaultValue()
        {
            // Prior values are loaded only when the stored bRegistDevice flag reads 1; with the
            // default 0 (never registered) the boxes stay empty and show their watermarks.
            if ((int)MirelorRegistry.ReadMirelorReg("bRegistDevice", 0, UserEnvironment.SAM_SAVE_LOCATION) == 1)
            {
                textBox_account.Text    = (string)MirelorRegistry.ReadMirelorReg("deviceAccount", "", UserEnvironment.SAM_SAVE_LOCATION);
                textBox_uxRobotName.Text = (string)MirelorRegistry.ReadMirelorReg("deviceName", "", UserEnvironment.SAM_SAVE_LOCATION);
                string accountType = (string)MirelorRegistry.ReadMirelorReg("accountType", "local", UserEnvironment.SAM_SAVE_LOCATION);
            }

            // These same resource strings are rejected by CheckPamAuth, RegisterDevice and
            // CheckPamKey, so a box whose text equals its watermark counts as empty.
            textBox_account.SetWatermarkText     = Resources.String_Message_Account_Input;
            textBox_uxRobotName.SetWatermarkText = Resources.String_Message_UXRobotName_Input;
            textBox_pamKey.SetWatermarkText      = Resources.String_Message_Pam_Key_Input;

            textBox_password.SetWatermarkText    = Resources.String_Message_Password_Input;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The three gates run in this order, and each shows its own message and returns on
        /// failure; RegisterDevice is reached only when the earlier gates pass.
        /// </summary>
        private void btn_register_Click(object sender, EventArgs e)
        {
            if(!CheckPamAuth(textBox_account.Text, textBox_password.Text, textBox_uxRobotName.Text))
            {
                return;
            }

            // The typed key is checked against the server only in advanced mode; otherwise
            // RegisterDevice works from the stored key.
            if (this.radCheckBox_UseAdvanced.Checked && !CheckPamKey(textBox_account.Text))
            {
                return;
            }

            // The form closes only on success; on failure it stays open with the entered values so
            // the user can correct them.
            if (RegisterDevice(textBox_account.Text, textBox_uxRobotName.Text, this.browsrType))
            {
                MirelorMessageBox.ShowDialog(Resources.String_Menu_RegistDevice, Resources.String_Regist_Success);

                string serviceManagerName = (string)CommonResources.GetCommonResources.GetResources("Term_ServiceName_Manager");
                ServiceManager serviceManager = new ServiceManager();

                // A manager service that is running is restarted so that it picks up the new
                // registration; a stopped service is left stopped.
                if (!serviceManager.IsStopManagerService())
                {
                    serviceManager.ControlManagerService(K_ServiceControl.Restart);
                }

                this.Close();
            }
        }

        /// <summary>
        /// Returns true only after a registration is stored, either through the local auth-key
        /// shortcut or through a successful RegisterPAM call. With bCmdLine set, every outcome is
        /// sent to cmdSenderHandle instead of being shown in a dialog. Every other path, including
        /// handled exceptions, returns false.
        /// </summary>
        private bool RegisterDevice(string accountName, string agentName, string browserType, bool bCmdLine = false)
        {
            // Repeats the account and name checks so that the method also holds up on its own; a
            // value equal to the watermark text counts as missing.
            if (string.IsNullOrWhiteSpace(accountName) || accountName.Equals(Resources.String_Message_Account_Input))
            {
                // The command-line path logs the message and replies to the sender window instead
                // of opening a dialog.
                if(bCmdLine)
                {
                    Logger.Info(Resources.String_Message_Account_Input);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Message_Account_Input);
                    return false;
                }

                MirelorMessageBox.ShowDialog(Resources.String_Message_Account_Input);     //Please enter Account.
                return false;
            }
            if (string.IsNullOrWhiteSpace(agentName) || agentName.Equals(Resources.String_Message_UXRobotName_Input))
            {
                if(bCmdLine)
                {
                    Logger.Info(Resources.String_Message_UXRobotName_Input);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Message_UXRobotName_Input);
                    return false;
                }

                MirelorMessageBox.ShowDialog(Resources.String_Message_UXRobotName_Input);  //Please enter UxRobot Name.
                return false;
            }
            // Starts from the stored key; advanced mode replaces it with the typed key.
            string key = PamKeyManager.GetPamKey;

            AuthKeyInfoManager authKeyInfoManager = new AuthKeyInfoManager();
            string authKey = "";
            string pamPublicKey = "";

            bool bDeleteAuthKeyInfo = false;
            // The local auth-key store is used only when this is not a server OS;
            // IsServerOperationSystem returns false on a WMI failure, which leaves the store in
            // use.
            bool bSupportOldPam = !IsServerOperationSystem();

            //Custom Pam 인경우
            if (radCheckBox_UseAdvanced.Checked)
            {
                // Upper-cased again because the text may have been set in ways other than typing,
                // which CharacterCasing does not cover.
                key = this.textBox_pamKey.Text.ToUpper();

                if(bSupportOldPam)
                {
                    // Looks up an auth key saved earlier for this account and key pair;
                    // pamPublicKey receives the matching public key.
                    authKey = authKeyInfoManager.GetAuthKey(accountName, key, out pamPublicKey);
                }
            }

            Logger.Info("[RegisterDevice] interfaceName : {0} / pamKey : {1} / ipAddress : {2}", NetUtil.GetFirstPublicOrPrivateIPInterface().Name, key, NetUtil.GetFirstPublicOrPrivateIP());

            // macAddress carries the registration key, not a network hardware address; every
            // device record built in this class uses deviceType "P".
            UXRobotDevice dsktopRobot = new UXRobotDevice();
            dsktopRobot.deviceType = "P";
            dsktopRobot.macAddress = key;
            dsktopRobot.browserVersion = this.browserVersion;
            dsktopRobot.browserType = this.browsrType;

            string serial, model, manufanture;
            // The out arguments come back in the order serial, manufacturer, model, matching
            // GetDeviceInfo's parameters.
            GetDeviceInfo(out serial, out manufanture, out model);

            dsktopRobot.imei = serial;
            dsktopRobot.nickname = agentName;
            dsktopRobot.manufacture = manufanture;
            dsktopRobot.model = model;

            // For example "Windows 10 Pro" from the registry becomes "Windows 10 Pro 64bit".
            dsktopRobot.osVersion = this.GetOSInfo();

            try
            {
                // Three cases: no stored key at all, advanced mode with a typed key, and the
                // default mode that checks the stored key against the account.
                bool bNewRegist = false;

                // An empty key means nothing is stored yet, so a new key must be generated; this
                // takes effect only outside advanced mode.
                if(string.IsNullOrWhiteSpace(key))
                {
                    bNewRegist = true;
                }
                else if(radCheckBox_UseAdvanced.Checked)
                {
                    /////
                    // AuthKey는 Custom Pam Key만 사용한다
                    /////
                    if (bSupportOldPam && string.IsNullOrWhiteSpace(authKey))
                    {
                        // Reached when no local auth key exists for the typed key and account: the
                        // server is asked first, and on P_I_00001 the code searches other locally
                        // stored accounts that share the key.
                        Stopwatch stopwatch = Stopwatch.StartNew();
                        string result = ManagerAPIConverter.GetInstance.CheckRegistAccount(qmsService, dsktopRobot, accountName, true);
                        stopwatch.Stop();
                        Logger.Info("Check Pam Registerd. Elapsed : {0} ms, result : {1}", stopwatch.ElapsedMilliseconds, result);

                        // Each account saved locally under the same key is tried in turn; the
                        // first that the server also answers with P_I_00001 supplies the auth key
                        // and ends the search. A failure for one account is logged, and the search
                        // moves on to the next.
                        if (result.Equals("P_I_00001"))
                        {
                            // Start resumes the stopped stopwatch without resetting it, so the
                            // second log line reports the time of both phases together.
                            stopwatch.Start();
                            List<string> accountList = authKeyInfoManager.GetAccountByPamKey(dsktopRobot.macAddress);
                            foreach (var account in accountList)
                            {
                                try
                                {
                                    if (ManagerAPIConverter.GetInstance.CheckRegistAccount(qmsService, dsktopRobot, account, true).Equals("P_I_00001"))
                                    {
                                        authKey = authKeyInfoManager.GetAuthKey(account, dsktopRobot.macAddress, out pamPublicKey);
                                        Logger.Info("Found information registered within the same company.");
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Info("Check old Authkey Exception : {0}", ex.Message);
                                }
                            }

                            stopwatch.Stop();
                            Logger.Info("Check Pam Registerd. Elapsed : {0} ms, result : {1}", stopwatch.ElapsedMilliseconds, !string.IsNullOrWhiteSpace(authKey));
                        }
                    }

                    // Any auth key found, whether local or taken from another account, is
                    // validated with the server; an invalid one is cleared, so the code continues
                    // to the full RegisterPAM call.
                    if (!string.IsNullOrWhiteSpace(authKey) && !ManagerAPIConverter.GetInstance.ValidateAuthKey(accountName, dsktopRobot.macAddress, authKey, true))
                    {
                        //Invalid AuthKey
                        Logger.Info("Invalid AuthKey value.");
                        authKey = "";
                    }
                }
                else
                {
                    // Default mode: asks the server what it knows about the stored key for this
                    // account.
                    string result = ManagerAPIConverter.GetInstance.CheckRegistAccount(qmsService, dsktopRobot, accountName, true);
                    // The answer has two shapes: after a connected call it is a status code, and
                    // otherwise it is read as a comma-separated account list.
                    if (ManagerAPIConverter.GetInstance.IsLastConnected && !string.IsNullOrWhiteSpace(result))
                    {
                        // P_I_00001 leaves both flags false, so the stored key is kept; P_W_00001
                        // asks for a new key; any other code also asks for a new key and drops the
                        // auth key.
                        if (result != "P_I_00001")
                        {
                            if (result == "P_W_00001")
                            {
                                bNewRegist = true;      //해당 PAM이 IP (777) or 타 Account에 등록된 경우
                            }
                            else
                            {
                                bDeleteAuthKeyInfo = true;
                                authKey = "";
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(result))
                    {
                        List<string> lstAccount = new List<string>(result.ToLower().Split(','));
                        if (!lstAccount.Contains(accountName.ToLower()))
                        {
                            bNewRegist = true;      //해당 PAM이 타 Account에 등록된 경우
                            Logger.Info("This is a PAM registered in another account.");
                        }
                    }
                }

                // A new key is generated only outside advanced mode, so a typed key is never
                // replaced here.
                if (!radCheckBox_UseAdvanced.Checked && (bNewRegist | bDeleteAuthKeyInfo))
                {
                    string newKey = string.Empty;
                    // An empty key means GetNewPamKey has already reported the failure, so the
                    // method returns without showing a second message.
                    newKey = GetNewPamKey(accountName, bCmdLine);
                    if (string.IsNullOrWhiteSpace(newKey))
                    {
                        return false;
                    }

                    // Only the device record takes the new key; `key` keeps the old value. The
                    // stored scenario files are then deleted because they belong to the old key,
                    // and IsChagedKey is set.
                    dsktopRobot.macAddress = newKey;
                    Logger.Info("New Registry Pam. Old Scenario File is delete.");
                    this.IsChagedKey = true;

                    //LocalScenario 정보 삭제
                    DeleteLocalScenario();
                }

                // In advanced mode this compares the typed key with the stored one: stored
                // "AAAAAAAAAAAA" and typed "BBBBBBBBBBBB" log a change and set IsChagedKey.
                if(!PamKeyManager.GetPamKey.Equals(key))
                {
                    Logger.Info("The Pam Key has been changed. old({0}) => new({1})", PamKeyManager.GetPamKey, key);
                    this.IsChagedKey = true;
                }

                // Shortcut: with a valid auth key on a non-server OS, registration is stored
                // locally without calling RegisterPAM. This path does not write deviceName, while
                // the server path does.
                if (bSupportOldPam && !string.IsNullOrWhiteSpace(authKey))
                {
                    // SetKey skips a blank value, so the existing registry value stays in place in
                    // that case.
                    SetKey("authKey", authKey, dsktopRobot.macAddress);
                    MirelorRegistry.WriteMirelorReg("bRegistDevice", true, RegistryValueKind.DWord, UserEnvironment.SAM_SAVE_LOCATION);
                    // The key is stored in upper case, which matches how it is later read back and
                    // compared.
                    PamKeyManager.SetPamKey = dsktopRobot.macAddress.ToUpper();
                    MirelorRegistry.WriteMirelorReg("deviceAccount", accountName, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
                    if (!string.IsNullOrWhiteSpace(pamPublicKey))
                    {
                        MirelorRegistry.WriteMirelorReg("pamPublicKey", pamPublicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
                    }

                    Logger.Info("internel RegisterDevice Successed : sn :{0}, model :{1}, manuf :{2}, os ver:{3}", serial, model, manufanture, dsktopRobot.osVersion);
                    // Writes the same account, key, auth key and public key back to the local
                    // store, so the next lookup for this pair finds them.
                    authKeyInfoManager.UpdateAuthInfo(accountName, dsktopRobot.macAddress, authKey, pamPublicKey);
                    return true;
                }

                string strPublicKey = "";
                // Full server registration; strPublicKey receives the public key the server
                // returns.
                UXRobotRegisterResult result2 = ManagerAPIConverter.GetInstance.RegisterPAM(qmsService, accountName, dsktopRobot, out strPublicKey);
                Logger.Info("RegisterDevice Result : {0}", result2.status);
                // Only the exact, case-sensitive status "Success" counts; any other status falls
                // through to the error report below.
                if (result2.status.Equals("Success"))
                {
                    SetKey("authKey", result2.authKey, dsktopRobot.macAddress);
                    MirelorRegistry.WriteMirelorReg("bRegistDevice", true, RegistryValueKind.DWord, UserEnvironment.SAM_SAVE_LOCATION);
                    PamKeyManager.SetPamKey = dsktopRobot.macAddress.ToUpper();
                    MirelorRegistry.WriteMirelorReg("deviceAccount", accountName, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
                    MirelorRegistry.WriteMirelorReg("deviceName", agentName, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
                    // The public key is stored only when it is non-blank and not the literal text
                    // "null".
                    if (!string.IsNullOrWhiteSpace(strPublicKey) && !strPublicKey.Equals("null"))
                    {
                        MirelorRegistry.WriteMirelorReg("pamPublicKey", strPublicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
                    }

                    Logger.Info("RegisterDevice Successed : sn :{0}, model :{1}, manuf :{2}, os ver:{3}", serial, model, manufanture, dsktopRobot.osVersion);

                    if(bSupportOldPam)
                    {
                        // On a server OS the local auth store is not updated, matching the lookups
                        // above, which are also skipped there.
                        authKeyInfoManager.UpdateAuthInfo(accountName, dsktopRobot.macAddress.ToUpper(), result2.authKey, strPublicKey);
                    }

                    // Only the command-line path reports success here; the dialog path shows its
                    // success message in btn_register_Click.
                    if(bCmdLine)
                    {
                        SendCompletedMessageByCmd(K_PamCommandType.RegistPAM, "Success");
                    }

                    return true;
                }

                string errorMessage = "";
                string remoteServer2 = UserEnvironment.CENTER_SERVER_INFO;
                bool bContact = true;

                // For the two server hosts checked here, the resource message is shown and the
                // contact option is turned off; any other server gets a generic message with
                // contact enabled.
                if (remoteServer2.Contains("api-rpa.service.example") || remoteServer2.Contains("api2-rpa.service.example"))
                {
                    errorMessage = Resources.String_RegistDeivce_IsAccount;
                    bContact = false;
                }
                else
                {
                    errorMessage = "Please contact your administrator";
                }

                // After reporting, the code falls through to the final return false.
                if (bCmdLine)
                {
                    Logger.Info("{0} : {1}\n{2}", Resources.String_Regist_Failed, result2.status, errorMessage);
                    SendCompletedMessageByCmd(K_PamCommandType.RegistPAM, errorMessage);
                }
                else
                {
                    MirelorMessageBox.ShowRegistDialog(Resources.String_Menu_RegistDevice, string.Format("{0} : {1}\n{2}", Resources.String_Regist_Failed, result2.status, errorMessage), bContact);
                }
            }
            catch (System.Net.WebException webEx)
            {
                // ToString includes the message and the inner details, so the text check below
                // also sees text that is nested in inner exceptions.
                string ex = webEx.ToString();
                Logger.Info("RegisterDevice WebException Exception : {0}", ex);

                // A license error is reported on its own; the text must appear exactly, including
                // case.
                if (ex.Contains("Check user license status"))
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_Check_License);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_Check_License);
                    }
                    else
                    {
                        MirelorMessageBox.ShowDialog(Resources.String_Regist_Check_License);
                    }
                    return false;
                }

                // Any other web failure is reported as a server connection failure, and the method
                // returns false at the end.
                if(bCmdLine)
                {
                    Logger.Info(Resources.String_Regist_ServerConnect_failed);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_ServerConnect_failed);
                }
                else
                {
                    MirelorMessageBox.ShowDialog(Resources.String_Regist_ServerConnect_failed);
                }
            }
            catch (Exception e1)
            {
                // Other failures are sorted by their text, and the first match wins: "not found in
                // database." in the message means an invalid account, the license text means a
                // license error, an OAuth token or internal server error also means an invalid
                // account, and anything else is reported as a failed connection.
                Logger.Info("RegisterDevice Exception : {0}", e1.ToString());
                if (e1.Message.Contains("not found in database."))
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_Invalid_Account);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_Invalid_Account);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_Invalid_Account);
                    return false;
                }
                else if (e1.ToString().Contains("Check user license status"))
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_Check_License);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_Check_License);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_Check_License);
                    return false;
                }
                else if(e1.ToString().Contains("GetOauthToken") || e1.ToString().Contains("Internal Server Error"))
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_Invalid_Account);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_Invalid_Account);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_Invalid_Account);
                    return false;
                }
                else                            //server not connect
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_ServerConnect_failed);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_ServerConnect_failed);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_ServerConnect_failed);
                }
            }

            // Reached after a non-success RegisterPAM status or a connection failure shown in a
            // dialog; both true returns are earlier.
            return false;
        }

        /// <summary>
        /// Writes one string value under the save location; a blank value is logged and skipped, so
        /// the previous value is kept.
        /// </summary>
        private void SetKey(string name, string keyValue, string mac)
        {
            if (string.IsNullOrWhiteSpace(keyValue))
            {
                Logger.Info("Not Exist KeyValue!! : {0}");
                return;
            }

            MirelorRegistry.WriteMirelorReg(name, keyValue, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);
        }

        private string GetKey(string keyValue)
        {
            // Always reads the stored authKey value and returns AESUtil.AESDecrypt256 of it.
            string keyvalue = (string)MirelorRegistry.ReadMirelorReg("authKey", "", UserEnvironment.SAM_SAVE_LOCATION);
            return AESUtil.AESDecrypt256(keyvalue);
        }
              
        /// <summary>
        /// Returns the major browser version from the HKLM registry: "11.0.9600.19080" gives "11";
        /// svcVersion is tried first and Version is the fallback.
        /// </summary>
        string GetIEVersion()
        {
            string iever = "";

            RegistryKey regKey_ver = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer");
            string ie_ver = "";
            try
            {
                // An error while reading svcVersion is ignored, and the Version value is used
                // instead.
                ie_ver = (string)regKey_ver.GetValue("svcVersion");
            }
            catch { }
            if (string.IsNullOrWhiteSpace(ie_ver))
            {
                ie_ver = (string)regKey_ver.GetValue("Version");
            }

            if (!string.IsNullOrWhiteSpace(ie_ver))
            {
                iever = ie_ver.Substring(0, ie_ver.IndexOf("."));
            }

            return iever;
        }

        /// <summary>
        /// Returns "" when the key path is missing or reading throws; a missing value name makes
        /// GetValue return null, and that null is passed on to the caller.
        /// </summary>
        public string ReadRegistryHKLM(string path, string key)
        {
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
                if (rk is null)
                {
                    return "";
                }

                return (string)rk.GetValue(key);
            }
            catch(Exception ex)
            {
                Logger.Info("ReadRegistryHKLM exception : {0}", ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Product name from the registry plus the bitness of the OS, such as "Windows 10 Pro
        /// 64bit"; when ProductName is missing the result is just " 64bit" or " 32bit".
        /// </summary>
        public string GetOSInfo()
        {
            string OSVer = ReadRegistryHKLM("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName");
            string platformStr = Environment.OSVersion.Platform.ToString();
            if (Environment.Is64BitOperatingSystem)
                OSVer += " 64bit";
            else
                OSVer += " 32bit";
      
            return OSVer;
        }

        /// <summary>
        /// Reads the board serial, manufacturer and model through WMI; with several rows, the last
        /// row wins.
        /// </summary>
        private void GetDeviceInfo(out string serial, out string manufacturer, out string model)
        {
            serial = manufacturer = model = "";
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
                foreach (ManagementObject wmi in searcher.Get())
                {
                    serial = wmi["SerialNumber"].ToString();
                    manufacturer = wmi["Manufacturer"].ToString();
                    model = wmi["Product"].ToString();
                }
            }
            catch (Exception e)
            {
                Logger.Info("GetSerialNumber Exception : {0}", e.ToString());

                // Fallbacks apply only after an exception. Values read before the failure are
                // kept: a good serial followed by a null Manufacturer (whose ToString throws)
                // leaves the serial and sets manufacturer and model to "UNKNOWN". A query that
                // returns no rows and no error leaves all three as "".
                if (string.IsNullOrWhiteSpace(serial)) serial = PamKeyManager.GetPamKey;
                if (string.IsNullOrWhiteSpace(manufacturer)) manufacturer = "UNKNOWN";
                if (string.IsNullOrWhiteSpace(model)) model = "UNKNOWN";
            }
        }

        /// <summary>
        /// Returns null for an absent property instead of throwing, so callers can test the result
        /// with IsNullOrWhiteSpace.
        /// </summary>
        private string GetValue(ManagementObject dic, string name)
        {
            if(dic[name] != null)
            {
                return dic[name].ToString();
            }

            return null;
        }

        /// <summary>
        /// True when the WMI OS Caption or Name contains "server" in any case, for example a
        /// Caption that includes "Windows Server". Caption is checked before Name for each row, and
        /// the first hit returns at once. Errors go to the console, and the method returns false.
        /// </summary>
        bool IsServerOperationSystem()
        {
            bool isServerOperationSystem = false;

            List<string> lsStrServer = new List<string>();

            string valueStr = string.Empty;

            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_OperatingSystem"))
                {
                    foreach (ManagementObject wmi in searcher.Get())
                    {
                        valueStr = GetValue(wmi, "Caption");
                        if (!string.IsNullOrWhiteSpace(valueStr))
                        {
                            if (valueStr.ToLower().Contains("server"))
                            {
                                return true;
                            }
                        }

                        valueStr = GetValue(wmi, "Name");
                        if (!string.IsNullOrWhiteSpace(valueStr))
                        {
                            if (valueStr.ToLower().Contains("server"))
                            {
                                return true;

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("IsServerOperationSystem Exception : {0}", e.ToString());
            }

            return isServerOperationSystem;
        }

        private void btn_MouseHover(object sender, EventArgs e)
        {
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
        }
        private void textBox_uxRobotName_Enter(object sender, EventArgs e)
        {
            // Offers a default name only when an account is entered and the name box's ForeColor
            // is Gray; stored key "0A1B2C3D4E5F" gives "PAM_0A1B2C3D4E5F".
            if (!string.IsNullOrWhiteSpace(textBox_account.Text) &&
                textBox_uxRobotName.ForeColor == Color.Gray)
            {
                string macAddress = PamKeyManager.GetPamKey;
                string accountID = textBox_account.Text.Split('@')[0];
                textBox_uxRobotName.Text = "PAM_" + macAddress;
            }
        }

        /// <summary>
        /// Deletes .botData, .botInfo and .venvInfo files from a fixed ScenarioInfo folder under
        /// the roaming application-data folder; other files there are left alone.
        /// </summary>
        private void DeleteLocalScenario()
        {
            string appDataBasePath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string scenarioFolder = string.Format(@"{0}\MIRELOR Pam\MirelorRPAUxRobotAgent.V3\ScenarioInfo",appDataBasePath);

            try
            {
                DirectoryInfo dir = new DirectoryInfo(scenarioFolder);

                // If the folder is missing, GetFiles throws; the catch below logs it and the
                // remaining file types are skipped.
                DeleteFile(dir.GetFiles("*.botData"));
                DeleteFile(dir.GetFiles("*.botInfo"));
                DeleteFile(dir.GetFiles("*.venvInfo"));
            }
            catch (Exception e)
            {
                Logger.Info("DeleteLocalScenario Exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// Deletes each file on its own, so one locked or read-only file is logged and does not
        /// stop the others.
        /// </summary>
        private void DeleteFile(FileInfo[] files)
        {
            if (files is null)
                return;

            foreach (FileInfo file in files)
            {
                try
                {
                    file.Delete();
                }
                catch(Exception e)
                {
                    Logger.Info("DeleteFile Exception : {0} / {1}", file.FullName, e.Message);
                }
            }
        }

        /// <summary>
        /// Checks that the typed key is exactly 12 characters and that the server ties it to this
        /// account; true only on P_I_00001 or when the account appears in the returned list. After
        /// Leave stripping, "0a1b-2c3d" becomes "0a1b2c3d", which has 8 characters and is rejected.
        /// </summary>
        bool CheckPamKey(string accountName)
        {
            if (string.IsNullOrWhiteSpace(accountName) || accountName.Equals(Resources.String_Message_Account_Input))
            {
                MirelorMessageBox.ShowDialog(Resources.String_Message_Account_Input);     //Please enter Account.
                return false;
            }

            if (this.textBox_pamKey.Text.Length != 12)
            {
                MirelorMessageBox.ShowDialog("Key value is invalid. Please check.");
                return false;
            }

            UXRobotDevice dsktopRobot = new UXRobotDevice();
            dsktopRobot.deviceType = "P";
            dsktopRobot.macAddress = textBox_pamKey.Text.ToUpper();

            try
            {
                string result = ManagerAPIConverter.GetInstance.CheckRegistAccount(qmsService, dsktopRobot, accountName, true);

                // Status-code answer, read the same way as in RegisterDevice: only P_I_00001
                // passes.
                if (ManagerAPIConverter.GetInstance.IsLastConnected && !string.IsNullOrWhiteSpace(result))
                {
                    switch (result)
                    {
                        case "P_I_00001":
                            return true;
                        case "P_W_00001":  //You're trying to sign up under a different account. Please check the signup information again.
                            MirelorMessageBox.ShowDialog("The key value is invalid. Please check the account and key values and try again.");
                            return false;
                        // Unknown codes show a message and then break out to the final return
                        // false.
                        default:
                            MirelorMessageBox.ShowDialog("The key value is not registered. Check the value in supervisor and try again.");
                            break;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(result))
                {
                    List<string> lstAccount = new List<string>(result.ToLower().Split(','));
                    if (lstAccount.Contains(accountName.ToLower()))
                    {
                        return true;
                    }
                    else
                    {
                        //You're trying to sign up under a different account. Please check the signup information again.
                        MirelorMessageBox.ShowDialog("The key value is invalid. Please check the account and key values and try again.");
                        return false;
                    }
                }
                else if (string.IsNullOrWhiteSpace(result))
                {
                    // A blank answer means the server knows nothing about the key.
                    MirelorMessageBox.ShowDialog("The key value is not registered. Check the value in supervisor and try again..");
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including a timeout, is reported as an invalid account, and the
                // method returns false.
                Logger.Info("CheckPamKey Exception : {0}", e.Message);
                MirelorMessageBox.ShowDialog(Resources.String_Regist_Invalid_Account);
            }

            return false;
        }

        /// <summary>
        /// Returns a key that CheckUnregistPam accepted for this account, or "" after the failure
        /// has already been reported; RegisterDevice aborts on "".
        /// </summary>
        string GetNewPamKey(string accountName, bool bCmdLine = false)
        {
            string newKey = string.Empty;
            bool bNotUsed = false;

            // This keeps generating random 12-character keys until the server reports one as
            // unused. Any exception ends the loop with "". OAuth or internal-server errors report
            // an invalid account, and other exceptions report a failed server connection.
            while (!bNotUsed)
            {
                // Generates 12 characters, the same length that CheckPamKey requires for a typed
                // key.
                newKey = PamKeyManager.GetNewKey(12);

                try
                {
                    bNotUsed = CheckUnregistPam(newKey, accountName);
                }
                catch (Exception e)
                {
                    if (e.ToString().Contains("GetOauthToken") || e.ToString().Contains("Internal Server Error"))
                    {
                        if (bCmdLine)
                        {
                            Logger.Info("GetNewPamKey Exception : {0}", Resources.String_Regist_Invalid_Account);
                            SendCompletedMessageByCmd(K_PamCommandType.RegistPAM, Resources.String_Regist_Invalid_Account);
                            return "";
                        }

                        MirelorMessageBox.ShowDialog(Resources.String_Regist_Invalid_Account);
                        return "";
                    }

                    Logger.Info("GetNewPamKey Exception : {0}", e.Message);
                    if (bCmdLine)
                    {
                        SendCompletedMessageByCmd(K_PamCommandType.RegistPAM, Resources.String_Regist_ServerConnect_failed);
                        return "";
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_ServerConnect_failed);
                    return "";
                }
            }

            return newKey;
        }

        /// <summary>
        /// Asks the server whether a candidate key is free. In status-code mode only P_I_00000
        /// means free; in list mode a blank result means free, and any listed account means taken.
        /// Exceptions are not caught here, so they reach GetNewPamKey.
        /// </summary>
        bool CheckUnregistPam(string pamKey, string accountName)
        {
            UXRobotDevice desktopRobot2 = new UXRobotDevice();
            desktopRobot2.deviceType = "P";
            desktopRobot2.macAddress = pamKey;

            string result = ManagerAPIConverter.GetInstance.CheckRegistAccount(this.qmsService, desktopRobot2, accountName, true);
            if (ManagerAPIConverter.GetInstance.IsLastConnected && !string.IsNullOrWhiteSpace(result))
            {
                if (result.Equals("P_I_00000"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return string.IsNullOrWhiteSpace(result);
            }
        }

        private void radCollapsiblePanel_Advanced_Expanded(object sender, EventArgs e)
        {
            // Adds room for the advanced panel; it must match the 38 that the Collapsed handler
            // removes.
            this.Height += 38;
        }

        private void radCollapsiblePanel_Advanced_Collapsed(object sender, EventArgs e)
        {
            this.Height -= 38;
        }

        private void radCheckBox_UseAdvanced_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The key box is usable only while the advanced checkbox is on.
            if(args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                this.textBox_pamKey.Enabled = true;
            }
            else
            {
                this.textBox_pamKey.Enabled = false;
            }
        }

        private void textBox_pamKey_Leave(object sender, EventArgs e)
        {
            string text = this.textBox_pamKey.Text;

            // Removes every character outside ASCII letters and digits, which covers text that
            // arrives by Ctrl+V without passing the KeyPress filter: "ab-12 cd" becomes "ab12cd".
            this.textBox_pamKey.Text = Regex.Replace(text, @"[^0-9a-zA-Z]", "");
        }

        private void textBox_pamKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            //숫자와 알파벳만 입력 되도록 해줍니다.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsLower(e.KeyChar) &&
            !Char.IsUpper(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != (char)22)
            {
                e.Handled = true;
            }
        }

        public bool RegistPamByCmdLine(string accountName, string passWord, string pamName, int senderHandle = 0)
        {
            // The handle is stored first, so that even the field checks in CheckPamAuth can report
            // back to the sender.
            this.cmdSenderHandle = senderHandle;

            if(!CheckPamAuth(accountName, passWord, pamName, true))
            {
                return false;
            }

            // Sends an empty browser type; RegisterDevice still reads radCheckBox_UseAdvanced and
            // the key box, so the form's current control state applies.
            return RegisterDevice(accountName, pamName, "", true);;
        }

        internal class NativeMethods
        {
            // https://www.pinvoke.net/default.aspx/user32/SendMessage.html
            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, K_PamCommandType wParam, ref COPYDATASTRUCT lParam);
        }

        public void SendCompletedMessageByCmd(K_PamCommandType cmdType, string message)
        {
            // A zero handle means no caller window exists, and nothing is sent.
            var senderHandle = (IntPtr)this.cmdSenderHandle;
            if (senderHandle == IntPtr.Zero)
            {
                return;
            }

            S_CommandParameter commandParameter = default(S_CommandParameter);
            // The command type travels in wParam; the structure's own cmdType field is set to 0,
            // and only the message text is carried in it.
            commandParameter.cmdType = 0;
            commandParameter.cmdParameter = message;
            // The structure is copied to unmanaged memory because WM_COPYDATA passes a pointer;
            // SendMessage blocks until the receiver has handled the message, and only then is the
            // memory freed.
            IntPtr parameterpointer = Marshal.AllocHGlobal(Marshal.SizeOf(commandParameter));
            Marshal.StructureToPtr(commandParameter, parameterpointer, true);

            COPYDATASTRUCT copyData = default(COPYDATASTRUCT);
            // cbData is the marshalled size of S_CommandParameter, so the receiver must read the
            // same structure layout.
            copyData.cbData = Marshal.SizeOf(commandParameter);
            copyData.lpData = parameterpointer;

            net.beltero.WinApis.WinApi.SendMessage(senderHandle, WindowMessage.WM_COPYDATA, (IntPtr)cmdType, ref copyData);
            Marshal.FreeHGlobal(parameterpointer);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set by RegisterDevice when the stored key changes or a new key is generated; callers
        /// read it after the form closes.
        /// </summary>
        public bool IsChagedKey { get; set; }

        /// <summary>
        /// Checks that the account, password and name are not blank or equal to their watermark
        /// text, then verifies the credentials with the server against the stored key. Success
        /// means only that no exception was thrown. Failures are reported as a dialog or, with
        /// bCmdLine, as a message to the sender window.
        /// </summary>
        private bool CheckPamAuth(string accountName, string password, string agentName, bool bCmdLine = false)
        {
            if (string.IsNullOrWhiteSpace(accountName) || accountName.Equals(Resources.String_Message_Account_Input))
            {
                if (bCmdLine)
                {
                    Logger.Info(Resources.String_Message_Account_Input);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Message_Account_Input);
                    return false;
                }

                MirelorMessageBox.ShowDialog(Resources.String_Message_Account_Input);     //Please enter Account.
                return false;
            }

            if (string.IsNullOrWhiteSpace(password) || password.Equals(Resources.String_Message_Password_Input))
            {
                if (bCmdLine)
                {
                    Logger.Info(Resources.String_Message_Password_Input);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Message_Password_Input);
                    return false;
                }

                MirelorMessageBox.ShowDialog(Resources.String_Message_Password_Input);
                return false;
            }

            if (string.IsNullOrWhiteSpace(agentName) || agentName.Equals(Resources.String_Message_UXRobotName_Input))
            {
                if (bCmdLine)
                {
                    Logger.Info(Resources.String_Message_UXRobotName_Input);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Message_UXRobotName_Input);
                    return false;
                }

                MirelorMessageBox.ShowDialog(Resources.String_Message_UXRobotName_Input);  //Please enter UxRobot Name.
                return false;
            }

            try
            {
                string macAddress = PamKeyManager.GetPamKey;    // value_macAddress;
                // The call's return value is ignored; a rejection shows up only as an exception.
                ManagerAPIConverter.GetInstance.CheckPamAuth(accountName, password, macAddress);

                return true;
            }
            catch(System.Net.WebException webEx)
            {
                // Every web failure is treated as a failed connection, whatever its text.
                string ex = webEx.ToString();
                Logger.Info("CheckPamAuth WebException Exception : {0}", ex);

                if (bCmdLine)
                {
                    Logger.Info(Resources.String_Regist_ServerConnect_failed);
                    SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_ServerConnect_failed);
                }
                else
                {
                    MirelorMessageBox.ShowDialog(Resources.String_Regist_ServerConnect_failed);
                }
            }
            catch (Exception e1)
            {
                Logger.Info("CheckPamAuth Exception : {0}", e1.ToString());

                // An internal server error is reported as an invalid account before the
                // credentials test below is made.
                if (e1.ToString().Contains("Internal Server Error"))
                {
                    if(bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_Invalid_Account);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_Invalid_Account);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_Invalid_Account);
                    return false;
                }
                if (e1.Message.StartsWith("bad_credentials"))
                {
                    string accountError = e1.Message.Replace("bad_credentials:", "");
                    string errorMsg = string.Format($"{Resources.String_Regist_Wrong_Password}", accountError);
                    if (bCmdLine)
                    {
                        Logger.Info(errorMsg);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, errorMsg);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(errorMsg);
                    return false;
                }
                else                            //server not connect
                {
                    if (bCmdLine)
                    {
                        Logger.Info(Resources.String_Regist_ServerConnect_failed);
                        SendCompletedMessageByCmd(WmCopyDataInTray.K_PamCommandType.RegistPAM, Resources.String_Regist_ServerConnect_failed);
                        return false;
                    }

                    MirelorMessageBox.ShowDialog(Resources.String_Regist_ServerConnect_failed);
                }
            }

            // Reached only from the catch paths that show a dialog without returning.
            return false;
        }
    }
}
