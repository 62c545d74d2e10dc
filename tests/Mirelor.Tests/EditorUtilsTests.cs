using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonComponent;
using net.beltero.pc.scenarioeditorUtils;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// net.beltero.pc.scenarioeditorUtils (044). Jobs that touch the registry or log to the home folder (SsSkin) run
    /// as a C# script in a sandboxed Mono process.
    /// </summary>
    [Collection("WinForms")]
    public class EditorUtilsTests
    {
        private static string RunScript(Sandbox box, string code)
        {
            string script = Path.Combine(box.Root, "job" + Guid.NewGuid().ToString("N") + ".csx");
            // A program's .exe.config redirects the resource reader's assembly to the one in out/; the script does it here.
            string redirect = "AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith(\"System.Resources.Extensions,\") ? System.Reflection.Assembly.LoadFrom(\"" +
                Path.Combine(Sandbox.Out, "System.Resources.Extensions.dll") + "\") : null;\n";
            File.WriteAllText(script, "using System.Drawing;\nusing System.Windows.Forms;\nusing Microsoft.Win32;\nusing CommonComponent;\nusing net.beltero.pc.scenarioeditorUtils;\n" + redirect + code);
            var refs = new[] { "net.beltero.pc.scenarioeditorUtils", "net.beltero.bsl.utils", "CommonComponent", "Telerik.WinControls.UI" }
                .Select(n => "-r:" + Path.Combine(Sandbox.Out, n + ".dll")).Concat(new[] { "-r:System.Windows.Forms", "-r:System.Drawing", script });
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs.ToArray());
            Assert.True(exitCode == 0, output);
            return output;
        }

        private static string Value(string output, string name) =>
            output.Split('\n').Where(l => l.StartsWith(name + "=")).Select(l => l.Substring(name.Length + 1).TrimEnd('\r')).FirstOrDefault() ?? throw new Exception(name + " missing in: " + output);

        [Fact]
        public void Options_SettingsRoundTripThroughRegistryWithMigrationAndPerUserKeys()
        {
            using (var box = new Sandbox())
            {
                string first = RunScript(box,
                    "var old = Registry.CurrentUser.CreateSubKey(\"Software\\\\ArgosEditorLauncher\\\\ArgosEditorLauncher\\\\1.0.0.0\");\n" +
                    "old.SetValue(\"Scenario path\", \"/old/scenarios\"); old.SetValue(\"language\", 2); old.SetValue(\"Server\", \"RPA\");\n" +
                    "Options.setOptions();\n" +
                    "Console.WriteLine(\"MIGRATED=\" + Options.scenarioSaveFilePath + \"|\" + Options.language + \"|\" + Options.hostAlias);\n" +
                    "Options.registerItemHeight(42); Options.registerItemHeight(0); Options.registerIconListBoxMoreState(true);\n" +
                    "Options.registerMainFormLocation(new Point(-5, 7)); Options.registerAccessToken(\"tok\");\n" +
                    "Options.setOptionValueByUserToRegistry(\"alice\", \"credential path\", \"/k.json\");\n" +
                    "var ru = new RegistryUtil(); ru.setOptionValueToRegistry(\"Server\", \"API2\"); ru.setOptionValueToHiddenRegistry(\"sme\", \"123\");\n" +
                    "ru.setOptionValueToRegistry(\"Id\", \"bob\"); ru.deletOptionValueOfRegistry(\"Id\");");
                Assert.Equal("/old/scenarios|2|RPA", Value(first, "MIGRATED"));

                string second = RunScript(box,
                    "Registry.CurrentUser.CreateSubKey(\"Software\\\\ArgosEditorLauncher\\\\ArgosEditorLauncher\\\\1.0.0.0\").SetValue(\"Scenario path\", \"/newer\");\n" +
                    "Options.setOptions();\n" +
                    "Console.WriteLine(\"READ=\" + Options.scenarioSaveFilePath + \"|\" + Options.itemHeight + \"|\" + Options.iconListBoxMoreState + \"|\" + Options.mainformLocation + \"|\" + Options.hostAlias);\n" +
                    "Console.WriteLine(\"USER=\" + Options.getOptionValueByUserToRegistry(\"alice\", \"credential path\", \"none\") + \"|\" + Options.getOptionValueByUserToRegistry(\"carol\", \"credential path\", \"none\"));\n" +
                    "var ru = new RegistryUtil();\n" +
                    "Console.WriteLine(\"RU=\" + ru.getOptionValueFromHiddenRegistry(\"sme\", \"\") + \"|\" + ru.getOptionValueFromRegistry(\"Id\", \"gone\") + \"|\" + ru.getOptionValueFromRegistry(\"access token\", \"\"));");
                Assert.Equal("/old/scenarios|42|True|{X=-5,Y=7}|API2", Value(second, "READ"));
                Assert.Equal("/k.json|none", Value(second, "USER"));
                Assert.Equal("123|gone|tok", Value(second, "RU"));
            }
        }

        [Fact]
        public void Options_OldLauncherKeyWithoutItsVersionKeyLeavesTheDefaults()
        {
            using (var box = new Sandbox())
            {
                string output = RunScript(box, "Registry.CurrentUser.CreateSubKey(\"Software\\\\ArgosEditorLauncher\\\\ArgosEditorLauncher\");\n" +
                    "string before = Options.scenarioSaveFilePath; Options.setOptions(); Console.WriteLine(\"SAME=\" + (Options.scenarioSaveFilePath == before));");
                Assert.Equal("True", Value(output, "SAME"));
            }
        }

        [Fact]
        public void SsSkin_SetStyleStylesTheControlTree()
        {
            using (var box = new Sandbox())
            {
                string output = RunScript(box,
                    "var form = new Form(); var label = new Label(); var button = new Button(); var text = new SSTextBox(); var combo = new SSComboBox();\n" +
                    "var panel = new Panel { BorderStyle = BorderStyle.FixedSingle, Name = \"pnl_Step\" }; var inner = new Panel(); var nested = new Label();\n" +
                    "inner.Controls.Add(nested); panel.Controls.Add(inner);\n" +
                    "var tabs = new TabControl(); var page = new TabPage(); var pageButton = new Button(); page.Controls.Add(pageButton); tabs.TabPages.Add(page);\n" +
                    "form.Controls.AddRange(new Control[] { label, button, text, combo, panel, tabs });\n" +
                    "SsSkin.setStyle(form, new SsSkinOption { isNotMainForm = true });\n" +
                    "form.Show(); panel.Refresh(); Application.DoEvents();\n" +
                    "Console.WriteLine(\"LABELS=\" + (label.ForeColor == SsSkin.labelFontColor) + \"|\" + (nested.ForeColor == SsSkin.labelFontColor));\n" +
                    "Console.WriteLine(\"BUTTONS=\" + (button.BackColor == SsSkin.buttonBackColor1) + \"|\" + (pageButton.BackColor == SsSkin.buttonBackColor1));\n" +
                    "Console.WriteLine(\"INPUTS=\" + (text.BorderColor == SsSkin.borderColor) + \"|\" + combo.DrawMode + \"|\" + (combo.BorderColor == SsSkin.borderColor));\n" +
                    "Console.WriteLine(\"PANELS=\" + (panel.BackColor == SsSkin.leftPanelBackColor) + \"|\" + (inner.BackColor == Color.Transparent));");
                Assert.Equal("True|True", Value(output, "LABELS"));
                Assert.Equal("True|True", Value(output, "BUTTONS"));
                Assert.Equal("True|OwnerDrawFixed|True", Value(output, "INPUTS"));
                Assert.Equal("True|True", Value(output, "PANELS"));
                Assert.DoesNotContain("Style error", output);
            }
        }

        [Fact]
        public void ImageUtilities_SaveLoadResizeGrayAndEncodeImages()
        {
            string root = Path.Combine(Path.GetTempPath(), "mirelor-" + Guid.NewGuid().ToString("N"));
            string saved = Options.tempImagePath;
            Options.tempImagePath = Path.Combine(root, "img");
            try
            {
                var image = new Bitmap(4, 2);
                image.SetResolution(96, 96);
                image.SetPixel(1, 1, Color.FromArgb(30, 60, 90));
                Assert.Equal(Options.TEMP_IMAGE_FILE_NAME, ImageUtilities.saveTempImageFile(image));
                var loaded = (Bitmap)ImageUtilities.loadImageFromTempImageFile();
                Assert.Equal(Color.FromArgb(30, 60, 90).ToArgb(), loaded.GetPixel(1, 1).ToArgb());
                Assert.Equal(ImageUtilities.GetChecksum(image), ImageUtilities.GetChecksum(loaded));

                Assert.Equal(new Size(8, 6), ImageUtilities.resizeImage(image, new Size(8, 6)).Size);
                Assert.Equal(Color.FromArgb(60, 60, 60).ToArgb(), ((Bitmap)ImageUtilities.convertGray(image)).GetPixel(1, 1).ToArgb());
                var decoded = (Bitmap)ImageUtilities.Base64ToImage(ImageUtilities.ImageToBase64(image, ImageFormat.Png));
                Assert.Equal(image.GetPixel(1, 1), decoded.GetPixel(1, 1));
                Assert.NotEqual(ImageUtilities.GetChecksum(image), ImageUtilities.GetChecksum(new Bitmap(4, 2)));
            }
            finally
            {
                Options.tempImagePath = saved;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ControlEventUtil_NumberBoxFiltersKeys()
        {
            Ui.Show(form =>
            {
                var box = Ui.Add(form, new SSTextBox { Text = "1.5" });
                box.KeyDown += ControlEventUtil.txt_NumberTBox_KeyDown;
                box.KeyPress += ControlEventUtil.txt_NumberTBox_KeyPress;
                bool Down(Keys k) { var e = new KeyEventArgs(k); Ui.Raise(box, "OnKeyDown", e); return e.Handled; }
                bool Press(char c) { var e = new KeyPressEventArgs(c); Ui.Raise(box, "OnKeyPress", e); return e.Handled; }

                Assert.Equal(new[] { false, false, false, false, true, true },
                    new[] { Down(Keys.D5), Down(Keys.NumPad3), Down(Keys.OemMinus), Down(Keys.Left), Down(Keys.A), Down(Keys.Space) });
                Assert.Equal(new[] { false, true, true, true }, new[] { Press('7'), Press('a'), Press(' '), Press('.') });
                box.Text = "15";
                Assert.False(Press('.'));
            });
        }

        [Fact]
        public void BreadCrumbManager_KeepsTheTrailUpToTheChosenCrumb()
        {
            var crumbs = new BreadCrumbManager();
            for (int i = 0; i < 4; i++) crumbs.append(i, "step" + i);
            var copy = (BreadCrumbManager)crumbs.Clone();
            crumbs.setBreadCromsPosition(1);
            Assert.Equal(new[] { 0, 1 }, crumbs.ToJArray().Select(c => (int)c["stepIndex"]));
            crumbs.setBreadCromsPosition(9);
            Assert.Equal(2, crumbs.ToJArray().Count);
            Assert.Equal(4, copy.ToJArray().Count);
        }

        [Fact]
        public void History_NewestFirstCurrentReplacedAndRestoreDropsNewer()
        {
            var refreshed = new System.Collections.Generic.List<string>();
            var history = new History((init, index) => refreshed.Add(init + ":" + index));
            // Only Current is named here; the editor's other entry kinds show as their numbers.
            void Save(int kind, int restoredIndex = -1)
            {
                history.setState((HistoryType)kind, 0, 0, 0, new object());
                history.saveState(restoredIndex);
            }
            string Names() => string.Join(",", history.getHisetoryList().Select(h => h.name));

            Save(1); Save(2); Save(0); Save(0);
            Assert.Equal("Current,2,1", Names());
            Save(3);
            Assert.Equal("3,2,1", Names());
            Save(4, 1);
            Assert.Equal("4,1", Names());
            for (int i = 0; i < 25; i++) Save(5);
            Assert.Equal(20, history.getHisetoryList().Length);
            Assert.Equal(new[] { "False:-1", "False:-1", "True:-1" }, refreshed.Take(3));
        }
    }
}
