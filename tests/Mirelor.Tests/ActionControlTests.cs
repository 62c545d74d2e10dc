using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeepActionControl;
using ClearCacheActionControl;
using CommonComponent;
using CsvActionControl;
using EventBlockUserInputActionControl;
using EventCaseHandler;
using ExcelActionControl;
using net.jalbevio.excel;
using PopupInteractionActionControl;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using Telerik.WinControls.UI;
using UserInputPopupActionControl;
using UserVariableControl;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The action-control plug-ins of the editor, each shown in a form under Xvfb and driven as the editor drives it.</summary>
    [Collection("WinForms")]
    public class ActionControlTests
    {
        private static T F<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private sealed class Step { public string displayName { get; set; } }

        private static List<UserStructer> Variables() => new List<UserStructer> { new UserStructer("G1", "name"), new UserStructer("G1", "list", true, "") };

        [Fact]
        public void BeepControl_EditsSoundDurationAndNextStep()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new BeepControl());
                var steps = new object[] { new Step { displayName = "S1" }, new Step { displayName = "S2" } };
                c.NextActionComboboxChanged += (s, e) =>
                {
                    string v = ((BeepControl.MyEventArgs)e).value;
                    if (v == "Jump") c.setJumpUI(); else if (v == "StepJump") c.setJumpStepUI(steps);
                };
                c.setSoundsItems(new object[] { "Beep", "Siren" });
                c.setNextActionItems(new object[] { "Go", "Jump", "StepJump" });
                c.InitializeControl();
                Assert.Equal(("Beep", 1, "Go"), (c.getInputData().beepSound, c.getInputData().duration, c.getInputData().nextActionType));

                c.setInputData(new Beep { beepSound = "Siren", duration = 3, nextActionType = "Jump", nextActionValue = "2" });
                Assert.True(F<Panel>(c, "pnl_SuccessActionValue").Visible);
                Assert.Equal("3", F<SSTextBox>(c, "txt_Duration").Text);

                F<SSTextBox>(c, "txt_Duration").Text = "5";
                F<SSComboBox>(c, "cbo_NextAction").SelectedIndex = 2;
                c.cbo_SuccessActionJumpStep.SelectedIndex = 1;
                Beep beep = c.getInputData();
                Assert.Equal(("Siren", 5, "StepJump"), (beep.beepSound, beep.duration, beep.nextActionType));
                Assert.Same(steps[1], beep.step);
                Assert.False(F<Panel>(c, "pnl_SuccessActionValue").Visible);

                F<SSTextBox>(c, "txt_Duration").Text = "1.5";
                Assert.Equal(0, c.getInputData().duration);
            });
        }

        [Fact]
        public void CsvActionForm_SavesFixedTypeAndColumnsInScreenOrder_AndRequiresFileAndGroup()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new CsvActionForm { Dock = DockStyle.Fill });
                c.InitializeInputControl();
                c.SetUserVariableList(Variables());
                Assert.Equal(new Control[] { F<Control>(c, "txt_FileName"), F<Control>(c, "txt_VariableGroupName") }, c.isValidate());

                F<RadDropDownList>(c, "cbo_ReadWrite").SelectedIndex = 1;
                F<Control>(c, "txt_FileName").Text = "/tmp/out.csv";
                F<RadButton>(c, "btn_AddItem").PerformClick();
                F<RadButton>(c, "btn_AddItem").PerformClick();
                Ui.Pump();
                var rows = F<Panel>(c, "pnl_List").Controls.Cast<WriteCsvControl>().OrderBy(r => r.Top).ToList();
                rows[0].setInputData(new UserStructer("G1", "name"));
                rows[1].setInputData(new UserStructer("G1", "list"));
                Assert.Empty(c.isValidate());

                CsvAction action = c.getInputData();
                Assert.Equal("Write", action.actionType);
                Assert.Equal(new[] { "name", "list" }, action.userStructures.Select(u => u.VariableName));

                c.setInputData(action);
                Assert.Equal(new[] { "name", "list" }, c.getInputData().userStructures.Select(u => u.VariableName));
                c.setInputData(new CsvAction { actionType = "Read", fileName = "/tmp/in.csv", groupName = "" });
                Assert.Equal(TextLibRead, F<RadDropDownList>(c, "cbo_ReadWrite").SelectedItem.Text);
                Assert.Equal(new Control[] { F<Control>(c, "txt_VariableGroupName") }, c.isValidate());
            });
        }

        private static string TextLibRead => Resource.TextLib.Read;

        [Fact]
        public void ExcelActionForm_RoundTripsRowsAndChecksRangesAndRequiredFields()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new ExcelActionForm { Dock = DockStyle.Fill });
                c.InitializeInputControl();
                c.SetUserVariableList(Variables());
                var action = new ExcelAction
                {
                    actionType = "Read", fileName = "/tmp/book.xlsx", workSheet = "Data",
                    valueItems = new[] { new ExcelValueItem { variable = new UserStructer("G1", "list"), cellRange = "A1:A3", dataDirection = "row" } }
                };
                c.setInputData(action);
                Assert.Empty(c.isValidate());
                Assert.Equal("", c.isMatchingCellRangeAndVariable());

                F<RadButton>(c, "btn_AddItem").PerformClick();
                var added = F<Panel>(c, "pnl_List").Controls.OfType<ReadExcelControl>().OrderBy(r => r.Top).Last();
                Assert.Contains(F<Control>(added, "txt_CellRange"), c.isValidate());
                added.setInputData(new ExcelValueItem { variable = new UserStructer("G1", "name"), cellRange = "B1:C1", dataDirection = "col" });
                Assert.Equal("\"Array\" type variable is required here.", c.isMatchingCellRangeAndVariable());
                F<RadTextBox>(c, "txt_WorkSheet").Text = "";
                Assert.Contains(F<Control>(c, "txt_WorkSheet"), c.isValidate());

                ExcelAction read = c.getInputData();
                Assert.Equal("Read", read.actionType);
                Assert.Equal(new[] { "A1:A3", "B1:C1" }, read.valueItems.Select(v => v.cellRange));
                Assert.Equal(new[] { "row", "col" }, read.valueItems.Select(v => v.dataDirection));

                MethodInfo oneLine = typeof(ReadExcelControl).GetMethod("checkOneLine", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(new[] { true, true, false, false }, new[] { "B2:R2", "B2", "B2:R9", "A1:A2:A3" }.Select(r => (bool)oneLine.Invoke(added, new object[] { r })));
            });
        }

        [Fact]
        public void CompareTextControl_AddsRemovesAndReadsRows()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new CompareText.CompareTextControl { Dock = DockStyle.Fill });
                c.SetUserVariableList(Variables());
                c.setInputData(new CompareText.CompareText
                {
                    compareTextValues = new[]
                    {
                        new CompareText.CompareTextValue { logicalOperator = "!=", leftValue = new UserStructer("G1", "name"), rightValue = new UserStructer { VariableText = "abc" } },
                        new CompareText.CompareTextValue { relationalOperator = "Or", logicalOperator = ">", leftValue = new UserStructer("G1", "list"), rightValue = new UserStructer { VariableText = "3" } },
                    }
                });
                var rows = F<Panel>(c, "pnl_OperatorMain").Controls.Cast<CompareText.CompareTextRow>().ToList();
                F<SSButton>(rows[0], "btn_AddButton").PerformClick();
                var third = F<Panel>(c, "pnl_OperatorMain").Controls.Cast<CompareText.CompareTextRow>().Last();
                F<SSComboBox>(third, "cbo_LogicalOperator").SelectedItem = "*=";
                F<SSButton>(rows[1], "btn_AddButton").PerformClick();

                var values = c.getInputDate().compareTextValues;
                Assert.Equal(2, values.Length);
                Assert.Equal((null, "!=", "{{G1.name}}", "abc"), (values[0].relationalOperator, values[0].logicalOperator, values[0].leftValue.VariableText, values[0].rightValue.VariableText));
                Assert.Equal(("And", "*=", null), (values[1].relationalOperator, values[1].logicalOperator, values[1].leftValue));
            });
        }

        [Fact]
        public void UserInputPopupControl_EditsRowsAndRequiresGroupAndNames()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new UserInputPopupControl { Dock = DockStyle.Fill });
                c.InitializeControl();
                c.SetUserVariableList(Variables());
                Assert.Equal(new Control[] { F<Control>(c, "txt_GroupName"), F<Control>(c, "btn_Add") }, c.IsValidate());

                c.setInputData(new[]
                {
                    new UserInputPopup { title = "Login", groupName = "Ask", variableName = "user", message = "User", defaultValue = "me" },
                    new UserInputPopup { title = "Login", groupName = "Ask", variableName = "site", UseSelector = true, selectorVariable = new UserStructer("G1", "list", true, "") },
                });
                F<SSTextBox>(c, "txt_GroupName").Text = "Account";
                F<SSButton>(c, "btn_Add").PerformClick();
                var rows = F<Panel>(c, "pnl_UserInputPopup").Controls.OfType<UserInputPopupControlRow>().ToList();
                Assert.Equal("{{Account.user}}", F<Label>(rows.Single(r => r.VariableName == "user"), "lbl_UseCase").Text);
                Assert.Equal(new Control[] { rows[0] }, c.IsValidate());
                rows[0].VariableName = "code";
                rows[0].Description = "One-time code";

                UserInputPopup[] inputs = c.getInputData();
                Assert.Empty(c.IsValidate());
                Assert.Equal(new[] { "code", "user", "site" }, inputs.Select(i => i.variableName));
                Assert.All(inputs, i => Assert.Equal(("Login", "Account"), (i.title, i.groupName)));
                Assert.Equal(("User", "me", "One-time code"), (inputs[1].message, inputs[1].defaultValue, inputs[0].description));
                Assert.Equal((true, "{{G1.list}}"), (inputs[2].UseSelector, inputs[2].selectorVariable.VariableText));

                F<SSButton>(rows[0], "btn_Close").PerformClick();
                Assert.Equal(2, c.getInputData().Length);
            });
        }

        [Fact]
        public void ClearCacheForm_StylesNestedCheckBoxesAndReadsThem()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new ClearCacheForm());
                var cookie = F<RadCheckBox>(c, "check_ClearCookie");
                Assert.Equal(net.beltero.pc.scenarioeditorUtils.SsSkin.labelFontColor, cookie.ForeColor);
                c.IsClearInternetTemp = true;
                Ui.Raise(cookie, "OnClick", EventArgs.Empty);
                Assert.Equal((true, true), (c.IsClearInternetTemp, c.IsClearCookie));
                c.InitializeControl();
                Assert.Equal((false, false), (c.IsClearInternetTemp, c.IsClearCookie));
            });
        }

        [Fact]
        public void BlockUserInputControl_TogglesAndReportsChanges()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new BlockUserInputControl());
                var reported = new List<string>();
                c.valueChange += reported.Add;
                c.SetOnOffValue(true);
                Ui.Raise(F<RadToggleSwitch>(c, "radToggleSwitch1"), "OnClick", EventArgs.Empty);
                Assert.False(c.GetOnOffValue());
                Assert.Equal(new[] { "On", "Off" }, reported);
            });
        }

        [Fact]
        public void PopupInteractionAction_EditsButtonsAndTimeout()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new PopupInteractionAction());
                var steps = new object[] { new Step { displayName = "S1" }, new Step { displayName = "S2" } };
                c.SecondButtonActionComboboxChanged += (s, e) => { if (((PopupInteractionAction.MyEventArgs)e).value == "StepJump") c.setSecondJumpStepUI(steps); };
                c.setButton2Items(new object[] { "Go", "Goto", "StepJump" });
                c.setButton3Items(new object[] { "Not-in-Use", "Goto", "StepJump" });
                c.InitializeControl("Go");
                PopupInteraction fresh = c.getInputData();
                Assert.Equal(("Go", "Disuse", "3600", "AbortAsError"), (fresh.secondButtonAction, fresh.thirdButtonAction, fresh.timeoutSec, fresh.timeoutAction));

                c.setInputData(new PopupInteraction { title = "Check", secondButtonAction = "Goto", secondButtonActionValue = "4", thirdButtonAction = "Goto", thirdButtonTitle = "Skip", timeoutSec = "60", timeoutAction = "Button1" });
                F<SSTextBox>(c, "txt_PopupTitle").Text = "Confirm";
                F<SSComboBox>(c, "cbo_SecondButtonAction").SelectedItem = "StepJump";
                F<SSComboBox>(c, "cbo_SecondButtonActionJumpStep").SelectedIndex = 0;
                F<SSComboBox>(c, "cbo_ThirdButtonAction").SelectedIndex = 0;
                Assert.False(F<SSTextBox>(c, "txt_ThirdButtonTitle").Enabled);
                F<SSComboBox>(c, "cbo_TimeoutAction").SelectedIndex = 2;

                PopupInteraction p = c.getInputData();
                Assert.Equal(("Confirm", "StepJump", "Disuse", "60", "AbortAsError"), (p.title, p.secondButtonAction, p.thirdButtonAction, p.timeoutSec, p.timeoutAction));
                Assert.Same(steps[0], p.secondButtonStep);
            });
        }

        [Fact]
        public void CaseHandlerControl_ShowsValueOrStepPerActionAndReadsCases()
        {
            Ui.Show(form =>
            {
                var c = Ui.Add(form, new CaseHandlerControl { Dock = DockStyle.Fill });
                form.Height = 600;
                var steps = new List<ScenarioStep> { new ScenarioStep { index = 0, name = "Main" }, new ScenarioStep { index = 1, name = "Retry" } };
                c.setVerifyActionTypes(new object[] { "Go", "Goto", "StepJump", "Error" });
                c.setStepList(steps);
                c.InitializeControl();
                c.SetUserVariableList(Variables());
                bool invalid;
                Assert.True(c.getData(null, null, out invalid).InvalidVariable && invalid);

                c.setData(new CaseAction
                {
                    variable = new UserStructer("G1", "name"),
                    noCase = new ResultHandler { actionType = "StepJump", stepNum = 1 },
                    cases = new Dictionary<string, ResultHandler> { { "a", new ResultHandler { actionType = "Goto", itemIndex = "4" } }, { "b", new ResultHandler() } },
                }, i => i + 1);
                Assert.True(F<Panel>(c, "pnl_ActionStep").Visible);
                Assert.Same(steps[1], F<SSComboBox>(c, "cbo_NoCaseActionStep").SelectedItem);
                Func<List<CaseHandlerRow>> rows = () => F<GroupBox>(c, "grp_Cases").Controls.OfType<CaseHandlerRow>().Where(r => r.Visible).ToList();
                CaseHandlerRow a = rows().Single(r => r.getCase() == "a");
                Assert.Equal((true, "5"), (F<Panel>(a, "pnl_ActionValue").Visible, F<SSTextBox>(a, "txt_ActionValue").Text));

                F<SSButton>(rows().Single(r => r.getCase() == "b"), "btn_Close").PerformClick();
                F<SSButton>(c, "btn_AddItem").PerformClick();
                CaseHandlerRow added = rows().Single(r => r.getCase() == "");
                F<SSTextBox>(added, "txt_CaseDecisionRowCase").Text = "a";
                Ui.Raise(F<SSTextBox>(added, "txt_CaseDecisionRowCase"), "OnLeave", EventArgs.Empty);
                Assert.True(a.getCaseDecisionRowCaseTextBox().invalidate && added.getCaseDecisionRowCaseTextBox().invalidate);
                F<SSTextBox>(added, "txt_CaseDecisionRowCase").Text = "c";
                F<SSComboBox>(added, "cbo_CaseDecisionRow").SelectedItem = "StepJump";
                Assert.True(F<Panel>(added, "pnl_ActionStep").Visible);
                c.getData(null, s => s, out invalid);
                Assert.True(invalid);
                F<SSComboBox>(added, "cbo_ActionStep").SelectedIndex = 0;
                F<SSComboBox>(c, "cbo_NoCase").SelectedItem = "Go";
                Assert.False(F<Panel>(c, "pnl_ActionStep").Visible || F<Panel>(c, "pnl_ActionValue").Visible);

                CaseAction data = c.getData(o => o - 1, s => s, out invalid);
                Assert.False(invalid);
                Assert.Equal(("{{G1.name}}", "Go"), (data.variable.VariableText, data.noCase.actionType));
                Assert.Equal(new[] { "a", "c" }, data.cases.Keys.OrderBy(k => k));
                Assert.Equal(("Goto", "4"), (data.cases["a"].actionType, data.cases["a"].itemIndex));
                Assert.Equal(("StepJump", 0), (data.cases["c"].actionType, data.cases["c"].stepNum));
            });
        }

        [Fact]
        public void ExcelControl_WritesAndReadsCellsOfAnXlsxFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "book.xlsx");

            var writer = new ExcelControl();
            Assert.False(writer.OpenExcelFile(path, true));
            Assert.True(writer.OpenExcelFile(path));
            writer.SetValue("Data", "1,1", "a");
            writer.SetValue("Data", "B1", "b");
            writer.SetValue("Data", "2,1", "c");
            writer.SetValue("Data", "B2", "1234");
            Assert.True(writer.CloseExcelFile());

            var reader = new ExcelControl();
            Assert.True(reader.OpenExcelFile(path, true));
            Assert.True(reader.IsWorkSheetExist("Sheet1"));
            Assert.Equal("b", reader.GetValue("Data", "1,2"));
            Assert.Equal("NoSheet", reader.GetValue("Other", "A1"));
            Assert.Equal(new[] { "a,b", "c,1234" }, reader.ReadData("Data", "A1:B2", ExcelControl.K_ExcelDataDirection.Col));
            Assert.Equal(new[] { "a,c", "b,1234" }, reader.ReadData("Data", "A1:B2", ExcelControl.K_ExcelDataDirection.Row));
            Assert.Equal(new[] { "c" }, reader.ReadData("Data", "A2", ExcelControl.K_ExcelDataDirection.Row));
            Assert.True(reader.CloseExcelFile());

            // A file only read, its control collected without CloseExcelFile, is left as it was.
            DateTime written = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(path, written);
            new Action(() => { var unclosed = new ExcelControl(); unclosed.OpenExcelFile(path, true); unclosed.GetValue("Data", "1,2"); })();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Equal(written, File.GetLastWriteTimeUtc(path));
            Directory.Delete(dir, true);
        }
    }
}
