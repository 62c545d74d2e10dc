using System;
using System.IO;
using Xunit;

namespace Mirelor.Tests
{
    public class SmallProgramsTests
    {
        [Fact]
        public void PostClosing_DeletesTopLevelFilesCreatedBeforeTheDay()
        {
            using (var box = new Sandbox())
            {
                string dir = Path.Combine(box.Root, "img");
                Directory.CreateDirectory(Path.Combine(dir, "sub"));
                string old = Path.Combine(dir, "old.jpg"), fresh = Path.Combine(dir, "new.jpg"), nested = Path.Combine(dir, "sub", "old.jpg");
                foreach (var f in new[] { old, fresh, nested }) File.WriteAllText(f, "x");
                File.SetLastWriteTime(old, new DateTime(2020, 1, 1));
                File.SetLastWriteTime(nested, new DateTime(2020, 1, 1));

                box.Run(Path.Combine(Sandbox.Out, "PostClosing.exe"), "DeleteImage", dir, DateTime.Now.ToString("yyyyMMdd"));

                Assert.False(File.Exists(old));
                Assert.True(File.Exists(fresh));
                Assert.True(File.Exists(nested));
            }
        }

        [Theory]
        [InlineData("20240101", "extra")]
        [InlineData("2024-01-01")]
        public void PostClosing_WrongArgumentsDeleteNothing(params string[] rest)
        {
            using (var box = new Sandbox())
            {
                string old = Path.Combine(box.Root, "old.jpg");
                File.WriteAllText(old, "x");
                File.SetLastWriteTime(old, new DateTime(2020, 1, 1));
                var args = new string[rest.Length + 2];
                args[0] = "DeleteImage"; args[1] = box.Root; rest.CopyTo(args, 2);

                box.Run(Path.Combine(Sandbox.Out, "PostClosing.exe"), args);

                Assert.True(File.Exists(old));
            }
        }

        [Fact]
        public void UpdateManager_RunsInstallerThenStartsBeldeTixWithTheBotFile()
        {
            using (var box = new Sandbox())
            {
                string installer = Path.Combine(box.Root, "inst", "setup.exe");
                string setupRuns = box.StandIn(installer);
                string beldeTixRuns = box.StandIn(Path.Combine(box.Root, "inst", "BeldeTix.exe"));
                string bot = Path.Combine(box.Root, "my a.bot");
                File.WriteAllText(bot, "{}");

                box.Run(Path.Combine(Sandbox.Out, "MirelorSSUpdateManager.exe"), installer, bot);
                Assert.Equal(Environment.NewLine, File.ReadAllText(setupRuns));
                Assert.Equal(bot + Environment.NewLine, Sandbox.WaitForFile(beldeTixRuns));

                File.Delete(setupRuns); File.Delete(beldeTixRuns);
                box.Run(Path.Combine(Sandbox.Out, "MirelorSSUpdateManager.exe"), installer, bot, "http://127.0.0.1/ss.yaml");
                Assert.Equal("http://127.0.0.1/ss.yaml|--title|Updating ScenarioStudio." + Environment.NewLine, File.ReadAllText(setupRuns));
                Assert.Equal(bot + Environment.NewLine, Sandbox.WaitForFile(beldeTixRuns));
            }
        }

        [Fact]
        public void PamUpdateManager_RunsTheLauncherWithTheConfiguredUrlThenTheTray()
        {
            using (var box = new Sandbox())
            {
                string templates = Path.Combine(box.Root, "Templates");
                Directory.CreateDirectory(templates);
                File.Copy(Path.Combine(Sandbox.Out, "PAM_UpdateManager.exe"), Path.Combine(templates, "PAM_UpdateManager.exe"));
                File.WriteAllText(Path.Combine(templates, "PAM_UpdateUrl.config"), "http://127.0.0.1/pam.yaml\r\n");
                string baseDir = Path.Combine(box.Root, "base");
                string newLauncher = box.StandIn(Path.Combine(baseDir, "MirelorLauncherNew.exe"));
                string oldLauncher = box.StandIn(Path.Combine(baseDir, "MirelorLauncher.exe"));
                string tray = box.StandIn(Path.Combine(baseDir, "MirelorRPAUxRobotTray.exe"));

                box.Run(Path.Combine(templates, "PAM_UpdateManager.exe"), baseDir);
                Assert.Equal("http://127.0.0.1/pam.yaml|--title|Updating PAM." + Environment.NewLine, File.ReadAllText(newLauncher));
                Assert.NotNull(Sandbox.WaitForFile(tray));

                File.Delete(Path.Combine(baseDir, "MirelorLauncherNew.exe"));
                box.Run(Path.Combine(templates, "PAM_UpdateManager.exe"), baseDir);
                Assert.Equal(Environment.NewLine, File.ReadAllText(oldLauncher));
            }
        }

        [Fact]
        public void PamVer_SetRegistersTheProgramAndDeletesVenvInfo()
        {
            using (var box = new Sandbox())
            {
                string uninstall = Path.Combine(box.Root, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "uninstall", "mirelorrpauxrobot");
                Directory.CreateDirectory(uninstall);
                File.WriteAllText(Path.Combine(uninstall, "values.xml"), "<values><value name=\"DisplayName\" type=\"string\">old</value></values>");
                string info = Path.Combine(box.AppData, "MIRELOR Pam", "MirelorRPAUxRobotAgent.V3", "ScenarioInfo");
                Directory.CreateDirectory(info);
                File.WriteAllText(Path.Combine(info, "a.venvInfo"), "x");

                var (_, output) = box.Run(Path.Combine(Sandbox.Out, "Win", "PamVer.exe"), "set");

                Assert.StartsWith("3.0.0.0", output);
                string names = box.RegValues(true, @"software\microsoft\windows\currentversion\uninstall\MirelorRPAUxRobot");
                Assert.Contains(">MIRELOR PAM<", names);
                Assert.Contains(">3.0.0.0<", names);
                // The tray and the agent it registers are the built ones, beside PamVer in out/Win.
                Assert.Contains(">" + Path.Combine(Sandbox.Out, "Win", "MirelorRPAUxRobotTray.exe") + "<", box.RegValues(true, @"software\microsoft\windows\currentversion\run"));
                Assert.Contains("MirelorPAM.ebot", box.RegValues(false, @"software\classes\.ebot"));
                Assert.Contains(">" + Path.Combine(Sandbox.Out, "Win", "PAM-icon.ico") + "<", box.RegValues(false, @"software\classes\MirelorPAM.ebot\DefaultIcon"));
                Assert.True(File.Exists(Path.Combine(Sandbox.Out, "Win", "PAM-icon.ico")));
                Assert.Contains("&quot;" + Path.Combine(Sandbox.Out, "Win", "MirelorRPAUxRobotAgent.V3.exe") + "&quot;", box.RegValues(false, @"software\classes\MirelorPAM.ofb\shell\open\command"));
                Assert.False(File.Exists(Path.Combine(info, "a.venvInfo")));
            }
        }
    }
}
