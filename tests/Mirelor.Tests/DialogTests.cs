using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.jalbevio.debugReport;
using net.jalbevio.forms;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The dialogs of net.jalbevio.forms (019) and net.jalbevio.debugReport (051), shown under Xvfb and driven
    /// in-process as the user would (values typed, buttons pressed), their results read back. ShowVariableForm
    /// reads the resource culture from HKCU, so it runs as a script in a sandboxed Mono process.
    /// </summary>
    public class DialogTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
        private readonly string appDataBefore = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        /// <summary>The user's AppData for this test: a folder of its own (paths with '\\' stay inside it).</summary>
        private void UseOwnAppData()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appDataBefore);
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>Shows the form modally and runs drive on its thread once it is shown.</summary>
        private static DialogResult ShowAndDrive(Form form, Action drive)
        {
            form.Shown += (s, e) => form.BeginInvoke(drive);
            return form.ShowDialog();
        }

        [Theory]
        [InlineData("btn_Resume", InteractionPopupResult.Resume)]
        [InlineData("btn_Func_1", InteractionPopupResult.Step1)]
        [InlineData("btn_Func_2", InteractionPopupResult.Step2)]
        public void InteractionPopup_EachButtonGivesItsResult(string button, InteractionPopupResult expected)
        {
            var popup = new InteractionPopup("Continue?", "Go on", "Retry", "Skip", true, 500, "abortaserror");
            ShowAndDrive(popup, () => Field<Button>(popup, button).PerformClick());
            // The countdown ends with the dialogue: its timeout does not overwrite the button's result later.
            for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < 1500; System.Threading.Thread.Sleep(20)) Application.DoEvents();
            Assert.Equal(expected, popup.InteractionResult);
        }

        [Theory]
        [InlineData("button2", true, InteractionPopupResult.Step1)]
        [InlineData("button3", false, InteractionPopupResult.TimeOut)]
        [InlineData("abortaserror", true, InteractionPopupResult.TimeOut)]
        public void InteractionPopup_TimeoutClicksTheDefaultButtonOrFails(string timeoutAction, bool useButton3, InteractionPopupResult expected)
        {
            var popup = new InteractionPopup("Continue?", "Go on", "Retry", "Skip", useButton3, 500, timeoutAction);
            popup.ShowDialog();
            Assert.Equal(expected, popup.InteractionResult);
        }

        [Theory]
        [InlineData("{\"a\":[1,2]}", "View Format(JSON)", "{\r\n  \"a\": [\r\n    1,\r\n    2\r\n  ]\r\n}")]
        [InlineData("<r><v>1</v></r>", "View Format(XML)", "<r>\n  <v>1</v>\n</r>")]
        public void VariableDetailForm_PrettyPrintsEditsCompactAndCopies(string value, string toggleText, string pretty)
        {
            var form = new VariableDetailForm("G", "list", value, 3);
            string shownPretty = null, copied = null;
            (bool Shown, string Value, string Copied) copiedValue = (false, null, "");
            ShowAndDrive(form, () =>
            {
                var box = Field<TextBox>(form, "radTextBox_Value");
                var format = Field<CheckBox>(form, "radCheckBox_ViewFormat");
                Assert.Equal(toggleText, format.Text);
                format.Checked = true;
                shownPretty = box.Text;
                box.Text = box.Text.Replace("1", "7");
                Field<Button>(form, "radButton_copyText").PerformClick();
                copied = Clipboard.GetText();
                var copyValue = Field<Button>(form, "radButton_copyValue");
                copyValue.PerformClick();
                copiedValue = (form.Contains(copyValue), box.Text, Clipboard.GetText());
                form.Close();
            });
            Assert.Equal(pretty.Replace("\r\n", "\n"), shownPretty.Replace("\r\n", "\n").Replace(Environment.NewLine, "\n"));
            Assert.True(form.IsValueChanged);
            Assert.Equal(value.Replace("1", "7"), form.GetValueText);
            Assert.Equal("{{G.list(3)}}", copied);
            Assert.True(copiedValue.Shown);
            Assert.Equal(copiedValue.Value, copiedValue.Copied);
        }

        [Fact]
        public void PamStatusForm_ShowsStepsAtItsLocationAndReportsStop()
        {
            var form = new PamStatusForm(PamStatusFormLocation.BottomRight);
            Size area = Screen.PrimaryScreen.WorkingArea.Size;
            Assert.Equal(new Point(area.Width - form.Width, area.Height - form.Height), form.Location);

            int stops = 0;
            string step = null, name = null;
            form.StopButtonClick += (s, e) => stops++;
            ShowAndDrive(form, () =>
            {
                form.SetStepNumber("3");
                form.SetStepName("Log in");
                form.SetStepNumber(" ");
                form.BeginInvoke(new Action(() =>
                {
                    step = Field<Control>(form, "radLabelStepOrder").Text;
                    name = Field<Control>(form, "radLabelStepName").Text;
                    Field<Button>(form, "radButtonStop").PerformClick();
                    form.CloseStatusForm();
                }));
            });
            Assert.Equal(("3", "Log in", 1), (step, name, stops));
        }

        private static UserInputForm NewUserInputForm(string scenario)
        {
            var form = new UserInputForm(scenario, "hash", "42", 2);
            form.AddUserInput("Login", "User name", "G", "user", "guest", "who runs it", null);
            form.AddUserInput("Login", null, "G", "mode", "fast", null, new List<string> { "fast", "slow" });
            return form;
        }

        private static List<VariableRow> Rows(UserInputForm form) =>
            new List<VariableRow>(Field<Control>(form, "pnl_UserInputs").Controls.OfType<VariableRow>());

        [Fact]
        public void UserInputForm_ReturnsValuesSavesThemAndForgetsClearedOnes()
        {
            UseOwnAppData();
            var first = NewUserInputForm("Billing");
            Assert.Equal(DialogResult.OK, ShowAndDrive(first, () =>
            {
                Rows(first)[0].SetValueText("alice");
                Rows(first)[1].SetValueText("slow");
                Field<Button>(first, "btn_Save").PerformClick();
            }));
            Assert.Equal("G", first.GetUserInputGroupName);
            Assert.Equal(new[] { "user", "mode" }, first.GetUserInputNames);
            Assert.Equal(new[] { "alice", "slow" }, first.GetUserInputValues);

            var second = NewUserInputForm("Billing");
            string[] prefilled = null;
            ShowAndDrive(second, () =>
            {
                prefilled = new[] { Rows(second)[0].VariableValue, Rows(second)[1].VariableValue };
                Field<Button>(Rows(second)[0], "btn_clear").PerformClick();
                Field<Button>(second, "btn_oneTime").PerformClick();
            });
            Assert.Equal(new[] { "alice", "slow" }, prefilled);
            Assert.Equal(new[] { "guest", "slow" }, second.GetUserInputValues);

            string file = UserEnvironment.APP_DATA_BASE_DIR + "UserParamsInfo" + "\\" + "Billing_42.yaml";
            var saved = new UserInputYamlUtil(file).variables;
            Assert.Equal(new[] { "mode" }, saved.ConvertAll(v => v.variable_name));
        }

        [Fact]
        public void UserInputForm_ClosesAtOnceWhenEverySavedValueIsNotToBeShown()
        {
            UseOwnAppData();
            var yaml = new UserInputYamlUtil(UserEnvironment.APP_DATA_BASE_DIR + "UserParamsInfo" + "\\" + "Quiet_42.yaml");
            yaml.AddVariable("G", "user", "bob", "True");
            yaml.AddVariable("G", "mode", "slow", "True");
            yaml.SaveYaml();

            var form = NewUserInputForm("Quiet");
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal(new[] { "bob", "slow" }, form.GetUserInputValues);
        }

        [Fact]
        public void ShowVariableForm_SearchesAndHandsEditsToItsDelegate()
        {
            using (var box = new Sandbox())
            {
                string script = Path.Combine(box.Root, "job.csx");
                File.WriteAllText(script, @"
using System.Reflection; using System.Windows.Forms; using Telerik.WinControls.UI; using net.jalbevio.debugReport;
// csharp.exe has no binding redirect for the resource reader of the embedded bitmaps (the programs' .config has one).
AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith(""System.Resources.Extensions,"") ? typeof(System.Resources.Extensions.DeserializingResourceReader).Assembly : null;
static class H { public static T F<T>(object o, string n) { return (T)o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); } }
var form = new ShowVariableForm();
form.AddNormalVariableData(""G"", ""name"", ""Kim"");
form.AddArrayVariableData(""G"", ""list"", ""apple"", 0);
form.AddArrayVariableData(""G"", ""list"", ""banana"", 1);
form.SetTitle(""3"", ""Click"");
form.SetEditVariableDelegate((text, value) => Console.WriteLine(""EDIT="" + text + ""|"" + value));
form.SetTreeExpandAll();
var detail = new Timer { Interval = 200 };
detail.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is VariableDetailForm) { detail.Stop(); H.F<TextBox>(f, ""radTextBox_Value"").Text = ""cherry""; f.Close(); return; } };
form.Shown += (s, e) => form.BeginInvoke(new Action(() => {
    H.F<TextBox>(form, ""radTextBox_searchText"").Text = ""BAN"";
    H.F<Button>(form, ""radButton_find"").PerformClick();
    Console.WriteLine(""FOUND="" + H.F<Control>(form, ""radLabel_searchResult"").Text);
    var tree = H.F<RadTreeView>(form, ""radTreeView1"");
    var node = tree.SelectedNode;
    detail.Start();
    typeof(TreeView).GetMethod(""OnNodeMouseDoubleClick"", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
    Console.WriteLine(""NODE="" + node.Value);
    Console.WriteLine(""TITLE="" + H.F<Control>(form, ""radLabel_title"").Text);
    form.Close();
}));
form.ShowDialog();
");
                var refs = new List<string>();
                foreach (string dll in new[] { "net.jalbevio.debugReport", "net.jalbevio.forms", "net.jalbevio.common", "Telerik.WinControls.UI", "net.beltero.bsl.utils", "System.Resources.Extensions" })
                    refs.Add("-r:" + Path.Combine(Sandbox.Out, dll + ".dll"));
                refs.Add("-r:System.Windows.Forms");
                refs.Add(script);
                var (code, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs.ToArray());
                Assert.True(code == 0, output);
                Assert.Contains("FOUND=Search results : 1", output);
                Assert.Contains("EDIT={{G.list(1)}}|cherry", output);
                Assert.Contains("NODE=cherry", output);
                Assert.Contains("TITLE=View Variables - Breakpoint | 3 - Click", output);
            }
        }
    }
}
