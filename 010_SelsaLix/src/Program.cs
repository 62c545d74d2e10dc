using System;
using System.IO;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json;
using ScenarioInfoClientService.PCScenarioService;

namespace SelsaLix
{
    /// <summary>
    /// Start of the PC scenario editor. The launcher runs it in its own process: initApp with
    /// {"--ByLauncher", luiFolder, version, bot} (or {"--ByLIcensed", version, bot}), then startForm.
    /// </summary>
    public static class Program
    {
        public static PCForm pcForm;
        public static LoginUserInfo loginUserInfo;

        /// <summary>Reads the login the launcher wrote to &lt;luiFolder&gt;\lui.json and points the SOAP client at the center.</summary>
        public static void initApp(bool runMessageLoop, Form launcher, string[] args)
        {
            if (args.Length > 1 && args[0] == "--ByLauncher")
            {
                string text = File.ReadAllText(Path.Combine(args[1], "lui.json")).Trim();
                loginUserInfo = JsonConvert.DeserializeObject<LoginUserInfo>(AESUtil.DecryptStringFromEncryptString(text, AESUtil.getKey, AESUtil.getIVFOrAccount));
                Options.userId = loginUserInfo.userId;
                if (!string.IsNullOrEmpty(loginUserInfo.accessToken)) Options.accessToken = loginUserInfo.accessToken;
            }
            PCScenarioEditorServiceClient.SetPCScenarioEditorService(Options.STUServiceHost);
        }

        /// <summary>Shows the editor with the .bot file given last, if any (a file it cannot read is reported); runs its own message loop when asked.</summary>
        public static void startForm(bool runMessageLoop, Form launcher, string[] args)
        {
            pcForm = new PCForm();
            string bot = args.Length > 2 ? args[args.Length - 1] : null;
            try
            {
                if (!string.IsNullOrEmpty(bot) && File.Exists(bot)) pcForm.loadFromFile(bot);
            }
            catch (Exception e)
            {
                // A file that is not a scenario: its error is shown and the editor opens on a new scenario.
                MessageBox.Show(bot + Environment.NewLine + e.Message, Resource.TextLib.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                pcForm.Dispose();
                pcForm = new PCForm();
            }
            if (runMessageLoop) Application.Run(pcForm);
            else pcForm.Show();
        }
    }
}
