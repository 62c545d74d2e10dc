using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using net.beltero.bsl.utils;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// net.beltero.bsl.utils (043 + 074). Jobs that touch the home folder, the registry or the service manager
    /// run as a C# script in a sandboxed Mono process, as a program of the product would call them.
    /// </summary>
    public class UtilsTests
    {
        private static string RunScript(Sandbox box, string code)
        {
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using net.beltero.bsl.utils;\n" + code);
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", "-r:" + Path.Combine(Sandbox.Out, "net.beltero.bsl.utils.dll"), script);
            Assert.True(exitCode == 0, output);
            return output;
        }

        private static string Value(string output, string name)
        {
            foreach (string line in output.Split('\n'))
                if (line.StartsWith(name + "="))
                    return line.Substring(name.Length + 1).TrimEnd('\r');
            throw new Exception(name + " missing in: " + output);
        }

        [Fact]
        public void Logger_WritesItsFileWhereUserEnvironmentSays()
        {
            using (var box = new Sandbox())
            {
                string output = RunScript(box, "Logger.SetLog4Net();\nLogger.Info(\"job {0} done\", 42);\n" +
                    "Console.WriteLine(\"FILE=\" + UserEnvironment.WEBSITEMONITOR_LOG_FULL_PATH + \"\\\\\" + Logger.loggerName + \"_\" + System.Diagnostics.Process.GetCurrentProcess().Id + \".log\");");

                string file = Value(output, "FILE").Replace('\\', '/');
                Assert.StartsWith(box.AppData, file);
                Assert.Contains("|I job 42 done", File.ReadAllText(file));
            }
        }

        [Fact]
        public void ServerConfigAndMirelorConfig_ReadTheUsersYamlConfig()
        {
            using (var box = new Sandbox())
            {
                File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"),
                    "- HostAlias: RPA\n  PAMServiceHost: http://127.0.0.1:9/old\n  LogPath: /var/log/first\n" +
                    "- HostAlias: API2\n  ApiHost: http://127.0.0.1:8080\n  WebServiceHost: /manager\n  PAMServiceHost: /api/PAM\n" +
                    "  STUServiceHost: /api/STU\n  dorrirexPpmHost: http://127.0.0.1:8080/simple\n  LogPath: /var/log/api2\n");

                string output = RunScript(box,
                    "Console.WriteLine(\"PAM=\" + UserEnvironment.GetServerInfo.PAMServiceHost);\n" +
                    "Console.WriteLine(\"STU=\" + UserEnvironment.GetServerInfo.STUServiceHost);\n" +
                    "Console.WriteLine(\"PPM=\" + UserEnvironment.GetServerInfo.alabsPpmHost);\n" +
                    "Console.WriteLine(\"LOADED=\" + MirelorConfig.LoadConfig(\"\"));\n" +
                    "Console.WriteLine(\"LOGPATH=\" + ArgosConfig.ReadMirelorConfig(\"LogPath\", \"none\"));\n" +
                    "Console.WriteLine(\"OTHER=\" + MirelorConfig.ReadMirelorConfig(\"NoSuchKey\", \"none\"));");

                Assert.Equal("http://127.0.0.1:8080/api/PAM", Value(output, "PAM"));
                Assert.Equal("http://127.0.0.1:8080/api/STU", Value(output, "STU"));
                Assert.Equal("http://127.0.0.1:8080/simple", Value(output, "PPM"));
                Assert.Equal("True", Value(output, "LOADED"));
                Assert.Equal("/var/log/api2", Value(output, "LOGPATH"));
                Assert.Equal("none", Value(output, "OTHER"));
            }
        }

        [Fact]
        public void AesUtilAndAes256Util_RoundTripInOneScheme()
        {
            // AES256Util: AES-CBC/PKCS7, key = UTF-8 of the key, IV = its first 16 bytes, Base64 text.
            string key = "0123456789abcdef";
            var util = new AES256Util(key);
            string encrypted = util.AESEncrypt256("chain");
            using (var aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(key);
                byte[] data = Convert.FromBase64String(encrypted);
                Assert.Equal("chain", Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length)));
            }
            Assert.Equal("한글 text", util.AESDecrypt256(util.AESEncrypt256("한글 text")));

            Assert.Equal("secret", AESUtil.AESDecrypt256(AESUtil.AESEncrypt256("secret")));
            Assert.Equal(AESUtil.AESEncrypt256("secret"), AESUtil.plainTextToEncryptString("secret", AESUtil.getKey, AESUtil.getIV));
            byte[] hashKey = AESUtil.GetSHA256Hash("scenario-hash");
            string marked = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString("pw", hashKey, AESUtil.getIV));
            Assert.True(AESUtil.IsEncryptedPhrase(marked));
            Assert.Equal("pw", AESUtil.DecryptStringFromEncryptString(AESUtil.unmarkTheEncryptedPhrase(marked), hashKey, AESUtil.getIV));
            Assert.Throws<CryptographicException>(() => new AES256Util("fedcba9876543210").AESDecrypt256(encrypted));
        }

        [Fact]
        public void ExtensionLink_RegistersEbotAndOfbForTheAgent()
        {
            using (var box = new Sandbox())
            {
                RunScript(box, "ExtensionLink.CheckExtensionLink();");

                Assert.Contains("ArgosPAM.ebot", box.RegValues(false, @"software\classes\.ebot"));
                Assert.Contains("ArgosPAM.ofb", box.RegValues(false, @"software\classes\.ofb"));
                string command = box.RegValues(false, @"software\classes\ArgosPAM.ebot\shell\open\command");
                Assert.Contains("csharp.exe", command);
                Assert.Contains("%1", command);
            }
        }

        [Fact]
        public void ServiceManager_DeletesThroughTheServiceManager()
        {
            using (var box = new Sandbox())
            {
                string table = Path.Combine(box.Home, ".sc-services");
                File.WriteAllText(table, "ARGOS RPA PAM+ Manager\t4\t/pam/manager.exe\t\nOtherService\t4\t/other.exe\t\n");

                string output = RunScript(box,
                    "var manager = new ServiceManager();\n" +
                    "Console.WriteLine(\"BEFORE=\" + manager.ExistService(\"ARGOS RPA PAM+ Manager\"));\n" +
                    "manager.DeleteService(\"ARGOS RPA PAM+ Manager\");\n" +
                    "manager.DeleteService(\"NeverInstalled\");\n" +
                    "Console.WriteLine(\"AFTER=\" + manager.ExistService(\"ARGOS RPA PAM+ Manager\"));\n" +
                    "Console.WriteLine(\"STOPPED=\" + manager.IsStopService(\"OtherService\"));");

                Assert.Equal("True", Value(output, "BEFORE"));
                Assert.Equal("False", Value(output, "AFTER"));
                Assert.Equal("False", Value(output, "STOPPED"));
                Assert.Equal("OtherService\t4\t/other.exe\t\n", File.ReadAllText(table));
            }
        }
    }
}
