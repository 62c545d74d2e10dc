/*
 * Drives the command-line tool: the first argument picks a register, unregister or help action,
 * and each action first tries to hand its work to a running tray window through WM_COPYDATA. Only
 * when no tray window is found does the tool act itself, either by launching the tray executable
 * with registration arguments or by clearing the registration values in the registry.
 * SendPamCommandToPamtray returns false in exactly that case, and both Cmd methods use that result
 * to choose the fallback. Failures inside either action are logged and swallowed, so the process
 * still ends normally.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using net.beltero.bsl.utils;
using static PamCommandExecutor.Win32Apis;

namespace PamCommandExecutor
{
    public class CommandExecutorManager
    {
        #region Member Variable
        /// <summary>
        /// Arguments as received by Main, kept until StartCommand hands them to
        /// CheckCommandLineCommands; null or empty is treated there as no command.
        /// </summary>
        string[] recvArgs = null;
        #endregion

        #region Constructor
        public CommandExecutorManager(string[] args)
        {            
            this.recvArgs = args;
        }
        ~CommandExecutorManager()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// execute command
        /// </summary>
        public void StartCommand()
        {
            Console.WriteLine("\nStart PAM Command Executor...\n");

            CheckCommandLineCommands(this.recvArgs);
        }
        /// <summary>
        /// Execute command by command line parameters
        /// </summary>                
        private void CheckCommandLineCommands(string[] args)
        {
            // With no arguments the tool prints only the banner and returns, before logging is
            // configured.
            if (args == null || args.Length < 1)
            {
                return;
            }
            Logger.SetLog4Net(true,true,false);
            string command = args[0];
            // Matching is case-insensitive, so /R and /r both register; only args[0] selects the
            // action.
            switch (command.ToLower())
            {                
                case "/r":
                    // The command plus three values are needed, e.g. /R user secret name gives
                    // args.Length 4; arguments after args[3] are ignored.
                    if(args.Length < 4 )
                    {
                        Console.WriteLine("\nA required value has not been entered.\n");
                        Console.WriteLine("/R [ACCOUNT_NAME] [ACCOUNT_PASSWORD] [PAM_NAME] \t\t Register PAM.");
                        this.ShowConsoleHelpMessage();
                        return;
                    }

                    this.CmdRegistPAM(args[1], args[2], args[3]);

                    break;
                    
                case "/u":
                    // Unregistration takes no values; any extra arguments are ignored.
                    this.CmdUnregistPAM();

                    break;

                case "/h":
                case "/?":
                case "/help":
                case "-h":
                case "-?":
                case "-help":
                    this.ShowConsoleHelpMessage();
                    break;

                // Unknown commands are logged and answered with the usage text, not treated as an
                // error exit.
                default:
                    Logger.Info("Invalid command. : {0}", command);
                    this.ShowConsoleHelpMessage();
                    break;
            }

            return;
        }
        /// <summary>
        /// Print command line to console window
        /// </summary>
        private void ShowConsoleHelpMessage()
        {
            Console.WriteLine("\n\nHow to use:\n\n");
            Console.WriteLine("/R [ACCOUNT_NAME] [ACCOUNT_PASSWORD] [PAM_NAME] \t\t Register PAM.");
            Console.WriteLine("/U \t\t\t\t\t\t\t\t Unregister PAM.");
            Console.WriteLine("\n\n");
        }
        /// <summary>
        /// Execute a PAM registration command by command line parameter.
        /// </summary>        
        private void CmdRegistPAM(string accountName, string passWord, string pamName)
        {
            try
            {
                // All three values must contain non-whitespace text, checked before any tray
                // lookup, so nothing is sent or launched for bad input.
                if (String.IsNullOrWhiteSpace(accountName) || String.IsNullOrWhiteSpace(pamName) || String.IsNullOrWhiteSpace(passWord))
                {
                    Console.WriteLine("The entered value is incorrect.");
                    return;
                }

                //  If PamTray is already running, the windows message is delivered to PamTray.
                if( this.SendPamCommandToPamtray(Win32Apis.K_PamCommandType.RegistPAM, accountName, pamName, passWord) )
                {                   
                    return;
                }

                MirelorConfig.LoadConfig("");

                Process proc = new Process();
                // The path is written with backslashes and then converted to the platform
                // separator, so on Windows it stays as written.
                proc.StartInfo.FileName = (UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + @"Win\MirelorRPAUxRobotTray.exe").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                // Each value goes through QuoteArgument so spaces or quotes inside a name or
                // password don't split it into several arguments for the child.
                proc.StartInfo.Arguments = String.Format("PamRegist {0} {1} {2}", QuoteArgument(accountName), QuoteArgument(passWord), QuoteArgument(pamName));                
                // Capturing output through a pipe requires UseShellExecute to be false; no console
                // window is opened for the child.
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();

                // Reading all output before WaitForExit matters: waiting first could block forever
                // if the child fills the pipe buffer and stalls on its next write.
                String output = proc.StandardOutput.ReadToEnd();

                proc.WaitForExit();

                Logger.Info("Command Line Commands:Regist PAM\n\n{0}", output);
            }
            catch (Exception ex)
            {
                // Exceptions, such as Process.Start failing on a missing executable, are only
                // logged; the tool still returns normally.
                Logger.Info("Command Line Commands:Regist PAM Exception :{0}", ex.ToString());
            }            
        }
        /// <summary>
        /// Quote a command line argument so that it is passed as a single argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Non-empty values without space, tab or quote are returned unchanged, e.g.
            // C:\dir\file stays as is, because backslashes only matter to the usual Windows
            // argument parser before a quote. An empty value falls through and becomes "" so the
            // argument isn't dropped.
            if (value.Length > 0 && value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
                return value;

            StringBuilder sb = new StringBuilder("\"");
            // Backslashes are counted, not emitted, until the next character shows whether they
            // precede a quote.
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, n backslashes become 2n+1 so the parser yields n backslashes and
                // a literal quote, e.g. a\"b becomes a\\\"b inside the quotes; before any other
                // character they are copied as they were.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so they don't escape the closing quote, e.g. my
            // dir\ becomes "my dir\\".
            sb.Append('\\', backslashes * 2).Append('"');
            return sb.ToString();
        }
        /// <summary>
        /// Execute PAM Unregistration via command line parameter.
        /// </summary>
        private void CmdUnregistPAM()
        {
            try
            {   //  If PamTray is already running, the windows message is delivered to PamTray.
                // Same hand-off as registration but without values; the tray receives only the
                // command code in wParam.
                if (this.SendPamCommandToPamtray(Win32Apis.K_PamCommandType.UnregistPAM))
                {
                    Logger.Info("Send the PAM Unregistration command to the PAM Tray");
                    return;
                }

                MirelorConfig.LoadConfig("");
                

                // The old key and name are read before being cleared, so the log line below can
                // show what was removed.
                string oldKey = PamKeyManager.GetPamKey;
                string oldName = (string)MirelorRegistry.ReadMirelorReg("deviceName", (object)"", "Software\\MIRELOR LABS\\UxRobotForRPA");

                // The registration flag is set to 0, then the stored key and the account, name and
                // public key values are blanked; if a write throws, the earlier writes stay done
                // and the rest are skipped.
                MirelorRegistry.WriteMirelorReg("bRegistDevice", (object)0, Microsoft.Win32.RegistryValueKind.DWord, "Software\\MIRELOR LABS\\UxRobotForRPA");

                PamKeyManager.SetPamKey = "";
                MirelorRegistry.WriteMirelorReg("deviceAccount", (object)"", Microsoft.Win32.RegistryValueKind.String, "Software\\MIRELOR LABS\\UxRobotForRPA");
                MirelorRegistry.WriteMirelorReg("deviceName", (object)"", Microsoft.Win32.RegistryValueKind.String, "Software\\MIRELOR LABS\\UxRobotForRPA");
                MirelorRegistry.WriteMirelorReg("pamPublicKey", (object)"", Microsoft.Win32.RegistryValueKind.String, "Software\\MIRELOR LABS\\UxRobotForRPA");

                Logger.Info("Unregist PAM By Command Line: Name({0}) / Key({1})", oldName, oldKey);
            }
            catch (Exception ex)
            {
                Logger.Info("Command Line Commands:Unregist PAM Exception :{0}", ex.ToString());
            }
        }
        /// <summary>
        /// Check if PAMTray is running. If it is running, send a message to PAMTray window.
        /// </summary>
        /// <param name="cmdType">Type of command to deliver to PAMTray window.</param>        
        /// <param name="cmdParam">Command parameter 1</param>
        /// <param name="cmdParam2">Command parameter 2</param>
        /// <param name="cmdParam3">Command parameter 3</param>
        /// <returns>Delivery of message to PAMTray was successful</returns>
        public bool SendPamCommandToPamtray(Win32Apis.K_PamCommandType cmdType, String cmdParam = "", String cmdParam2 = "", string cmdParam3 = "")
        {            
            // Zero means no tray process for this user or no window with the expected title; the
            // caller then does the work itself.
            IntPtr hPamTray = GetPamTrayHandle();
            if( hPamTray == IntPtr.Zero )
            {
                Console.WriteLine("not running tray..");
                return false;
            }

            Win32Apis.S_CommandParameter unmanagedStruct;
            // cmdType inside the payload stays 0; the command travels in wParam instead.
            unmanagedStruct.cmdType = 0;
            unmanagedStruct.cmdParameter = cmdParam;
            unmanagedStruct.cmdParameter2 = cmdParam2;
            unmanagedStruct.cmdParameter3 = cmdParam3;
            unmanagedStruct.senderHandle = 0;

            // Only registration asks for a reply: the local message window is started first, and
            // its handle goes into the payload so the tray can answer there.
            if (cmdType == K_PamCommandType.RegistPAM)
            {
                PamCommandMessageCompleteEvent.Start();
                unmanagedStruct.senderHandle = PamCommandMessageCompleteEvent.WindowHandle.ToInt32();                
            }

            // WM_COPYDATA needs the data in unmanaged memory, so the struct is marshaled into a
            // buffer of exactly its marshaled size, which also becomes cbData.
            IntPtr structSize = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(unmanagedStruct));
            System.Runtime.InteropServices.Marshal.StructureToPtr(unmanagedStruct, structSize, true);


            Win32Apis.COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.cbData = System.Runtime.InteropServices.Marshal.SizeOf(unmanagedStruct);
            cds.lpData = structSize;
            // SendMessage waits until the target window has handled the message, so the buffer can
            // be freed right after; true is returned whatever SendMessage returns.
            SendMessage(hPamTray, (int)Win32Apis.WM_COPYDATA, cmdType, ref cds);

            System.Runtime.InteropServices.Marshal.FreeHGlobal(structSize);

            return true;
        }        
        #endregion
    }
}
