using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The image uploader EllaDex (039): `EllaDex upload|delete &lt;runFolder&gt;` in a sandbox whose PAM is registered with
    /// the stand-in center. The run folder is given as the agent names it, ...\&lt;yyyyMMddHHmm&gt;\&lt;siteCode&gt;.
    /// </summary>
    public sealed class EllaDexTests : IDisposable
    {
        private const string Pam = "AABBCCDDEEFF";
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process server;
        private readonly string exe = Path.Combine(Sandbox.Out, "Win", "EllaDex.exe");

        public EllaDexTests()
        {
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n  oauthHost: /oauth2\n");
            // The PAM registered as the tray does it (043/058), so the uploads get a token and seal their secret.
            string script = Path.Combine(box.Root, "regist.csx");
            File.WriteAllText(script, "using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.bsl.collector.webclient;\n" +
                "var device = new net.beltero.bsl.collector.webclient.Argos.UXRobotDevice { macAddress = \"" + Pam + "\", nickname = \"robot1\" }; string publicKey;\n" +
                "ManagerAPIConverter.GetInstance.CheckPamAuth(\"robot@example.com\", \"pw1\", device.macAddress);\n" +
                "ManagerAPIConverter.GetInstance.RegisterPAM(null, \"robot@example.com\", device, out publicKey); PamKeyManager.SetPamKey = device.macAddress;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "MirelorRegistry.WriteMirelorReg(\"pamPublicKey\", publicKey, RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);");
            var refs = new[] { "net.beltero.bsl.utils.dll", "RestApiClient.dll", "net.beltero.bsl.collector.webclient.dll" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, "Win", a)).Concat(new[] { "-r:System.Web.Services", script }).ToArray();
            var (code, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
            Assert.True(code == 0 && !output.Contains("error CS"), output);
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
            box.Dispose();
            Directory.Delete(data, true);
        }

        /// <summary>A run folder with a verify-operation image and a last image; returns it as the agent names it.</summary>
        private string RunFolder(bool withUploadInfo)
        {
            string folder = Path.Combine(box.Root, "results", "202403050907", "101");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "101.1.sns0000.jpg"), new byte[] { 0xFF, 0xD8, 1, 0xFF, 0xD9 });
            File.WriteAllBytes(Path.Combine(folder, "101.2.last.jpg"), new byte[] { 0xFF, 0xD8, 2, 0xFF, 0xD9 });
            if (withUploadInfo)
                File.WriteAllText(Path.Combine(folder, "uploadInfo.chk"), "http://127.0.0.1/file|" + Pam + "|77", Encoding.Unicode);
            return Path.Combine(box.Root, "results") + "\\202403050907\\101";
        }

        [Fact]
        public void UploadSendsTheVerifyAndLastImagesThenDeletesTheRunFolder()
        {
            string folder = RunFolder(true);
            Assert.Equal(0, box.Run(exe, "upload", folder).Code);
            string uploaded = Path.Combine(data, "files", "77", Pam, "2024", "3", "5", "9", "7");
            Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 0xFF, 0xD9 }, File.ReadAllBytes(Path.Combine(uploaded, "101.1.sns0000.jpg")));
            Assert.Equal(new byte[] { 0xFF, 0xD8, 2, 0xFF, 0xD9 }, File.ReadAllBytes(Path.Combine(uploaded, "101.2.last.jpg")));
            Assert.False(Directory.Exists(Path.Combine(box.Root, "results", "202403050907")));
        }

        [Fact]
        public void UploadWithoutUploadInfoKeepsTheFolderAndDeleteRemovesIt()
        {
            string folder = RunFolder(false);
            Assert.Equal(0, box.Run(exe, "upload", folder).Code);
            Assert.True(Directory.Exists(Path.Combine(box.Root, "results", "202403050907", "101")));
            Assert.False(Directory.Exists(Path.Combine(data, "files")));
            Assert.Equal(0, box.Run(exe, "delete", folder).Code);
            Assert.False(Directory.Exists(Path.Combine(box.Root, "results", "202403050907")));
        }
    }
}
