using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The launcher BeldeTix (004) in a sandbox against the stand-in center. The window's jobs run in a C# script (csharp.exe
    /// copied into an install folder of links to out/, so the base folder is the program's own) that builds the Launcher
    /// as Main does and drives it step by step, answering its message boxes.
    /// </summary>
    public sealed class LauncherTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process center;
        private readonly int port = Sandbox.FreePort();
        private readonly string app;

        public LauncherTests()
        {
            Directory.CreateDirectory(Path.Combine(data, "bundles"));
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"dev@example.com\":\"pw1\"}");
            Directory.CreateDirectory(Path.Combine(data, "tessdata")); // files the center serves (/data/file/tessdata/...)
            File.Copy(Path.Combine(Sandbox.Out, "stubs", "HostStandIn.exe"), Path.Combine(data, "tessdata", "stu_setup.exe"));
            center = Sandbox.StartCenter(port, data);
            app = Install("app", "csharp.exe");
            File.Copy(Path.Combine(Sandbox.Out, "BeldeTix.exe"), Path.Combine(app, "BeldeTix.exe"));
            Servers("");
        }

        /// <summary>An install folder of links to out/ (BeldeTix.exe left out) with the script host under the given name.</summary>
        private string Install(string folder, string host)
        {
            string dir = Path.Combine(box.Root, folder);
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Sandbox.Out))
                if (Path.GetFileName(f) != "BeldeTix.exe") Process.Start("ln", $"-s \"{f}\" \"{Path.Combine(dir, Path.GetFileName(f))}\"").WaitForExit();
            File.Copy("/usr/lib/mono/4.5/csharp.exe", Path.Combine(dir, host));
            return dir;
        }

        private void Servers(string loginPage, int supervisorPort = 0) => File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"),
            $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  WebServiceHost: http://127.0.0.1:{port}\n  FileServiceHost: http://127.0.0.1:{port}\n" +
            $"  ErrorReportHost: http://127.0.0.1:{port}\n  TessdataUrl: /data\n  LoginPageHost: {loginPage}\n  UpdateUrlStu: http://127.0.0.1:{port}/patch/stu/SS.yaml\n" +
            $"  UpdateUrlPam: http://127.0.0.1:{port}/patch/pam/SS.yaml\n  dorrirexPpmHost: http://127.0.0.1:{port}/pypi-official/pypi\n  RpaSupervisorPage: http://127.0.0.1:{(supervisorPort == 0 ? port : supervisorPort)}/\n" +
            "  oauthHost: /oauth2\n  SocketIoHost: /\n  ScenarioImageHost: /data/file\n  STUServiceHost: /api/STU\n  PAMServiceHost: /api/PAM\n");

        /// <summary>Runs the Launcher in a script; each step runs on a 300 ms timer until it returns true.</summary>
        private string RunLauncher(string env, params string[] steps) => RunLauncher(false, env, steps);

        private string RunLauncher(bool asBeldeTix, string env, params string[] steps) => RunScript(asBeldeTix, env + "\nS.L = new Launcher(\"\");", "Application.Run(S.L);", steps);

        /// <summary>Runs Program.Main (no arguments) in the script; the steps find the Launcher (S.Up) or answer its boxes.</summary>
        private string RunMain(string env, params string[] steps) => RunScript(false, env,
            "typeof(Launcher).Assembly.GetType(\"BeldeTix.Program\").GetMethod(\"Main\", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });", steps);

        private string RunScript(bool asBeldeTix, string env, string run, params string[] steps)
        {
            string script = Path.Combine(box.Root, "launcher.csx");
            File.WriteAllText(script, "using System; using System.IO; using System.Reflection; using System.Windows.Forms; using BeldeTix;\n" +
                "static class S { public static Launcher L; public static void Later(Action a) { L.BeginInvoke(a); }\n" +
                "  public static Form Open(string n) { foreach (Form f in Application.OpenForms) if (!f.IsDisposed && f.Visible && (f.Name == n || f.GetType().Name == n)) return f; return null; }\n" +
                "  public static T Get<T>(object o, string n) { return (T)o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o); }\n" +
                "  public static void Call(string n) { Later(() => typeof(Launcher).GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(L, null)); }\n" +
                "  public static bool Box(string label, DialogResult answer) { var b = Open(\"MessageBoxForm\"); if (b == null) return false; Console.WriteLine(label + \"=\" + Get<string>(b, \"msgbox_text\")); b.DialogResult = answer; return true; }\n" +
                "  public static bool Up() { L = (Launcher)typeof(Launcher).Assembly.GetType(\"BeldeTix.Program\").GetField(\"launcher\", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); return L != null && L.IsHandleCreated; } }\n" +
                "Environment.SetEnvironmentVariable(\"userprofile\", Environment.GetEnvironmentVariable(\"HOME\"));\n" + env + "\n" +
                "var steps = new Func<bool>[] {\n" + string.Join(",\n", steps) + " };\n" +
                "int step = 0; var timer = new Timer { Interval = 300 }; var end = DateTime.Now.AddSeconds(90);\n" +
                // also when the program ends itself: the steps left get a last try then (a check of what it sent)
                "AppDomain.CurrentDomain.ProcessExit += (s, e) => { while (step < steps.Length && steps[step]()) step++; Console.WriteLine(\"STEPS=\" + step); };\n" +
                "timer.Tick += (s, e) => { if (DateTime.Now > end || step == steps.Length) Environment.Exit(0); else if (steps[step]()) step++; };\n" +
                "if (steps != null) { timer.Start(); " + run + " }\n"); // not run when the steps do not compile
            string[] refs = { "BeldeTix.exe", "net.beltero.bsl.utils.dll", "net.beltero.pc.scenarioeditorUtils.dll", "System.Windows.Forms" };
            string[] args = refs.Select(r => "-r:" + (r.StartsWith("System") ? r : Path.Combine(app, r))).Concat(new[] { script }).ToArray();
            // As BeldeTix, the script host runs under the program's name, so that a second copy finds it by process name as on Windows.
            string exe = asBeldeTix ? Path.Combine(Install("host", "BeldeTix.exe"), "BeldeTix.exe") : Path.Combine(app, "csharp.exe");
            string output = box.Run(exe, args).Output;
            Assert.True(output.Contains("STEPS=" + steps.Length) && !output.Contains("error CS"), output);
            return output;
        }

        private const string Login = "() => { S.Get<TextBox>(S.L, \"txt_LoginId\").Text = \"dev@example.com\"; S.Get<TextBox>(S.L, \"txt_LoginPW\").Text = \"{0}\"; S.Call(\"btn_Login_Click\"); return true; }";

        [Fact]
        public void Set_RewritesTheUninstallEntry()
        {
            string key = Path.Combine(box.Root, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "uninstall", "beldetix");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"DisplayName\" type=\"string\">BeldeTix (old build)</value><value name=\"DisplayVersion\" type=\"string\">0.9</value></values>");
            Assert.Equal(0, box.Run(Path.Combine(app, "BeldeTix.exe"), "set").Code);
            string values = box.RegValues(true, @"software\microsoft\windows\currentversion\uninstall\beldetix");
            Assert.Contains(">BeldeTix<", values);
            Assert.Contains(">1.0.0.0<", values);
        }

        [Fact]
        public void IdPwLogin_RefusesAWrongPassword_ThenLogsIn_AndOffersTheUpdate()
        {
            File.WriteAllText(Path.Combine(data, "bundles", "net.beltero.scenario.editor.json"),
                "{\"forced_update\":\"false\",\"update_version\":\"2.0.0.0\",\"update_url\":\"http://127.0.0.1:1/stu.exe\"}");
            string output = RunLauncher("", Login.Replace("{0}", "wrong"), "() => S.Box(\"WRONG\", DialogResult.OK)",
                Login.Replace("{0}", "pw1"), "() => S.Box(\"UPDATE\", DialogResult.No)");
            Assert.Contains("WRONG=Check your ID and password.", output.Replace("\n", " "));
            Assert.Contains("UPDATE=", output);
            Assert.Contains("2.0.0.0", output);
        }

        [Fact]
        public void UpdateCheck_DownloadsTheNewBundle_AndStartsIt()
        {
            File.WriteAllText(Path.Combine(data, "bundles", "net.beltero.scenario.editor.json"),
                $"{{\"forced_update\":\"false\",\"update_version\":\"2.0.0.0\",\"update_url\":\"http://127.0.0.1:{port}/data/file/tessdata/stu_setup.exe\"}}");
            RunLauncher("", Login.Replace("{0}", "pw1"), "() => S.Box(\"UPDATE\", DialogResult.Yes)");
            string setup = Path.Combine(box.AppData, "Mono", "bundle", "stu_setup.exe"); // the script host's product name
            Assert.Equal(File.ReadAllBytes(Path.Combine(data, "tessdata", "stu_setup.exe")), File.ReadAllBytes(setup));
            Assert.NotNull(Sandbox.WaitForFile(setup + ".args"));
        }

        [Fact]
        public void ServerListEditor_SavesTheList_AndTheComboShowsIt()
        {
            string output = RunLauncher("", "() => { S.Call(\"btn_EditServerList_Click\"); return true; }",
                "() => { var f = S.Open(\"ServerListForm\"); if (f == null) return false; var g = (DataGridView)f.Controls.Find(\"grid_Servers\", true)[0]; g.Rows[0].Cells[\"HostAlias\"].Value = \"Edited\";" +
                " ((Button)f.Controls.Find(\"btn_Save\", true)[0]).PerformClick(); return true; }",
                "() => { Console.WriteLine(\"COMBO=\" + string.Join(\",\", S.Get<ComboBox>(S.L, \"cbo_LoginServer\").Items.Cast<object>())); return true; }");
            Assert.Contains("COMBO=Edited", output);
            Assert.Contains("HostAlias: Edited", File.ReadAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml")));
        }

        [Fact]
        public void ClosingTheWindow_HidesItToTheTray_AndTheTraysOpenShowsItAgain()
        {
            string output = RunLauncher("", "() => { S.L.Close(); return true; }",
                "() => { Console.WriteLine(\"HIDDEN=\" + !S.L.Visible + \",\" + S.L.IsDisposed + \",\" + S.Get<NotifyIcon>(S.L, \"notifyIcon1\").Visible); return true; }",
                "() => { S.Later(() => S.Get<ToolStripMenuItem>(S.L, \"toolStripMenuOpen\").PerformClick()); return true; }",
                "() => { Console.WriteLine(\"SHOWN=\" + S.L.Visible); return true; }");
            Assert.Contains("HIDDEN=True,False,True", output);
            Assert.Contains("SHOWN=True", output);
        }

        [Fact]
        public void LicenceFile_IsRefused()
        {
            File.WriteAllText(Path.Combine(app, "license.lic"), "bm90IGEgbGljZW5jZQ==");
            var (_, output) = box.Run(Path.Combine(app, "csharp.exe"), "-r:" + Path.Combine(app, "BeldeTix.exe"), "-r:System.Windows.Forms", WriteScript(AnswerBoxes +
                "new BeldeTix.Launcher(\"\"); Console.WriteLine(\"OPENED\");\n"));
            Assert.Contains("BOX=Please check the license file", output);
            Assert.DoesNotContain("OPENED", output);
        }

        [Fact]
        public void StartUp_RefusesToRunWithFipsOn()
        {
            string key = Path.Combine(box.Root, "registry", "LocalMachine", "system", "currentcontrolset", "control", "lsa", "fipsalgorithmpolicy");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"Enabled\" type=\"int\">1</value></values>");
            var (_, output) = box.Run(Path.Combine(app, "csharp.exe"), "-r:" + Path.Combine(app, "BeldeTix.exe"), "-r:System.Windows.Forms", WriteScript(AnswerBoxes +
                "typeof(BeldeTix.Launcher).Assembly.GetType(\"BeldeTix.Program\").GetMethod(\"Main\", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });\n" +
                "Console.WriteLine(\"RETURNED\");\n"));
            Assert.Contains("BOX=FIPS-compliant algorithms are enabled", output);
            Assert.Contains("RETURNED", output);
        }

        private const string AnswerBoxes = "var t = new Timer { Interval = 300 }; t.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.GetType().Name == \"MessageBoxForm\") { Console.WriteLine(\"BOX=\" + f.GetType().GetField(\"msgbox_text\", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)); f.DialogResult = DialogResult.OK; } }; t.Start();\n";

        private string WriteScript(string body)
        {
            string script = Path.Combine(box.Root, "s.csx");
            File.WriteAllText(script, "using System; using System.Windows.Forms;\n" + body);
            return script;
        }

        [Fact]
        public void WebLogin_WritesTheLoginFile_AndStartsTheEditor()
        {
            Servers($"http://127.0.0.1:{port}/login");
            string lui = Path.Combine(box.AppData, "lui", "lui.json");
            string output = RunLauncher("Environment.SetEnvironmentVariable(\"CEFSHARP_LOGIN\", \"dev@example.com:pw1\");",
                "() => S.Open(\"PCForm\") != null");
            Assert.True(File.Exists(lui), output);
            Assert.DoesNotContain("dev@example.com", File.ReadAllText(lui));
        }

        [Fact]
        public void SecondStart_HandsTheBotFileToTheRunningCopy()
        {
            string bot = Path.Combine(box.Root, "my.bot");
            File.WriteAllText(bot, "{}");
            // The running copy's folder (its logs on Windows); the script host (csharp.exe, product "Mono") names it by its own product name.
            Directory.CreateDirectory(Path.Combine(box.AppData, "BeldeTix"));
            Process.Start("ln", $"-s BeldeTix \"{Path.Combine(box.AppData, "Mono")}\"").WaitForExit();
            string second = $"System.Diagnostics.Process.Start(\"mono\", \"\\\"{Path.Combine(app, "BeldeTix.exe")}\\\" \\\"{bot}\\\"\").WaitForExit()";
            string output = RunLauncher(true, "", "() => { " + second + "; return true; }",
                "() => { string b = S.Get<string>(S.L, \"botFilePath\"); if (string.IsNullOrEmpty(b)) return false; Console.WriteLine(\"BOT=\" + b); return true; }");
            Assert.Contains("BOT=" + bot, output);
            Assert.False(File.Exists(Path.Combine(box.AppData, "BeldeTix", "botFilePath.txt")));
        }

        private const string Up = "() => S.Up() && S.L.Visible";

        [Fact]
        public void StartUp_ChecksTheServersAndThePpm_RegistersBotFiles_AndAsksTheUpdateTool()
        {
            Servers($"http://127.0.0.1:{port}/login");
            string toolRuns = box.StandIn(Path.Combine(app, "MirelorSSUpdate.exe"));
            string output;
            // Other programs start and end all the while: the start's process lists pass over those that have ended.
            using (var others = Process.Start("sh", "-c 'while :; do /bin/true; done'"))
            {
                try { output = RunMain("", Up, "() => { Console.WriteLine(\"PPM=\" + net.beltero.pc.scenarioeditorUtils.Options.alabsPpmHost + \" \" + net.beltero.pc.scenarioeditorUtils.Options.oauthHost); return true; }"); }
                finally { others.Kill(); }
            }
            Assert.Contains($"PPM=http://127.0.0.1:{port}/pypi-official/simple http://127.0.0.1:{port}/oauth2", output);
            Assert.Equal($"http://127.0.0.1:{port}/patch/stu/SS.yaml|-c" + Environment.NewLine, File.ReadAllText(toolRuns));
            Assert.Contains(">BeldeTix.bot<", box.RegValues(false, @"Software\Classes\.bot"));
            Assert.Contains($">\"{Path.Combine(app, "csharp.exe")}\" \"%1\"<", box.RegValues(false, @"Software\Classes\BeldeTix.bot\shell\open\command").Replace("&quot;", "\""));
            Assert.Contains($">{Path.Combine(app, "bot.ico")}<", box.RegValues(false, @"Software\Classes\BeldeTix.bot\DefaultIcon"));
        }

        [Fact]
        public void StartUp_RefusesAClosedServerAndAMissingPpm()
        {
            int closed = Sandbox.FreePort();
            Servers($"http://127.0.0.1:{port}/login", closed);
            string python = Path.Combine(box.Home, ".mirelor-rpa.venv", "Python39", "python.exe"); // a Python without the ppm: prints nothing
            Directory.CreateDirectory(Path.GetDirectoryName(python));
            File.WriteAllText(python, "#!/bin/sh\n");
            Process.Start("chmod", $"+x \"{python}\"").WaitForExit();
            string toolRuns = box.StandIn(Path.Combine(app, "MirelorSSUpdate.exe"));
            string output = RunMain("", "() => S.Box(\"FAIL\", DialogResult.OK)").Replace("\n", " ");
            Assert.Contains("FAIL=", output);
            Assert.Contains($"127.0.0.1:{closed} - ", output);
            Assert.Contains("The plugin is not available.", output);
            Assert.DoesNotContain($"127.0.0.1:{port} - ", output);
            Assert.False(File.Exists(toolRuns));
        }

        [Fact]
        public void StartUp_RunsTheStuUpdate_WhenTheUpdateToolFindsOne()
        {
            Servers($"http://127.0.0.1:{port}/login");
            string tool = Path.Combine(app, "MirelorSSUpdate.exe"), templates = Path.Combine(box.Home, "Templates"), restart = Path.Combine(app, "BeldeTix.exe");
            Directory.CreateDirectory(templates);
            // The update tool answers the check with exit code 1: an update exists.
            File.WriteAllText(tool, "#!/bin/sh\nprintf '%s|' \"$@\" >> \"$0.args\"; echo >> \"$0.args\"; exit 1\n");
            Process.Start("chmod", $"+x \"{tool}\"").WaitForExit();
            // Once loaded, BeldeTix.exe is swapped for the stand-in, which records its restart by the update manager.
            string output = RunMain($"File.Delete(@\"{restart}\"); File.Copy(@\"{Path.Combine(Sandbox.Out, "stubs", "HostStandIn.exe")}\", @\"{restart}\");",
                "() => S.Box(\"UPDATE\", DialogResult.OK)");
            Assert.Contains("UPDATE=STU update is available. Do you want to update?", output);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Sandbox.Out, "MirelorSSUpdateManager.exe")), File.ReadAllBytes(Path.Combine(templates, "MirelorSSUpdateManager.exe")));
            Assert.True(Sandbox.WaitForFile(restart + ".args") != null, output);
            string url = $"http://127.0.0.1:{port}/patch/stu/SS.yaml";
            Assert.Equal($"{url}|-c|\n{url}|--title|Updating ScenarioStudio.|\n", File.ReadAllText(tool + ".args"));
        }

        private const string WebLogin = "Environment.SetEnvironmentVariable(\"CEFSHARP_LOGIN\", \"dev@example.com:pw1\");";
        private const string EditorUp = "() => S.Open(\"PCForm\") != null && S.Up()";

        [Fact]
        public void TrayMenu_ShowsTheVersion_SendsTheLogs_AndExits()
        {
            Servers($"http://127.0.0.1:{port}/login");
            box.StandIn(Path.Combine(app, "MirelorSSUpdate.exe"));
            string day = DateTime.Now.ToString("yyyyMMdd");
            string output = RunMain(WebLogin, EditorUp,
                $"() => {{ string logs = @\"{Path.Combine(box.AppData, "Mono", "Logs")}\"; Directory.CreateDirectory(logs);" + // the log folder, where the launcher logs
                $" foreach (string f in new[] {{ \"notes.txt\", \"editor.log.{day}\" }}) File.WriteAllText(Path.Combine(logs, f), f);" +
                " S.Later(() => S.Get<ToolStripMenuItem>(S.L, \"toolStripMenuVersion\").PerformClick()); return true; }",
                "() => { var f = S.Open(\"InfoPopup\"); if (f == null) return false; Console.WriteLine(\"INFO=\" + f.Controls.Find(\"label_info\", true)[0].Text); f.Close(); return true; }",
                "() => { S.Later(() => S.Get<ToolStripMenuItem>(S.L, \"toolStripMenuSendLogs\").PerformClick()); return true; }",
                "() => { var f = S.Open(\"ErrorReportCalendarForm\"); if (f == null) return false; S.Later(() => ((Button)f.Controls.Find(\"btn_Send\", true)[0]).PerformClick()); return true; }",
                "() => { if (S.Open(\"ErrorReportCalendarForm\") != null) return false; S.Later(() => S.Get<ToolStripMenuItem>(S.L, \"toolStripMenuClose\").PerformClick()); return true; }");
            Assert.Contains("INFO=Version : 1.0.0.0", output);
            string zip = Directory.GetFiles(Path.Combine(data, "reports", "error", "files", "dev@example.com"), "StuLogs_*.zip").Single();
            Assert.Contains("editor.log." + day, File.ReadAllText(zip));
            Assert.Contains("csharp.exe.log", File.ReadAllText(zip)); // today's launcher log (the script host's name)
            // The Exit menu writes the licence end time ("eme") before it ends the program.
            Assert.Contains(Directory.GetFiles(Path.Combine(box.Home, ".mono", "registry"), "values.xml", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("name=\"eme\""));
        }

        [Fact]
        public void EditorPalette_ScrollsToItsLowerSections_WhoseIconsAreAdded()
        {
            Servers($"http://127.0.0.1:{port}/login");
            box.StandIn(Path.Combine(app, "MirelorSSUpdate.exe"));
            // The editor at its own size with every operation in the palette, scrolled down and up as the scroll bar does.
            string output = RunMain(WebLogin, EditorUp, "() => { var p = S.Get<Control>(S.Open(\"PCForm\"), \"iconPanel\"); p.GetType().GetProperty(\"isMoreState\").SetValue(p, true);" +
                " var list = S.Get<Panel>(p, \"pnl_IconList\"); for (int i = 0; i < 60; i++) list.VerticalScroll.Value = i % 2 == 0 ? list.VerticalScroll.Maximum - list.VerticalScroll.LargeChange + 1 : 0;" +
                " list.VerticalScroll.Value = list.VerticalScroll.Maximum - list.VerticalScroll.LargeChange + 1; var icon = S.Get<Control>(p, \"grp_DebugReport\").Controls[4];" +
                " Console.WriteLine(\"SHOWN=\" + list.ClientRectangle.Contains(list.RectangleToClient(icon.RectangleToScreen(icon.ClientRectangle))));" +
                " typeof(Control).GetMethod(\"OnMouseDoubleClick\", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(icon.Controls[0], new object[] { new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0) });" +
                " Console.WriteLine(\"ADDED=\" + S.Get<ListBox>(S.Open(\"PCForm\"), \"lst_Items\").Text); return true; }");
            Assert.Contains("SHOWN=True", output);
            Assert.Contains("ADDED=ViewVariables", output);
        }

        [Fact]
        public void Crash_SendsTheErrorReport()
        {
            Servers($"http://127.0.0.1:{port}/login");
            box.StandIn(Path.Combine(app, "MirelorSSUpdate.exe"));
            string report = Path.Combine(data, "reports", "error", "dev@example.com.jsonl");
            // An error in the editor window's painting (Mono's message loop hands such errors to Application.ThreadException).
            RunMain(WebLogin, EditorUp, "() => { var f = S.Open(\"PCForm\"); bool once = true; f.Paint += (s2, e2) => { if (once) { once = false; throw new InvalidOperationException(\"editor failed\"); } }; f.Invalidate(); return true; }",
                "() => { var f = S.Open(\"ErrorReportPopup\"); if (f == null) return false; f.DialogResult = DialogResult.OK; return true; }",
                $"() => File.Exists(@\"{report}\")");
            Assert.Contains("application error => System.InvalidOperationException: editor failed", File.ReadAllText(report));
        }

        [Fact]
        public void CrashBeforeSignIn_SendsTheReportWithTheLauncherLog()
        {
            // The server list has no login page: Main fails on it before sign-in. BeldeTix.exe logs as <product>.exe, as the host does here.
            RunMain("net.beltero.bsl.utils.Logger.loggerName = Application.ProductName + \".exe\";",
                "() => { var f = S.Open(\"ErrorReportPopup\"); if (f == null) return false; f.DialogResult = DialogResult.OK; return true; }",
                $"() => File.Exists(@\"{Path.Combine(data, "reports", "error", "anonymous.jsonl")}\")");
            Assert.Contains("application error => System.ArgumentNullException", File.ReadAllText(Path.Combine(data, "reports", "error", "anonymous.jsonl")));
            Assert.Contains("start application", File.ReadAllText(Path.Combine(data, "reports", "error", "files", "anonymous", "Mono.exe.log")));
        }

        public void Dispose()
        {
            center.Kill();
            center.WaitForExit();
            box.Dispose();
            Directory.Delete(data, true);
        }
    }
}
