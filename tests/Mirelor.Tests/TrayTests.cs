using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The PAM tray (022 with 020) in a sandbox against the stand-in center and the socket.io stand-in (node, stubs/SocketIoServer).
    /// The manager and the agent are host stand-ins. The tray runs under a hard link of mono named MirelorRPAUxRobotTray,
    /// so that PamCommandExecutor (059) sees it by process name as on Windows.
    /// </summary>
    public sealed class TrayTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process center, socketServer;
        private readonly int socketPort;
        private readonly string win;

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static Process Server(string file, string args, string workDir, string readyText)
        {
            var ready = new ManualResetEvent(false);
            var p = new Process { StartInfo = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = workDir } };
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains(readyText)) ready.Set(); };
            p.Start();
            p.BeginOutputReadLine();
            Assert.True(ready.WaitOne(30000), file + " did not start");
            return p;
        }

        public TrayTests()
        {
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            int port = FreePort();
            socketPort = FreePort();
            center = Server("mono", $"\"{Path.Combine(Sandbox.Out, "stubs", "CenterServer.exe")}\" {port} \"{data}\"", data, "listening");
            socketServer = Server("node", $"server.js {socketPort}", Path.Combine(Sandbox.Out, "..", "stubs", "SocketIoServer"), "listening");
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
        public void Tray_StartsTheManager_RunsServerCommands_AndTakesPamCommandExecutorCommands()
        {
            box.Run(Tray, "PamRegist", "robot@example.com", "pw1", "robot1");
            string managerArgs = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotManager.exe"));
            string agentArgs = box.StandIn(Path.Combine(win, "MirelorRPAUxRobotAgent.V3.exe"));
            string mono = Path.Combine(box.Root, "bin", "MirelorRPAUxRobotTray");
            Directory.CreateDirectory(Path.GetDirectoryName(mono));
            File.Copy("/usr/bin/mono-sgen", mono);
            var psi = new ProcessStartInfo(mono, $"\"{Tray}\"") { UseShellExecute = false, WorkingDirectory = box.Root };
            psi.EnvironmentVariables["HOME"] = box.Home;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = box.AppData;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(box.Root, "registry");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["PATH"] = Sandbox.StubCommands + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            using (var tray = Process.Start(psi))
            using (var web = new WebClient())
            {
                try
                {
                    string socket = $"http://127.0.0.1:{socketPort}/";
                    for (int i = 0; i < 300 && !web.DownloadString(socket + "clients").Contains("\"count\":1"); i++) Thread.Sleep(100);
                    Assert.Contains("\"count\":1", web.DownloadString(socket + "clients"));

                    // The registered PAM starts the manager, and the watch starts it again once it has stopped.
                    Assert.Contains("--startup_mode", Sandbox.WaitForFile(managerArgs));
                    File.Delete(managerArgs);
                    Assert.Contains("--startup_mode", Sandbox.WaitForFile(managerArgs));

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
