using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using com.jalbevio.rpa.utils.reporting;
using ICSharpCode.SharpZipLib.Zip;
using RemoteObject;
using Telerik.WinControls.UI;
using TypeKeyCodes;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The recorder's shared recording (048) over IPC, and the error reports of 028 and 024 against the stand-in center.
    /// </summary>
    // Options (the editor settings) are one per process: the classes that set them run one after another.
    [Collection("Options")]
    public sealed class RecorderReportingTests : IDisposable
    {
        /// <summary>One recorder per process: the IPC port and the well-known "ActionValue" are registered once.</summary>
        private static readonly ArgosIpcServer Recorder = new ArgosIpcServer();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "recrep-" + Guid.NewGuid().ToString("N"));
        private Process center;
        private string host;

        public RecorderReportingTests() { Directory.CreateDirectory(dir); }

        private void StartCenter()
        {
            host = "http://127.0.0.1:" + Sandbox.FreePort();
            center = Sandbox.StartCenter(new Uri(host).Port, Path.Combine(dir, "center"));
        }

        private string[] Stored(string userId) => File.ReadAllLines(Path.Combine(dir, "center", "reports", "error", userId + ".jsonl"));

        [Fact]
        public void RecordedActionsGoOverIpcAndComeBackWithTheCropFittedToTheClickedElement()
        {
            string shot = Path.Combine(dir, "shot.png"), crop = Path.Combine(dir, "crop.png");
            using (var bmp = new Bitmap(200, 100))
            {
                using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 80, 40, 40, 20); }
                bmp.Save(shot, ImageFormat.Png);
            }
            using (var bmp = new Bitmap(120, 60)) bmp.Save(crop, ImageFormat.Png);

            var client = new ArgosIpcClient();
            client.clearList();
            client.addActionList(new ActionValue(ActionType.Navigate) { recordType = RecordType.Web, URL = "http://127.0.0.1/" });
            client.addActionList(new ActionValue(ActionType.TypeKeys) { recordType = RecordType.App, keyCodeList = new List<KeyCodeItem> { new KeyCodeItem(true, false, false, false, false, false, false, false, Keys.C) } });
            client.addActionList(new ActionValue(ActionType.SearchImage) { recordType = RecordType.App, screenshotFilePath = shot, cropImageFilePath = crop, clickPointOnBrowser = new Point(100, 50) });
            List<ActionValue> actions = Recorder.getActionList();

            Assert.Equal(new[] { ActionType.Navigate, ActionType.TypeKeys, ActionType.SearchImage }, actions.Select(a => a.actionType).ToArray());
            Assert.Equal("LCtrl + C", actions[1].keyCodeList.Single().txt);
            Assert.Equal(new Rectangle(70, 30, 60, 40), actions[2].cropImageLocation);
            Assert.Equal(new Point(30, 20), actions[2].offsetClickPoint);
            using (var img = Image.FromFile(crop)) Assert.Equal(new Size(60, 40), img.Size);
        }

        [Fact]
        public void ClearedRecordingKeepsNoPendingActionAndHasNoLease()
        {
            var client = new ArgosIpcClient();
            client.addActionList(new ActionValue(ActionType.MouseClick) { recordType = RecordType.Web, URL = "http://127.0.0.1/old" });
            client.clearList();
            client.addActionList(new ActionValue(ActionType.MouseClick) { recordType = RecordType.App });
            Assert.Equal(new[] { RecordType.App }, Recorder.getActionList().Select(a => a.recordType).ToArray());
            Assert.Null(new ActionRecord().InitializeLifetimeService());
        }

        [Fact]
        public void CalendarFormMarksTheDaysWithLogsAndSendsTheSelectedDayZipped()
        {
            StartCenter();
            var logs = new[] { "a.log", "b.log", "c.log" }.Select(n => Path.Combine(dir, n)).ToArray();
            foreach (string log in logs) File.WriteAllText(log, "log " + log);
            var byDate = new Dictionary<DateTime, List<string>>
            {
                { DateTime.Today.AddHours(9), new List<string> { logs[0] } },
                { DateTime.Today.AddHours(14.5), new List<string> { logs[1] } },
                { DateTime.Today.AddDays(1), new List<string> { logs[2] } },
            };
            using (var form = new ErrorReportCalendarForm(host, "designer", "StuLogs", byDate))
            {
                form.Show();
                Application.DoEvents();
                var table = ((MonthViewElement)((RadCalendar)form.Controls.Find("radCalendar1", true)[0]).CalendarElement.CalendarVisualElement).TableElement;
                Assert.True(table.GetCellByDate(DateTime.Today).Font.Bold);
                Assert.True(table.GetCellByDate(DateTime.Today.AddDays(1)).Font.Bold);
                Assert.False(table.GetCellByDate(DateTime.Today.AddDays(2)).Font.Bold);
                ((Button)form.Controls.Find("btn_Send", true)[0]).PerformClick();
                Assert.True(form.IsDisposed || !form.Visible);
            }

            Assert.Contains("\"fileType\":\"StuLogs\"", Stored("designer").Single());
            string zip = Directory.GetFiles(Path.Combine(dir, "center", "reports", "error", "files", "designer"), "StuLogs_*.zip").Single();
            using (var zf = new ZipFile(zip)) Assert.Equal(new[] { "a.log", "b.log" }, zf.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
        }

        [Fact]
        public void LauncherCrashReportSendsItsLogFileAndTheReport()
        {
            StartCenter();
            using (var box = new Sandbox())
            {
                string logs = Path.Combine(box.Root, "Logs"), script = Path.Combine(box.Root, "crash.csx");
                File.WriteAllText(script, "using System; using System.IO; using System.Windows.Forms; using net.beltero.bsl.utils; using net.beltero.pc.scenarioeditorUtils;\n" +
                    $"Options.errorReportHost = \"{host}\"; Options.userId = \"designer\"; UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER = \"{logs}\";\n" +
                    "Directory.CreateDirectory(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER);\n" +
                    "File.WriteAllText(Path.Combine(UserEnvironment.SCENARIOSTUDIO_LOG_FOLDER, Application.ProductName + \".exe.log\"), \"launcher log\");\n" +
                    "Console.WriteLine(\"RESULT=\" + SubModuleAdapter.ErrorReportUtil.sendErrorReporting(\"designer\", \"System.Exception: boom\", \"misc\"));\n");
                var refs = new[] { "net.beltero.bsl.utils", "net.beltero.pc.scenarioeditorUtils", "com.jalbevio.rpa.utils.reporting", "SubModuleAdapter" }
                    .Select(a => "-r:" + Path.Combine(Sandbox.Out, a + ".dll")).Concat(new[] { "-r:System.Windows.Forms", script }).ToArray();
                var (code, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
                Assert.True(code == 0 && output.Contains("RESULT=OK"), output);
            }

            string[] stored = Stored("designer");
            Assert.Contains("\"fileType\":\"StuLog\"", stored[0]);
            Assert.Contains("\"logData\":\"System.Exception: boom\"", stored[1]);
            Assert.Contains(@"Software\\\\BeldeTix\\\\BeldeTix\\\\1.0.0.0", stored[1]);
            string uploaded = Directory.GetFiles(Path.Combine(dir, "center", "reports", "error", "files", "designer")).Single();
            Assert.Equal("launcher log", File.ReadAllText(uploaded));
        }

        public void Dispose()
        {
            if (center != null) { try { center.Kill(); } catch (InvalidOperationException) { } center.Dispose(); }
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
