using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The trained-data download that the tray (022) starts through 026 OCRTrainedDataUtil, against the stand-in center's
    /// files at TessdataUrl, in a sandbox. The data folder is moved by the class's own field tesseractPath to a folder of the
    /// sandbox, so that the machine's CommonApplicationData data (/usr/share on Mono) is never written.
    /// </summary>
    public sealed class TrainedDataTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Sandbox box = new Sandbox();
        private readonly Process center;

        public TrainedDataTests()
        {
            Directory.CreateDirectory(Path.Combine(data, "tessdata"));
            foreach (string lang in new[] { "eng", "equ", "jpn", "jpn_vert", "kor", "kor_vert", "osd" })
                File.WriteAllText(Path.Combine(data, "tessdata", lang + ".traineddata"), lang + " trained data");
            int port = Sandbox.FreePort();
            center = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  TessdataUrl: /data/file/tessdata\n");
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        [Fact]
        public void MissingFilesAreDownloaded_AndAFileWithAnotherMd5IsReplaced()
        {
            string folder = Path.Combine(box.Root, "tessdata"), script = Path.Combine(box.Root, "job.csx");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "osd.traineddata"), "old osd");
            string[] md5 = { Md5("osd trained data"), Md5("kor trained data") };
            File.WriteAllText(script, "using Ocr.Tesseract4;\n" +
                $"var util = new OCRTrainedDataUtil(); util.tesseractPath = \"{folder}\";\n" +
                "util.CheckTrainedDataExist(); Console.WriteLine(\"INSTALLED=\" + util.isInstalledTrainedData());\n" +
                $"var files = new[] {{ \"osd.traineddata\", \"kor.traineddata\" }}; var md5 = new[] {{ \"{md5[0]}\", \"{md5[1]}\" }};\n" +
                "Console.WriteLine(\"BEFORE=\" + util.CheckTrainedDataFile(files, md5)); util.DownloadTrainedDataFile(files, md5);\n" +
                "Console.WriteLine(\"AFTER=\" + util.CheckTrainedDataFile(files, md5));\n");
            var (code, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", "-r:" + Path.Combine(Sandbox.Out, "Win", "Ocr.Tesseract4.dll"), script);
            Assert.True(code == 0, output);
            // The start-up check fetches only what is missing; a present file stays until its MD5 is checked.
            Assert.Contains("INSTALLED=True", output);
            Assert.Equal("jpn_vert trained data", File.ReadAllText(Path.Combine(folder, "jpn_vert.traineddata")));
            Assert.Contains("BEFORE=False", output);
            Assert.Contains("AFTER=True", output);
            Assert.Equal("osd trained data", File.ReadAllText(Path.Combine(folder, "osd.traineddata")));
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
