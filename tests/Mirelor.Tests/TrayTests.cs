using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The PAM tray (022 with 020) in a sandbox against the stand-in center and the socket.io stand-in (node, stubs/SocketIoServer).
    /// The manager and the agent are host stand-ins.
    /// </summary>
    public sealed class TrayTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process center, socketServer;
        private readonly int socketPort;
        private readonly string win;

        public TrayTests()
        {
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            int port = Sandbox.FreePort();
            socketPort = Sandbox.FreePort();
            center = Sandbox.StartCenter(port, data);
            socketServer = Sandbox.Server("node", $"server.js {socketPort}", Path.Combine(Sandbox.Out, "..", "stubs", "SocketIoServer"), "listening");
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n" +
                $"  oauthHost: /oauth2\n  FileServiceHost: http://127.0.0.1:{port}\n  ErrorReportHost: http://127.0.0.1:{port}\n  SocketIoHost: http://127.0.0.1:{socketPort}/\n");
            win = box.CopyWin();
        }

        private string Tray => Path.Combine(win, "MirelorRPAUxRobotTray.exe");

        private string Registry => box.RegValues(false, @"software\mirelor labs\uxrobotforrpa").Replace("\n", " ");

        [Fact]
        public void PamRegist_RegistersThePcAtTheCenter_AndRefusesAWrongPassword()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "wrong", "robot1");
            Assert.DoesNotContain("bRegistDevice", Registry);

            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            string values = Registry;
            Assert.Contains("<value name=\"deviceName\" type=\"string\">robot1</value>", values);
            Assert.Contains("<value name=\"authKey\"", values);
            Assert.Matches("name=\"bRegistDevice\" type=\"int\">1<", values);
            Assert.Contains("robot@example.com", box.RegValues(false, @"software\mirelor labs\uxrobotforrpa\authkeyinfo"));

            // Registered: CheckRegist opens no registration window and returns.
            Assert.Equal(0, box.Run(Tray, "CheckRegist").Code);
        }

        [Fact]
        public void PamRegist_WithThePamServiceDown_ReportsTheServerConnection()
        {
            // Registered once; the next registration signs in but cannot reach the PAM service to check the key.
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            string config = Path.Combine(box.Home, ".mirelor-rpa-config.yaml");
            File.WriteAllText(config, File.ReadAllText(config).Replace("PAMServiceHost: /api/PAM", $"PAMServiceHost: http://127.0.0.1:{Sandbox.FreePort()}/api/PAM"));
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            string log = string.Concat(Directory.GetFiles(box.AppData, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("RegisterDevice WebException", log);
            Assert.Contains("Could not connect to the server.", log);
            Assert.DoesNotContain("Please check the user license status.", log);
        }

        [Fact]
        public void Tray_StartsTheManager_RunsServerCommands_AndTakesPamCommandExecutorCommands()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            string managerArgs = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotManager.exe"));
            string agentArgs = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotAgent.V3.exe"));
            using (var tray = box.Start(Tray))
            using (var web = new WebClient())
            {
                try
                {
                    string socket = $"http://127.0.0.1:{socketPort}/";
                    for (int i = 0; i < 300 && !web.DownloadString(socket + "clients").Contains("\"count\":1"); i++) Thread.Sleep(100);
                    Assert.Contains("\"count\":1", web.DownloadString(socket + "clients"));

                    // The registered PAM starts the manager, and the watch starts it again once it has stopped, but not while a
                    // manager runs (here one that stays 6 s).
                    Assert.Contains("--startup_mode", Sandbox.WaitForFile(managerArgs));
                    File.Delete(managerArgs);
                    Assert.Contains("--startup_mode", Sandbox.WaitForFile(managerArgs));
                    string running = Path.Combine(box.Root, "running", "MirelorRPAUxRobotManager.exe");
                    box.StandIn(running);
                    Environment.SetEnvironmentVariable("HOSTSTANDIN_STAY_MS", "6000");
                    using (var manager = box.Start(running))
                    {
                        Environment.SetEnvironmentVariable("HOSTSTANDIN_STAY_MS", null);
                        Sandbox.WaitForFile(running + ".args");
                        Thread.Sleep(1500); // a start the watch began before
                        File.Delete(managerArgs);
                        Assert.False(manager.WaitForExit(3000));
                        Assert.False(File.Exists(managerArgs));
                        Assert.Contains("--startup_mode", Sandbox.WaitForFile(managerArgs));
                    }

                    // An on-demand command from the server: with no manager queue the agent is started for the site.
                    string key = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine(data, "pams"))[0]);
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    web.UploadString(socket + "send", "{\"channel\":\"pam:" + key + "\",\"src_channel\":\"web:1\",\"message\":{\"type\":\"command\",\"src_channel\":\"web:1\"," +
                        "\"dst_channel\":\"pam:" + key + "\",\"command\":{\"name\":\"Add\",\"parameter\":{\"arguments\":[\"101\"]}}}}");
                    Assert.Equal("shortcut|101", Sandbox.WaitForFile(agentArgs).Trim());
                    Thread.Sleep(1000);
                    string received = web.DownloadString(socket + "received");
                    Assert.Contains("\"event\":\"web:1\"", received);
                    Assert.Contains("\"type\":\"command:response\"", received);
                    Assert.Contains("\"status\":200", received);
                    // A command of the CommandDef resource, and an API run (the message kept in a file, its path encrypted), start the agent through cmd too.
                    foreach (var (command, expected) in new[] { ("\"TestScenario\",\"parameter\":{\"arguments\":[\"102\"]}", "test|102"),
                        ("\"RunScenarioByAPI\",\"parameter\":{\"arguments\":[\"103\"],\"api_call_info\":{\"request_id\":\"r-1\"}}", "shortcutapi|") })
                    {
                        File.Delete(agentArgs);
                        web.UploadString(socket + "send", "{\"channel\":\"pam:" + key + "\",\"message\":{\"type\":\"command\",\"src_channel\":\"web:1\",\"command\":{\"name\":" + command + "}}}");
                        Assert.StartsWith(expected, Sandbox.WaitForFile(agentArgs));
                    }
                    string info = new net.beltero.bsl.utils.AES256Util(net.beltero.bsl.utils.AESUtil.GetSHA256HashString("<API_CALL_KEY>").Substring(0, 16)).AESDecrypt256(File.ReadAllText(agentArgs).Trim().Substring(12));
                    Assert.Contains("\"request_id\":\"r-1\"", File.ReadAllText(info.Replace('\\', '/')));

                    // PamCommandExecutor reaches the running tray through window messages; the tray answers the registration.
                    var (_, output) = box.Run(Path.Combine(win, "PamCommandExecutor.exe"), "/R", "robot@example.com", "pw1", "robot1");
                    Assert.Contains("Command Result : Success", output);
                    box.Run(Path.Combine(win, "PamCommandExecutor.exe"), "/U");
                    Thread.Sleep(1000);
                    Assert.Matches("name=\"bRegistDevice\" type=\"int\">0<", Registry);
                }
                finally
                {
                    tray.Kill();
                    tray.WaitForExit();
                }
            }
        }

        [Fact]
        public void Menu_ConfigureAndRegisterAskTheSettingsPassword_AndRefuseAWrongOne()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            box.StandIn(Path.Combine(win, "MirelorRPAUxRobotManager.exe"));
            string output = RunTray(true, "MirelorRegistry.WriteMirelorReg(\"SettingPassword\", AESUtil.GetSHA256HashString(\"secret\"), RegistryValueKind.String);",
                "() => { S.Menu(\"menuItemConfigure\"); return true; }",
                "() => S.Password(\"wrong\", \"btn_ok\")",
                "() => S.Box(\"REFUSED\", DialogResult.OK)",
                "() => S.Password(\"secret\", \"btn_ok\")",
                "() => { var f = S.Open(\"ConfigureForm\"); if (f == null) return false; object o = S.C<PropertyGrid>(f, \"propertyGrid\").SelectedObject;\n" +
                "  var p = TypeDescriptor.GetProperties(o)[\"V3Option_TypeTextDelay\"]; Console.WriteLine(\"GRID=\" + p.DisplayName + \"|\" + p.GetValue(o)); p.SetValue(o, 50);\n" +
                "  Console.WriteLine(\"DELAY=\" + MirelorRegistry.ReadMirelorReg(\"TypeTextDelay\", 0)); f.Close(); return true; }",
                "() => { S.Menu(\"menuItemRegist\"); return true; }",
                "() => S.Password(\"secret\", \"btn_ok\")",
                "() => { var f = S.Open(\"RegistDeviceForm\"); if (f == null) return false; S.C<TextBox>(f, \"textBox_account\").Text = \"robot@example.com\";\n" +
                "  S.C<TextBox>(f, \"textBox_password\").Text = \"pw1\"; S.C<TextBox>(f, \"textBox_uxRobotName\").Text = \"robot2\"; S.Later(() => S.C<Button>(f, \"btn_register\").PerformClick()); return true; }",
                "() => S.Box(\"REGISTERED\", DialogResult.OK)",
                "() => S.Open(\"RegistDeviceForm\") == null");
            Assert.Contains("REFUSED=The password is incorrect.", output);
            Assert.Contains("GRID=Type text delay|100", output);
            Assert.Contains("DELAY=50", output);
            Assert.Contains("REGISTERED=The PAM has been registered.", output);
            Assert.Contains("<value name=\"deviceName\" type=\"string\">robot2</value>", Registry);
        }

        [Fact]
        public void Menu_LanguageReachesCommonResources_InfoSendLogsAndSupport()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            box.StandIn(Path.Combine(win, "MirelorRPAUxRobotManager.exe"));
            string logs = Path.Combine(box.AppData, "MIRELOR Pam", "MirelorRPAUxRobotAgent.V3", "Logs");
            Directory.CreateDirectory(logs);
            File.WriteAllText(Path.Combine(logs, "agent.log"), "agent log");
            string output = RunTray(true, "",
                "() => { S.Menu(\"menuItemLanguageKorean\"); return true; }",
                "() => { Console.WriteLine(\"CULTURE=\" + CommonResources.GetCommonResources.ReadArgosReg(\"ResourceCulture\", \"\")); S.Menu(\"menuItemInfo\"); return true; }",
                "() => { var f = S.Open(\"InfoPopup\"); if (f == null) return false; Console.WriteLine(\"INFO=\" + S.C<Label>(f, \"label_info\").Text); f.Close(); return true; }",
                "() => { S.Menu(\"menuItemSendLogs\"); return true; }",
                "() => { var f = S.Open(\"ErrorReportCalendarForm\"); if (f == null) return false; S.Later(() => S.C<Button>(f, \"btn_Send\").PerformClick()); return true; }",
                "() => S.Open(\"ErrorReportCalendarForm\") == null",
                "() => { S.Menu(\"menuItemRequestSupport\"); return true; }",
                "() => { var f = S.Open(\"SupportRequest\"); if (f == null) return false; Console.WriteLine(\"SUPPORT=\" + S.C<Control>(f, \"acb_DefaultAttachment\").Text); f.Close(); return true; }");
            Assert.Contains("CULTURE=ko-KR", output);
            Assert.Contains("INFO=Version : 1.0.0.0", output);
            string zip = Directory.GetFiles(Path.Combine(data, "reports", "error", "files", "robot@example.com"), "PamLogs_*.zip").Single();
            Assert.Contains("agent.log", File.ReadAllText(zip));
            Assert.Contains(box.AppData + @"\MIRELOR Pam\MirelorRPAUxRobotAgent.V3\Logs;", output);
        }

        [Fact]
        public void Menu_UpdateRunsTheEmbeddedUpdateManager_WhenTheLauncherFindsAnUpdate()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            box.StandIn(Path.Combine(win, "MirelorRPAUxRobotManager.exe"));
            string templates = Path.Combine(box.Home, "Templates"), launcher = Path.Combine(win, "MirelorLauncherNew.exe");
            Directory.CreateDirectory(templates);
            // The launcher answers the check with exit code 1: an update exists.
            File.WriteAllText(launcher, "#!/bin/sh\nprintf '%s|' \"$@\" >> \"$0.args\"; echo >> \"$0.args\"; exit 1\n");
            Process.Start("chmod", $"+x \"{launcher}\"").WaitForExit();
            // Once the tray is loaded its file is swapped for the stand-in, which records the restart by the update manager.
            string restarted = Tray + ".args", standIn = Path.Combine(Sandbox.Out, "stubs", "HostStandIn.exe");
            string output = RunTray(false, $"AppDomain.CurrentDomain.ProcessExit += (s, e) => {{ for (int i = 0; i < 100 && !File.Exists(@\"{restarted}\"); i++) System.Threading.Thread.Sleep(100); }};",
                $"() => {{ File.Delete(@\"{Tray}\"); File.Copy(@\"{standIn}\", @\"{Tray}\"); S.Menu(\"menuItemUpdate\"); return true; }}",
                "() => S.Box(\"UPDATE\", DialogResult.OK)");
            Assert.Contains("UPDATE=A new version is available. Update now?", output);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Sandbox.Out, "PAM_UpdateManager.exe")), File.ReadAllBytes(Path.Combine(templates, "PAM_UpdateManager.exe")));
            const string url = "https://patch-rpa.rpa-vendor.example/patch/pam/rpa_uxrobot.yaml"; // ServerConfig's default UpdateUrlPam
            Assert.Equal(url, File.ReadAllText(Path.Combine(templates, "PAM_UpdateUrl.config")));
            Assert.True(Sandbox.WaitForFile(restarted) != null, output);
            Assert.Equal($"{url}|--title|Updating PAM.|-c|\n{url}|--title|Updating PAM.|\n", File.ReadAllText(launcher + ".args"));
        }

        /// <summary>
        /// Runs the tray in a C# script as Program.Main does (config, then Application.Run of ConfigureTray) from csharp.exe
        /// copied into the install's Win folder (so the tray's base folder and binding redirects are the program's own).
        /// Each step runs on the UI thread every 300 ms until it returns true; actions that open dialogs go through S.Later. The last step is
        /// the Exit menu.
        /// </summary>
        private string RunTray(bool exitMenu, string before, params string[] steps)
        {
            string csharp = Path.Combine(win, "csharp.exe"), script = Path.Combine(box.Root, "tray.csx");
            if (!File.Exists(csharp))
            {
                File.Copy("/usr/lib/mono/4.5/csharp.exe", csharp);
                File.Copy(Tray + ".config", csharp + ".config");
            }
            File.WriteAllText(script, "using System; using System.IO; using System.Reflection; using System.ComponentModel; using System.Windows.Forms; using Microsoft.Win32;\n" +
                "using net.beltero.bsl.utils; using net.jalbevio.common; using WebSiteMonitorTray;\n" +
                "static class S { public static ConfigureTray Tray; public static void Later(Action a) { Tray.BeginInvoke(a); }\n" +
                "  public static Form Open(string n) { foreach (Form f in Application.OpenForms) if (!f.IsDisposed && f.Visible && (f.Name == n || f.GetType().Name == n)) return f; return null; }\n" +
                "  public static T Get<T>(object o, string n) { return (T)o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o); }\n" +
                "  public static void Menu(string n) { Later(() => Get<ToolStripMenuItem>(Tray, n).PerformClick()); }\n" +
                "  public static T C<T>(Control f, string n) where T : Control { return (T)f.Controls.Find(n, true)[0]; }\n" +
                "  public static bool Box(string label, DialogResult answer) { var b = Open(\"MessageBoxForm\"); if (b == null) return false; Console.WriteLine(label + \"=\" + Get<string>(b, \"msgbox_text\")); b.DialogResult = answer; return true; }\n" +
                "  public static bool Password(string text, string button) { var f = Open(\"ConfigurePasswordForm\"); if (f == null || Open(\"MessageBoxForm\") != null) return false;\n" +
                "    C<TextBox>(f, \"textBox_password\").Text = text; Later(() => C<Button>(f, button).PerformClick()); return true; } }\n" +
                "Environment.SetEnvironmentVariable(\"userprofile\", Environment.GetEnvironmentVariable(\"HOME\"));\nMirelorConfig.LoadConfig(\"\");\n" + before + "\n" +
                "S.Tray = new ConfigureTray();\nvar steps = new Func<bool>[] {\n() => S.Get<bool>(S.Tray, \"IsEndInitProcess\"),\n" + string.Join(",\n", steps) + (exitMenu ? ",\n() => { S.Menu(\"menuItemExit\"); return true; }" : "") + " };\n" +
                "int step = 0; var end = DateTime.Now.AddSeconds(90);\n" +
                "new System.Threading.Thread(() => { while (true) { System.Threading.Thread.Sleep(300); if (!S.Tray.IsHandleCreated) continue;\n" +
                "  if (DateTime.Now > end) { Console.WriteLine(\"STUCK AT STEP \" + step); Environment.Exit(1); } else if (step == steps.Length) S.Tray.Invoke(new Action(() => { })); else if ((bool)S.Tray.Invoke(steps[step])) step++; } }) { IsBackground = true }.Start();\n" +
                "Application.Run(S.Tray); Console.WriteLine(\"STEPS=\" + step + \"|manager off: \" + S.Get<bool>(S.Tray, \"bOffManager\")); Environment.Exit(0);\n");
            string[] refs = { "net.beltero.bsl.utils.dll", "net.jalbevio.common.dll", "MirelorRPAUxRobotTray.exe" };
            var (_, output) = box.Run(csharp, Array.ConvertAll(refs, r => "-r:" + Path.Combine(win, r)).Concat(new[] { "-r:System.Windows.Forms", script }).ToArray());
            // Every run leaves by the Exit menu: the manager is switched off and Application.Run returns, as Main does.
            Assert.True((!exitMenu || output.Contains("STEPS=" + (steps.Length + 2) + "|manager off: True")) && !output.Contains("error CS"), output);
            // The form's Load runs once (Mono raised it twice while ShowInTaskbar was set in OnLoad).
            Assert.Equal(2, output.Split(new[] { "Start UxRobotTray!" }, StringSplitOptions.None).Length);
            return output;
        }

        public void Dispose()
        {
            foreach (var p in new[] { center, socketServer })
            {
                p.Kill();
                p.WaitForExit();
            }
            box.Dispose();
            Directory.Delete(data, true);
        }
    }
}
