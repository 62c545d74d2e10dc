using System;
using System.IO;
using net.beltero.bsl.utils;
using Xunit;

namespace Mirelor.Tests
{
    public class PamProgramsTests
    {
        [Fact]
        public void InitializePam_DeletesThePamServicesAndExitsWithOne()
        {
            using (var box = new Sandbox())
            {
                string table = Path.Combine(box.Home, ".sc-services");
                File.WriteAllText(table, "MirelorRPAUxRobotManagerService\t4\t/x\t\nMIRELOR RPA PAM Manager\t1\t/y\t\nOther\t1\t/z\t\n");

                var (code, _) = box.Run(Path.Combine(Sandbox.Out, "Win", "InitializePAM.exe"));

                Assert.Equal(1, code);
                Assert.Equal("Other\t1\t/z\t\n", File.ReadAllText(table));
            }
        }

        [Fact]
        public void ExecuteScenarioManager_DecryptsTheChainCommandAndStartsTheAgent()
        {
            using (var box = new Sandbox())
            {
                string win = box.CopyWin();
                string agentRuns = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotAgent.V3.exe"));
                string id = "S-42";
                var idKey = new AES256Util("CHANGE_ME_KEY_16");
                var key = new AES256Util(AESUtil.GetSHA256HashString(id).Substring(0, 16));

                // The stand-in agent ends at once, so the wait for it to show up runs to its end: the test
                // stops the manager once the agent has been started.
                using (var manager = box.Start(Path.Combine(win, "MirelorExecuteScenarioManager.exe"), key.AESEncrypt256("chain"), idKey.AESEncrypt256(id), key.AESEncrypt256("7")))
                {
                    string runs = Sandbox.WaitForFile(agentRuns);
                    if (!manager.HasExited) manager.Kill();
                    Assert.Equal("shortcut|S-42|7" + Environment.NewLine, runs);
                }
            }
        }

        [Fact]
        public void PamCommandExecutor_WithoutTheTray_RegistersThroughTheTrayExeAndUnregistersInTheRegistry()
        {
            using (var box = new Sandbox())
            {
                string win = box.CopyWin();
                string trayRuns = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotTray.exe"));
                string exe = Path.Combine(win, "PamCommandExecutor.exe");

                box.Run(exe, "/R", "acc", "pw x", "pam1");
                Assert.Equal("PamRegist|acc|pw x|pam1" + Environment.NewLine, File.ReadAllText(trayRuns));

                string key = Path.Combine(box.Home, ".mono", "registry", "CurrentUser", "software", "mirelor labs", "uxrobotforrpa");
                Directory.CreateDirectory(key);
                File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"deviceName\" type=\"string\">pam1</value><value name=\"bRegistDevice\" type=\"int\">1</value></values>");
                box.Run(exe, "/U");
                string values = box.RegValues(false, @"software\mirelor labs\uxrobotforrpa");
                Assert.DoesNotContain("pam1", values);
                Assert.Contains("\"bRegistDevice\"\ntype=\"int\">0<", values);

                Assert.Contains("/U \t", box.Run(exe, "/H").Output);
            }
        }
    }
}
