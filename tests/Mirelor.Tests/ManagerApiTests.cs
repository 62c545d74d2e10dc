using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using net.beltero.bsl.utils;
using RestApiClient;
using Xunit;
using static RestApiClient.ManagerRequestData;

namespace Mirelor.Tests
{
    /// <summary>046 ManagerApi against the stand-in center (stubs/CenterServer) on a free loopback port.</summary>
    public sealed class ManagerApiTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly ManagerApi api;

        public ManagerApiTests()
        {
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.json"), "{\"robot@example.com\":\"pw1\"}");
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            api = new ManagerApi(new ServerInfo { ApiHost = "http://127.0.0.1:" + port, PAMServiceHost = "/api/PAM", oauthHost = "/oauth2" });
        }

        [Fact]
        public void SignInRegisterReportAndUploadAreStoredByTheCenter()
        {
            api.GetOauthTokenForCheck("robot@example.com", "pw1", "AABBCCDDEEFF");
            string token = api.GetOauthToken("robot@example.com", "AABBCCDDEEFF", true, false);
            Assert.Equal(token, api.GetOauthToken("robot@example.com", "AABBCCDDEEFF", false, false));

            var reg = api.RegistPam("AABBCCDDEEFF", "robot1", token, true);
            Assert.False(string.IsNullOrEmpty(reg.pamAuthKey));
            Assert.Contains("robot@example.com", File.ReadAllText(Path.Combine(data, "pams", "AABBCCDDEEFF.json")));
            Assert.Equal("P_I_00001", api.QueryUserByPam("AABBCCDDEEFF", token));
            Assert.Equal("true", api.AuthkeyValidate(reg.pamAuthKey, token));

            var report = new ReportRequest { taskId = "", result = new ReportRequest.Result { botId = 101, status = "S" } };
            string reportId = api.ResultReport(token, report);
            Assert.Contains("\"botId\": 101", File.ReadAllText(Path.Combine(data, "reports", reportId + ".json")));

            string image = Path.Combine(data, "shot.jpg");
            File.WriteAllBytes(image, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0x0D, 0x0A, 0xFF, 0xD9 });
            var upload = new FileUploadRequest { taskReportId = reportId, fileType = "image", fileName = "/AABBCCDDEEFF/2024/3/5/9/7/101.1.jpg" };
            Assert.Equal("success", api.UploadFile(token, upload, image));
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(Path.Combine(data, "files", reportId, "AABBCCDDEEFF/2024/3/5/9/7/101.1.jpg")));
        }

        [Fact]
        public void ErrorsReachCallersInTheFormsTheyTest()
        {
            // 022 RegistDeviceForm reads the failed-attempt count after "bad_credentials:" and treats a WebException as "server not reached".
            Assert.Equal("bad_credentials:1", Assert.Throws<Exception>(() => api.GetOauthTokenForCheck("robot@example.com", "wrong", "AABBCCDDEEFF")).Message);
            Assert.StartsWith("invalid_grant", Assert.Throws<Exception>(() => api.GetOauthToken("robot@example.com", "OTHERPAM", true, false)).Message);
            Assert.StartsWith("invalid_token", Assert.Throws<Exception>(() => api.QueryUserByPam("AABBCCDDEEFF", "stale")).Message);
            server.Kill();
            server.WaitForExit();
            Assert.Throws<WebException>(() => api.GetServerTime());
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
