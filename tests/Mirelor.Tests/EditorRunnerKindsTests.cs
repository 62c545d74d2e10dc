using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonComponent;
using ModuleCustomizeForm;
using net.beltero.bsl.utils;
using net.beltero.CollectorManager;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.ScenarioLoader;
using net.beltero.ServiceMeasure;
using Newtonsoft.Json.Linq;
using ScenarioEditorControls;
using Telerik.WinControls.UI;
using UserVariableControl;
using Xunit;
using static Mirelor.Tests.Bots;
using Run = ScenarioEditorInfo;

namespace Mirelor.Tests
{
    /// <summary>Operations taken from the editor's palette (065 in 010), as the runner (061) reads them.</summary>
    [Collection("Options")]
    public class EditorPaletteToRunnerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "palette_" + Guid.NewGuid().ToString("N"));

        public EditorPaletteToRunnerTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void PaletteOperationsAreSavedUnderTheDivisionsTheRunnerRuns()
        {
            bool savedMore = Options.iconListBoxMoreState;
            string savedConfig = Options.itemIconConfig, bot = Path.Combine(dir, "p.bot");
            try
            {
                Options.itemIconConfig = "";
                Options.iconListBoxMoreState = true;
                Ui.Show(owner =>
                {
                    using (var form = new PCForm())
                    {
                        form.Show();
                        Ui.Pump();
                        // The start-up More state is applied at once: all operations, in a panel of the "more" width.
                        Assert.True(form.iconPanel.isMoreState);
                        Assert.Equal(Options.iconListBoxMoreWidth, form.iconPanel.Parent.Width);
                        foreach (var icon in new[] { "grp_Verify:TextMatch", "grp_DebugReport:Beep" }.Select(s => s.Split(':')))
                        {
                            var control = EditorControlsTests.F<Control>(form.iconPanel, icon[0]).Controls.OfType<IconControl>().Single(i => i.itemName == icon[1]);
                            Ui.Raise(control.Controls[0], "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                        }
                        form.saveToFile(bot);
                    }
                });
            }
            finally
            {
                Options.registerIconListBoxMoreState(savedMore);
                Options.registerItemIconConfig(savedConfig);
            }

            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(bot));
            var items = loader.GetFirstScenario.stepList[0].items;
            Assert.Equal(new object[] { Run.ItemDivisionType.Verification, Run.VerifyType.TextMatch, Run.ItemDivisionType.DebugReport, Run.DebugReportType.Beep },
                new object[] { Enum.Parse(typeof(Run.ItemDivisionType), items[0].itemDivisionType), Enum.Parse(typeof(Run.VerifyType), items[0].verifyType),
                    Enum.Parse(typeof(Run.ItemDivisionType), items[1].itemDivisionType), Enum.Parse(typeof(Run.DebugReportType), items[1].debugReportType) });
        }
        private static T Find<T>(Control panel) => panel.Controls.OfType<T>().First();

        /// <summary>Sets a member of the data the operation's property grid shows.</summary>
        private static void SetInGrid(PCForm form, string member, object value)
        {
            object data = Find<ReadOnlyPropertyGrid>(form.actionControl).SelectedObject;
            TypeDescriptor.GetProperties(data)[member].SetValue(data, value);
        }

        [Fact]
        public void DelayReadImageTextAndSearchImage_AreSetInTheirGridAndImage_SavedReopenedAndRun()
        {
            string savedImages = Options.imagePath, bot = Path.Combine(dir, "i.bot");
            var picture = MarkedPicture();
            Options.imagePath = Path.Combine(dir, "images");
            try
            {
                Ui.Show(owner =>
                {
                    using (var form = new PCForm())
                    {
                        form.Show();
                        form.scenario.userVariableGroupList.Add("G");
                        form.scenario.userVariableList.Add(new UserStructer("G", "read", false, ""));
                        form.addItem("Delay|Event");
                        SetInGrid(form, "delay", "1");
                        form.addItem("OCR|Event"); // kept as ReadImageText
                        Find<ImageChagneEventPictureBox>(form.actionControl).Image = Marker(picture);
                        Find<ComboBox>(form.actionControl).SelectedItem = "Uix_Robot";
                        Find<VariableComboBox>(form.actionControl).setSelectedData(new UserStructer("G", "read"));
                        SetInGrid(form, "searchLocation", new Rectangle(0, 0, 400, 200));
                        SetInGrid(form, "ocrLocation", new Rectangle(45, -10, 300, 60));
                        SetInGrid(form, "ocrLang", "eng");
                        form.storeActionControl();
                        form.addItem("SearchImage|Event");
                        Find<ImageChagneEventPictureBox>(form.actionControl).Image = Marker(picture);
                        SetInGrid(form, "searchLocation", new Rectangle(0, 0, 400, 200));
                        SetInGrid(form, "clickPoint", new Point(5, 6));
                        form.saveToFile(bot);
                        form.loadFromFileWithCheckChangeScenario(bot, false);
                        form.lst_Items.SelectedIndex = 1;
                        Ui.Pump();
                        Assert.Equal(new Size(40, 40), Find<ImageChagneEventPictureBox>(form.actionControl).Image.Size);
                        Assert.Equal("{{G.read}}", Find<VariableComboBox>(form.actionControl).getSelectedData().VariableText);
                        form.lst_Items.SelectedIndex = 2;
                        Ui.Pump();
                        Assert.Equal(new Point(5, 6), ((ScenarioInfoClientService.ImageMatch)Find<ReadOnlyPropertyGrid>(form.actionControl).SelectedObject).clickPoint);
                    }
                });
                // Run as the agent runs it, its images offline beside it.
                var saved = JObject.Parse(File.ReadAllText(bot));
                ((JArray)saved["stepList"][0]["items"]).Add(Dump(4));
                Bots.Write(bot, saved);
                GlobalVariables.bOfflineMode = true;
                GlobalVariables.TestRunScenarioPath = Options.imagePath + "\\";
                TrainedData();
                Ui.Show(owner =>
                {
                    using (var screen = ShowOnScreen(picture))
                    {
                        Point? clicked = null;
                        screen.MouseClick += (s, e) => clicked = e.Location;
                        var loader = new ScenarioLoader();
                        Assert.True(loader.IsScenarioOpen(bot));
                        var watch = Stopwatch.StartNew();
                        using (var run = new ScenarioRun(loader.GetFirstScenario, "7"))
                            Assert.True(run.Run(), TestResult.Content);
                        Assert.True(watch.ElapsedMilliseconds >= 1000);
                        Ui.Pump(500);
                        Assert.Equal(new Point(10, 41), clicked); // the image's place plus its click point
                    }
                });
                var read = JArray.Parse(File.ReadAllText(UserEnvironment.PAM_RESULT_DIR + "allUserDefined.json")).First(v => (string)v["variableName"] == "read");
                Assert.StartsWith("HELLO", (string)read["value"]);
            }
            finally
            {
                Options.imagePath = savedImages;
                GlobalVariables.bOfflineMode = false;
                GlobalVariables.TestRunScenarioPath = "none";
            }
        }

        [Fact]
        public void UserModuleItem_OpensTheModuleFormAndKeepsItsModule()
        {
            string bot = Path.Combine(dir, "m.bot");
            Ui.Show(owner =>
            {
                using (var form = new PCForm())
                {
                    form.Show();
                    form.addItem("UserModule|Event");
                    // As choosing a module of module.data does.
                    Assert.IsType<UserModuleForm>(form.actionControl).SetUserModuleData(new ModuleCustomizeForm.ModuleInfo { moduleName = "crawl", propertyList = { new ModuleProperty { name = "url", type = "String", value = "http://a" } } });
                    form.storeActionControl();
                    form.saveToFile(bot);
                    form.loadFromFileWithCheckChangeScenario(bot, false);
                    Ui.Pump();
                    ModuleCustomizeForm.ModuleInfo kept = Assert.IsType<UserModuleForm>(form.actionControl).GetModuleInfo();
                    Assert.Equal("crawl:http://a", kept.moduleName + ":" + kept.propertyList.Single().value);
                }
            });
        }

        [Fact]
        public void BrowserAndWorkingDirectory_SetInTheEditor_AreSaved_AndARelativeRunScenarioIsTakenFromTheFolder()
        {
            string bot = Path.Combine(dir, "w.bot"), file = Path.Combine(dir, "gone.txt");
            File.WriteAllText(file, "x");
            var child = new JObject { ["name"] = "child", ["browserType"] = "chrome", ["stepList"] = new JArray(Step(1, Item(1, "SystemCall", "systemCallType", "DeleteFile", "deleteFile", new { filePath = file }))) };
            Bots.Write(Path.Combine(dir, "child.bot"), child);
            Ui.Show(owner =>
            {
                using (var form = new PCForm())
                {
                    form.Show();
                    var settings = form.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripDropDownButton>().Single(b => b.Text == "Settings");
                    EditorControlsTests.OnForm(f => f is BrowserTypeForm, f => { EditorControlsTests.F<RadRadioButton>(f, "radRadioButton_Chrome").IsChecked = true; EditorControlsTests.Call(f, "ssButton_Ok_Click", null, EventArgs.Empty); });
                    settings.DropDownItems[0].PerformClick();
                    EditorControlsTests.OnForm(f => f is ScenarioWorkingDirectoryForm, f => { EditorControlsTests.F<SSTextBox>(f, "ssTextBox1").Text = dir; EditorControlsTests.Call(f, "ssButton2_Click", null, EventArgs.Empty); });
                    settings.DropDownItems[1].PerformClick();
                    form.addItem("RunScenario|Event");
                    SetInGrid(form, "scenarioName", "child");
                    form.saveToFile(bot);
                }
            });
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(bot));
            Assert.Equal(("chrome", dir), (loader.GetFirstScenario.browserType, loader.GetFirstScenario.workingDirectory));
            using (var run = new ScenarioRun(loader.GetFirstScenario, "7"))
                Assert.True(run.Run(), TestResult.Content);
            Assert.False(File.Exists(file));
        }
    }

    [Collection("WinForms")]
    public class EditorRunnerKindsTests
    {
        [Fact]
        public void IconControlIsDisabledOnlyWhenMadeSo()
        {
            Ui.Show(form =>
            {
                var on = Ui.Add(form, new IconControl(new Bitmap(4, 4), "Delay", "Event", false, null, null, null, false));
                var off = Ui.Add(form, new IconControl(new Bitmap(4, 4), "Beep", "DebugAndReport", false, null, null, null, true));
                Assert.Equal(new[] { false, true }, new[] { on.disabled, off.disabled });
                Assert.Equal(new[] { true, false }, new[] { on.Enabled, off.Enabled });
            });
        }

        [Fact]
        public void StepListBoxReportsANewSelectionOnceAndTheLastSelectFlag()
        {
            Ui.Show(form =>
            {
                var list = Ui.Add(form, new StepListBox());
                list.Items.AddRange(new object[] { "login", "order", "pay" });
                int changed = 0, last = 0;
                list.SelectedIndexChanged += (s, e) => changed++;
                list.lastSelectChanged += s => last++;
                list.SelectedIndex = 1;
                Ui.Raise(list, "OnSelectedIndexChanged", EventArgs.Empty); // the same item again: not reported
                list.SelectedIndex = 2;
                list.isLastSelect = true;
                Assert.Equal(new[] { 2, 1 }, new[] { changed, last });
                Assert.Equal("pay", list.SelectedItem);
                Assert.True(list.isLastSelect);
            });
        }
    }
}
