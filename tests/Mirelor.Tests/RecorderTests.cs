using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RemoteObject;
using ScenarioEditorControls;
using ScenarioRecorder;
using Telerik.WinControls.UI;
using TypeKeyCodes;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The recorder (052): its web service on port 20000 that passes the browser's actions to the recording over IPC, and
    /// the review dialog; and the key-code control (032) that records the keys typed into it.
    /// </summary>
    // Shares the one IPC recording of the process with RecorderReportingTests (Options collection: one after another).
    [Collection("Options")]
    public class RecorderTests
    {
        private static T F<T>(object owner, string name) => EditorControlsTests.F<T>(owner, name);

        [Fact]
        public void RecorderWebServicePassesAPostedActionToTheRecording()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RecorderReportingTests).TypeHandle); // the process's recorder (IPC server)
            var client = new ArgosIpcClient();
            client.clearList();
            client.addActionList(new ActionValue(ActionType.SearchImage) { recordType = RecordType.Web, URL = "http://127.0.0.1/shop" });
            Assert.Single(client.getActionList()); // the recorded click
            var service = new BrowserWebService();
            service.Start();
            try
            {
                using (var http = new HttpClient())
                {
                    // The browser sends the clicked element after the click was recorded.
                    string json = new ActionValue(ActionType.HTMLAction) { tagName = "BUTTON", id = "buy", className = "primary" }.toJson();
                    HttpResponseMessage reply = http.PostAsync("http://127.0.0.1:20000/AddHtmlAction", new StringContent(json)).Result;
                    Assert.True(reply.IsSuccessStatusCode, reply.StatusCode + " " + reply.Content.ReadAsStringAsync().Result);
                    Assert.True(http.PostAsync("http://127.0.0.1:20000/Other", new StringContent(json)).Result.IsSuccessStatusCode);
                }
            }
            finally
            {
                service.Stop();
            }
            Assert.Equal(new[] { "SearchImage|BUTTON|buy|primary" }, client.getActionList().Select(a => a.actionType + "|" + a.tagName + "|" + a.id + "|" + a.className));
        }

    }

    /// <summary>The recorder's review dialog (052) and the key-code control (032), shown under Xvfb.</summary>
    [Collection("WinForms")]
    public class RecorderFormsTests
    {
        private static T F<T>(object owner, string name) => EditorControlsTests.F<T>(owner, name);

        /// <summary>A click on a button of the dialog's button bar (Mono does not let PerformClick reach it).</summary>
        private static void Click(Form dialog, string handler, string button) => EditorControlsTests.Call(dialog, handler, F<Button>(dialog, button), EventArgs.Empty);

        [Fact]
        public void ReviewDialogDividesMovesAndKeepsTheActionsOnSave()
        {
            var actions = new List<ActionValue> { new ActionValue(ActionType.Navigate) { URL = "a" }, new ActionValue(ActionType.MouseClick) { URL = "b" }, new ActionValue(ActionType.TypeText) { URL = "c" } };
            Ui.Show(owner =>
            {
                var dialog = new RecordResult(actions);
                dialog.Show();
                var list = F<ActionListBox>(dialog, "list_ActionList");
                Assert.Equal(3, list.Items.Count);
                list.SelectedIndex = 1;
                var grid = F<ReadOnlyPropertyGrid>(dialog, "propGrid_ActionValue");
                Assert.Same(actions[1], grid.SelectedObject);
                Assert.True(TypeDescriptor.GetProperties(grid.SelectedObject)["URL"].IsReadOnly);
                Click(dialog, "btn_StepDivide_Click", "btn_StepDivide");
                Assert.Equal(4, list.Items.Count);
                list.SelectedIndex = 3;
                Click(dialog, "btn_Move_Click", "btn_MoveTop");
                // Save, pressed where the screen shows its word.
                var save = F<Panel>(dialog, "pnl_Buttons").Controls.OfType<Button>().Single(b => b.Text == "Save");
                var at = save.PointToScreen(new System.Drawing.Point(save.Width / 2, save.Height / 2));
                System.Diagnostics.Process.Start("xdotool", $"mousemove {at.X} {at.Y} click 1").WaitForExit();
                Ui.Pump();
                Assert.False(dialog.Visible);
                Assert.Equal("TypeText,Navigate,StepDivide,MouseClick", string.Join(",", dialog.getActionValues().Select(a => a.actionType)));
            });
        }

        [Fact]
        public void KeyCodeControlRecordsTypedKeysAndListsThem()
        {
            // The hook watches the application's message loop, so the keys are typed while the control's dialog runs one.
            Ui.Show(owner =>
            {
                using (var dialog = new Form { Width = 500, Height = 400 })
                {
                    var control = new TypeKeyCodeForm { Dock = DockStyle.Fill };
                    dialog.Controls.Add(control);
                    control.InitializeControl();
                    var box = F<RadTextBox>(control, "tboxKeyCodeEventBox");
                    var steps = new Queue<Action>();
                    foreach (string keys in new[] { "ctrl+c", "shift+F5" })
                    {
                        steps.Enqueue(() => box.Focus());
                        // Without a window manager X sends the keys to the window under the pointer.
                        steps.Enqueue(() =>
                        {
                            var at = box.PointToScreen(new System.Drawing.Point(5, 5));
                            System.Diagnostics.Process.Start("xdotool", $"mousemove {at.X} {at.Y} key {keys}").WaitForExit();
                        });
                        steps.Enqueue(() => F<RadButton>(control, "btnAdd").PerformClick());
                    }
                    // Right Ctrl + right Alt + Del, as the hook reports it, is refused with a message box (closed by a timer of its own): Add adds nothing.
                    var closer = new Timer { Interval = 500 };
                    closer.Tick += (s, e) => { closer.Dispose(); Application.OpenForms.OfType<Form>().Where(f => f.Text == "Typekeys").ToList().ForEach(f => f.Close()); };
                    steps.Enqueue(() => { closer.Start(); foreach (int vk in new[] { 0xA3, 0xA5, 0x2E }) { var m = Message.Create(box.Handle, 0x100, (IntPtr)vk, IntPtr.Zero); F<IMessageFilter>(control, "userActivityHook").PreFilterMessage(ref m); } });
                    steps.Enqueue(() => F<RadButton>(control, "btnAdd").PerformClick());
                    steps.Enqueue(dialog.Close);
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) => { if (steps.Count > 0) steps.Dequeue()(); };
                    timer.Start();
                    dialog.ShowDialog();
                    timer.Dispose();
                    Assert.Equal(new[] { "LCtrl + C", "LShift + F5" }, control.checkBoxList.Select(k => k.txt));
                }
            });
        }
    }
}
