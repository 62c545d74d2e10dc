using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.jalbevio.excel;
using ScenarioEditorInfo;

namespace net.beltero.ServiceMeasure
{
    /// <summary>
    /// The operations on data outside the browser: CSV and Excel files to and from user variables, a mail sent through
    /// an SMTP server, and another scenario run from its file.
    /// </summary>
    public partial class ScenarioRun
    {
        /// <summary>
        /// Read: the columns of the file (named by its header row) become array variables of the group. Write: the
        /// variables become the columns, their names the header row and their values the rows below (Add appends the
        /// rows to a file that exists).
        /// </summary>
        private bool CsvRun(CSV csv)
        {
            string fileName = GetUserVariableAppliedString(csv.fileName, false);
            if (csv.actionType == "Read")
            {
                PluginResultFromCSV(fileName, true, csv.groupName);
                strFailedItem = bFailOperation ? TestResult.Content : "";
                return !bFailOperation;
            }

            UserStructer[] variables = csv.userStructures ?? new UserStructer[0];
            List<List<string>> columns = variables.Select(us => GetVariableValues(us.VariableText)).ToList();
            bool append = csv.actionType == "Add" && File.Exists(fileName);
            List<string> lines = new List<string>();
            if (!append)
                lines.Add(string.Join(",", variables.Select(us => CsvField(UserVariableStringInfo.GetUserVariableInfoByText(us.VariableText).VariableName))));
            int rows = columns.Select(c => c.Count).DefaultIfEmpty(0).Max();
            for (int r = 0; r < rows; r++)
                lines.Add(string.Join(",", columns.Select(c => CsvField(r < c.Count ? c[r] : ""))));
            try
            {
                if (append)
                    File.AppendAllLines(fileName, lines, new UTF8Encoding(false));
                else
                    File.WriteAllLines(fileName, lines, new UTF8Encoding(false));
            }
            catch (Exception e)
            {
                strFailedItem = "Csv Action Write Failed. " + e.Message;
                return false;
            }
            return true;
        }

        private static string CsvField(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Read: each item's cell range (one row or one column) into its variable, the cells in order (an array variable
        /// takes them as its elements, any other their text joined by commas). Write: each item's variable from its start
        /// cell down ("col") or to the right ("row"). The file is saved when written.
        /// </summary>
        private bool ExcelRun(Excel excel)
        {
            string fileName = GetUserVariableAppliedString(excel.fileName, false);
            string sheet = GetUserVariableAppliedString(excel.workSheet, false);
            bool read = excel.actionType == "Read";
            ExcelControl control = new ExcelControl();
            if (!control.OpenExcelFile(fileName, read))
            {
                strFailedItem = "Excel file open failed : " + fileName;
                return false;
            }

            string failed = "";
            try
            {
                foreach (ExcelValueItem v in excel.valueItems ?? new ExcelValueItem[0])
                {
                    string range = GetUserVariableAppliedString(v.cellRange, false);
                    if (read)
                    {
                        List<string> values = control.ReadData(sheet, range, v.dataDirection == "row" ? ExcelControl.K_ExcelDataDirection.Row : ExcelControl.K_ExcelDataDirection.Col);
                        if (values == null)
                        {
                            failed = string.Format("Excel sheet({0}) range({1}) has no value", sheet, range);
                            break;
                        }
                        SetVariableValues(v.variable, values);
                        continue;
                    }
                    int row, col;
                    ParseCell(range, out row, out col);
                    foreach (string value in GetVariableValues(v.variable.VariableText))
                    {
                        control.SetValue(sheet, row + "," + col, value);
                        if (v.dataDirection == "row") col++; else row++;
                    }
                }
            }
            catch (Exception e)
            {
                failed = "Excel : " + e.Message;
            }
            if (!control.CloseExcelFile() && failed == "")
                failed = "Excel file save failed : " + fileName;
            strFailedItem = failed;
            return failed == "";
        }

        /// <summary>The row and column of a cell given as "B2" or as "row,col".</summary>
        private static void ParseCell(string cell, out int row, out int col)
        {
            string[] rc = cell.Split(',');
            if (rc.Length == 2)
            {
                row = int.Parse(rc[0]);
                col = int.Parse(rc[1]);
                return;
            }
            col = cell.Where(char.IsLetter).Aggregate(0, (n, c) => n * 26 + char.ToUpper(c) - 'A' + 1);
            row = int.Parse(new string(cell.Where(char.IsDigit).ToArray()));
        }

        /// <summary>The values of a variable: the elements of an array (without an index), else its one value.</summary>
        private List<string> GetVariableValues(string variableText)
        {
            UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
            UserVariableGroup group = userVariableManager.getGroupVariableArray(info.GroupName);
            List<string> values = group.GetVariableValue(info.VariableName, group.GetCurrentIndex) as List<string>;
            if (values != null && string.IsNullOrWhiteSpace(info.VariableIndex))
                return values;
            return new List<string> { GetUserVariableAppliedString(variableText, false) };
        }

        private void SetVariableValues(UserStructer us, List<string> values)
        {
            UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(us.VariableText);
            if (us.IsArray && string.IsNullOrWhiteSpace(info.VariableIndex))
                SetVariableValue(info.GroupName, info.VariableName, true, values, us.VariableText);
            else
                SetVariableByVariableText(CheckVariableInVariableIndex(us.VariableText), string.Join(",", values));
        }

        /// <summary>Sends the mail through the item's SMTP server; addresses and attachments are separated by commas or semicolons.</summary>
        private bool SendEmailRun(SendEmail mail)
        {
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient smtp = new SmtpClient(GetUserVariableAppliedString(mail.smtpHost, false), mail.smtpPort))
                {
                    message.From = new MailAddress(GetUserVariableAppliedString(mail.senderMailAddress, false));
                    foreach (string address in SplitList(mail.receiverMailAddress)) message.To.Add(address);
                    foreach (string address in SplitList(mail.ccList)) message.CC.Add(address);
                    foreach (string address in SplitList(mail.bccList)) message.Bcc.Add(address);
                    foreach (string file in SplitList(mail.attachFileList)) message.Attachments.Add(new Attachment(file));
                    message.Subject = GetUserVariableAppliedString(mail.mailTitle, false);
                    message.Body = GetUserVariableAppliedString(mail.mailContent, false);
                    smtp.EnableSsl = mail.useSsl;
                    if (!string.IsNullOrEmpty(mail.smtpId))
                        smtp.Credentials = new NetworkCredential(GetUserVariableAppliedString(mail.smtpId, false), GetUserVariableAppliedString(mail.smtpPassword, false));
                    smtp.Send(message);
                }
                return true;
            }
            catch (Exception e)
            {
                strFailedItem = "SendEmail : " + e.Message;
                return false;
            }
        }

        private IEnumerable<string> SplitList(string list)
        {
            return GetUserVariableAppliedString(list, false).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s != "");
        }

        /// <summary>
        /// Runs the scenario file scenarioName (".bot" when it has no extension; a relative name lies in the working
        /// directory) under the site code given (else this run's), in this run's browser.
        /// </summary>
        private bool ExecuteScenarioRun(ExecuteScenario execute)
        {
            string file = GetUserVariableAppliedString(execute.scenarioName, false);
            if (Path.GetExtension(file) == "")
                file += ".bot";
            if (!Path.IsPathRooted(file) && !string.IsNullOrWhiteSpace(workingDirectory))
                file = Path.Combine(workingDirectory, file);
            var loader = new net.beltero.ScenarioLoader.ScenarioLoader();
            if (!loader.IsScenarioOpen(file) || loader.GetFirstScenario == null)
            {
                strFailedItem = "Scenario file is None : " + file;
                return false;
            }

            // The called scenario fills the shared step table and report slots with its own steps; this run's come back
            // afterwards. It is not disposed: that would close the browser this run goes on with.
            var stepNums = new Dictionary<int, int>(CollectorManager.CollectorManager.dicStepNum);
            var stepResults = ResultReport.result?.stepResults;
            var pageResults = ResultReport.result?.pageMainResult;
            var row = TestResultData.GetTestResultData();
            bool result = new ScenarioRun(loader.GetFirstScenario, string.IsNullOrEmpty(execute.siteCode) ? sitecode : execute.siteCode, equipcode, siteVariableValue).Run();
            // The called scenario writes its own test result rows; this item's row comes back for its own.
            TestResult.currentStep = row.currentStep; TestResult.currentItem = row.currentItem; TestResult.currentFunction = row.currentFunction;
            TestResult.StepName = row.stepName; TestResult.ItemName = row.itemName; TestResult.startTimestamp = row.startTimestamp;
            CollectorManager.CollectorManager.dicStepNum.Clear();
            foreach (var stepNum in stepNums)
                CollectorManager.CollectorManager.dicStepNum.Add(stepNum.Key, stepNum.Value);
            if (ResultReport.result != null)
            {
                ResultReport.result.stepResults = stepResults;
                ResultReport.result.pageMainResult = pageResults;
            }
            if (!result)
                strFailedItem = "ExecuteScenario(" + file + ") : " + TestResult.Content;
            return result;
        }
    }
}
