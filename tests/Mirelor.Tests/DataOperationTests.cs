using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CsvActionControl;
using ExcelActionControl;
using net.beltero.pc.scenarioeditor;
using net.beltero.CollectorManager;
using net.beltero.ScenarioLoader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using UserVariableControl;
using Xunit;
using static Mirelor.Tests.Bots;

namespace Mirelor.Tests
{
    /// <summary>The CSV and Excel operations edited in the editor (010) through their controls (007, 008) and saved for the runner,
    /// with the SendEmail and RunScenario items, which have no control.</summary>
    [Collection("Options")]
    public class DataOperationEditorTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dataop_" + Guid.NewGuid().ToString("N"));

        public DataOperationEditorTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        private static T F<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        [Fact]
        public void CsvAndExcelItems_AreEditedInTheirControlsAndSavedAsTheRunnerReadsThem()
        {
            string bot = Path.Combine(dir, "data.bot");
            Ui.Show(owner =>
            {
                SelsaLix.Program.startForm(false, null, new string[0]);
                PCForm form = SelsaLix.Program.pcForm;
                form.scenario.userVariableList = new List<UserStructer> { new UserStructer("W", "names", true, ""), new UserStructer("G", "col", true, "") };
                form.addItem("CSV|Event");
                var csv = Assert.IsType<CsvActionForm>(form.actionControl);
                F<RadDropDownList>(csv, "cbo_ReadWrite").SelectedIndex = 1;
                F<Control>(csv, "txt_FileName").Text = "/tmp/out.csv";
                F<RadButton>(csv, "btn_AddItem").PerformClick();
                F<Panel>(csv, "pnl_List").Controls.OfType<WriteCsvControl>().Single().setInputData(new UserStructer("W", "names"));
                form.storeActionControl();
                form.addItem("Excel|Event");
                var excel = Assert.IsType<ExcelActionForm>(form.actionControl);
                F<RadTextBox>(excel, "txt_FileName").Text = "/tmp/book.xlsx";
                F<RadTextBox>(excel, "txt_WorkSheet").Text = "Data";
                F<RadButton>(excel, "btn_AddItem").PerformClick();
                F<Panel>(excel, "pnl_List").Controls.OfType<ReadExcelControl>().Single()
                    .setInputData(new ExcelValueItem { variable = new UserStructer("G", "col"), cellRange = "B2:B4", dataDirection = "col" });
                form.storeActionControl();
                // SendEmail and RunScenario have no action control: their model members go to the runner as they are.
                form.addItem("SendEmail|Event");
                form.scenario.stepList[0].items[2].sendEmail = new ScenarioInfoClientService.SendEmail { smtpHost = "127.0.0.1", smtpPort = 2525, ccList = "c@example.com" };
                form.addItem("RunScenario|Event");
                form.scenario.stepList[0].items[3].executeScenario = new ScenarioInfoClientService.ExecuteScenario { siteCode = "8", scenarioName = "child" };
                form.saveToFile(bot);
                form.lst_Items.SelectedIndex = 0;
                Ui.Pump();
                Assert.Equal("/tmp/out.csv", F<Control>(Assert.IsType<CsvActionForm>(form.actionControl), "txt_FileName").Text);
                form.Dispose();
            });

            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(bot));
            var items = loader.GetFirstScenario.stepList[0].items;
            Assert.Equal(new[] { "CSV", "Excel", "SendEmail", "RunScenario" }, items.Select(i => i.eventType));
            Assert.Equal(("127.0.0.1", 2525, "c@example.com", "8", "child"), (items[2].sendEmail.smtpHost, items[2].sendEmail.smtpPort, items[2].sendEmail.ccList, items[3].executeScenario.siteCode, items[3].executeScenario.scenarioName));
            Assert.Equal(("Write", "/tmp/out.csv", "{{W.names}}"), (items[0].csv.actionType, items[0].csv.fileName, items[0].csv.userStructures.Single().VariableText));
            var cells = items[1].excel.valueItems.Single();
            Assert.Equal(("Read", "Data", "B2:B4", "col", "{{G.col}}", true),
                (items[1].excel.actionType, items[1].excel.workSheet, cells.cellRange, cells.dataDirection, cells.variable.VariableText, cells.variable.IsArray));
        }
    }

    /// <summary>The CSV, Excel, SendEmail and RunScenario (ExecuteScenario) operations run by 034.</summary>
    public sealed partial class ScenarioRunTests
    {
        [Fact]
        public void CsvWritesVariablesAsColumnsAndReadsThemBackIntoAGroup()
        {
            string csv = Path.Combine(dir, "out.csv");
            Assert.True(Run(new[] { Step(1,
                Set(1, "{{W.names}}", "a", true), Set(2, "{{W.names}}", "b c", true), Set(3, "{{W.city}}", "Seoul, KR"),
                Op(4, "CSV", "csv", new { actionType = "Write", fileName = csv, userStructures = new[] { new { VariableText = "{{W.names}}" }, new { VariableText = "{{W.city}}" } } }),
                Op(5, "CSV", "csv", new { actionType = "Read", fileName = csv, groupName = "G" }),
                Dump(6)) }), TestResult.Content);
            Assert.Equal(new[] { "names,city", "a,\"Seoul, KR\"", "b c," }, File.ReadAllLines(csv));
            Assert.Equal(new[] { "a", "b c" }, Dumped("names").ToObject<string[]>());
            Assert.Equal(new[] { "Seoul, KR", "" }, Dumped("city").ToObject<string[]>());

            Assert.False(Run(new[] { Step(1, Op(1, "CSV", "csv", new { actionType = "Read", fileName = Path.Combine(dir, "none.csv"), groupName = "G" })) }));
            Assert.Contains("Csv Action Read Failed", TestResult.Content);
        }

        [Fact]
        public void ExcelWritesVariablesDownAndAcrossAndReadsTheRangesBack()
        {
            string book = Path.Combine(dir, "book.xlsx");
            object Cells(string action, string variable, bool isArray, string range, string direction) =>
                new { actionType = action, fileName = book, workSheet = "Data", valueItems = new[] { new { variable = new { VariableText = variable, IsArray = isArray }, cellRange = range, dataDirection = direction } } };
            Assert.True(Run(new[] { Step(1,
                Set(1, "{{W.list}}", "1", true), Set(2, "{{W.list}}", "2", true),
                Op(3, "Excel", "excel", Cells("Write", "{{W.list}}", true, "B2", "col")),
                Op(4, "Excel", "excel", Cells("Write", "{{W.list}}", true, "C1", "row")),
                Op(5, "Excel", "excel", Cells("Read", "{{G.col}}", true, "B2:B3", "col")),
                Op(6, "Excel", "excel", Cells("Read", "{{G.row}}", false, "C1:D1", "row")),
                Dump(7)) }), TestResult.Content);
            Assert.Equal(new[] { "1", "2" }, Dumped("col").ToObject<string[]>());
            Assert.Equal("1,2", (string)Dumped("row"));
        }

        /// <summary>One SMTP session of a tiny server: every command is accepted; the lines it was sent.</summary>
        private static string SmtpSession(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                var lines = new StringBuilder();
                writer.WriteLine("220 localhost");
                bool data = false;
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    lines.AppendLine(line);
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (data) { if (line == ".") { data = false; writer.WriteLine("250 queued"); } }
                    else if (verb == "DATA") { data = true; writer.WriteLine("354 go on"); }
                    else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 localhost");
                }
                return lines.ToString();
            }
        }

        [Fact]
        public void SendEmailSendsTheMailThroughTheSmtpServerOfTheItem()
        {
            int port = Sandbox.FreePort();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            try
            {
                Task<string> session = Task.Run(() => SmtpSession(listener));
                Assert.True(Run(new[] { Step(1, Set(1, "{{G.n}}", "7"),
                    Op(2, "SendEmail", "sendEmail", new { smtpHost = "127.0.0.1", smtpPort = port, senderMailAddress = "pam@example.com", receiverMailAddress = "a@example.com; b@example.com", mailTitle = "Report {{G.n}}", mailContent = "done" })) }),
                    TestResult.Content);
                Assert.True(session.Wait(10000));
                foreach (string line in new[] { "MAIL FROM:<pam@example.com>", "RCPT TO:<a@example.com>", "RCPT TO:<b@example.com>", "Subject: Report 7", "done" })
                    Assert.Contains(line, session.Result);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void RunScenarioRunsAnotherScenarioFileAndTheRunGoesOn()
        {
            string file = Path.Combine(dir, "gone.txt");
            File.WriteAllText(file, "x");
            var child = new JObject { ["name"] = "child", ["browserType"] = "chrome", ["stepList"] = new JArray(Step(1, Item(1, "SystemCall", "systemCallType", "DeleteFile", "deleteFile", new { filePath = file }))) };
            File.WriteAllText(Path.Combine(dir, "child.bot"), child.ToString(Formatting.None), Encoding.Unicode);
            Assert.True(Run(new[] { Step(1,
                Op(1, "RunScenario", "executeScenario", new { siteCode = "8", scenarioName = Path.Combine(dir, "child") }),
                Set(2, "{{G.after}}", "yes"), Dump(3)) }), TestResult.Content);
            Assert.False(File.Exists(file));
            Assert.Equal("yes", (string)Dumped("after"));

            Assert.False(Run(new[] { Step(1, Op(1, "RunScenario", "executeScenario", new { siteCode = "8", scenarioName = Path.Combine(dir, "none") })) }));
            Assert.Contains("Scenario file is None", TestResult.Content);
        }
    }
}
