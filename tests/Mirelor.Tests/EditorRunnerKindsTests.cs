using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditor;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.ScenarioLoader;
using ScenarioEditorControls;
using Xunit;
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
