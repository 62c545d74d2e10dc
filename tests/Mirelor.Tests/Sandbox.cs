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
    /// One user's machine for a test: its own home (AppData, HKCU) and its own HKLM, seeded with the base keys
    /// by the registry stand-in; runs the built programs from out/ with Mono as a user would.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        public static readonly string Out = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "out"));
        public readonly string Root = Path.Combine(Path.GetTempPath(), "mirelor-" + Guid.NewGuid().ToString("N"));
        public string Home => Path.Combine(Root, "home");
        /// <summary>Stand-in commands of Windows (sc, taskkill.exe, tasklist), first on the programs' PATH.</summary>
        public static readonly string StubCommands = Path.GetFullPath(Path.Combine(Out, "..", "stubs", "commands"));
        public string AppData => Path.Combine(Home, ".config");

        public Sandbox()
        {
            Directory.CreateDirectory(Home);
            Run(Path.Combine(Out, "stubs", "RegistrySeed.exe"));
        }

        /// <summary>A loopback port that nothing listens on now.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Starts a server program and returns once it has printed readyText.</summary>
        public static Process Server(string file, string args, string workDir, string readyText)
        {
            var ready = new ManualResetEvent(false);
            var p = new Process { StartInfo = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = workDir } };
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains(readyText)) ready.Set(); };
            p.Start();
            p.BeginOutputReadLine();
            bool started = ready.WaitOne(30000);
            if (!started) p.Kill();
            Assert.True(started, file + " " + args + " did not start");
            return p;
        }

        /// <summary>Starts the stand-in center on 127.0.0.1:port with its data folder.</summary>
        public static Process StartCenter(int port, string data) =>
            Server("mono", $"\"{Path.Combine(Out, "stubs", "CenterServer.exe")}\" {port} \"{data}\"", null, "listening");

        /// <summary>Copies the programs (and libraries) of out/Win into Root/Win and returns that folder.</summary>
        public string CopyWin()
        {
            string win = Path.Combine(Root, "Win");
            Directory.CreateDirectory(win);
            foreach (string f in Directory.GetFiles(Path.Combine(Out, "Win"))) File.Copy(f, Path.Combine(win, Path.GetFileName(f)));
            return win;
        }

        /// <summary>Copies the host-program stand-in to path; its runs are recorded in path + ".args".</summary>
        public string StandIn(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Path.Combine(Out, "stubs", "HostStandIn.exe"), path, true);
            return path + ".args";
        }

        public (int Code, string Output) Run(string exe, params string[] args) => Finish(Start(exe, args), exe);

        /// <summary>Starts a program without waiting for it (its output is redirected: read it or kill it). It runs as the README
        /// starts it, through the mono stand-in of stubs/commands, under a mono named after the program.</summary>
        public Process Start(string exe, params string[] args)
        {
            string mono = Path.Combine(StubCommands, "mono");
            var psi = new ProcessStartInfo(mono, Quote(exe) + " " + string.Join(" ", Array.ConvertAll(args, Quote)))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Root,
            };
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = AppData;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Root, "registry");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["DESKTOP_SESSION"] = "kde";
            psi.EnvironmentVariables["TEMP"] = Root + "/"; // the user's own, as on Windows
            psi.EnvironmentVariables["PATH"] = StubCommands + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            return Process.Start(psi);
        }

        private static (int Code, string Output) Finish(Process started, string exe)
        {
            using (var p = started)
            {
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(120000)) { p.Kill(); throw new TimeoutException(exe); }
                return (p.ExitCode, output.Result + err.Result);
            }
        }

        /// <summary>The values file of a key in Mono's file-backed registry ("" when the key has none).</summary>
        public string RegValues(bool machine, string key)
        {
            string hive = machine ? Path.Combine(Root, "registry", "LocalMachine") : Path.Combine(Home, ".mono", "registry", "CurrentUser");
            string file = Path.Combine(hive, key.ToLowerInvariant().Replace('\\', '/'), "values.xml");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>Waits for a program started without waiting (the runs a stand-in records) to write its file.</summary>
        public static string WaitForFile(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(200);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private static string Quote(string a) => "\"" + a.Replace("\"", "\\\"") + "\"";

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
