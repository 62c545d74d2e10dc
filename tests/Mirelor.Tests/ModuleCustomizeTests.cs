using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// ModuleCustomizeForm (067 + 012): the user-module panel and its settings form, shown under Xvfb. The controls
    /// style themselves with SsSkin (which logs to the home folder) and read module.data beside their assembly, so each
    /// job runs as a C# script in a sandboxed Mono process on a copy of the install folder's libraries.
    /// </summary>
    public class ModuleCustomizeTests
    {
        private const string ModuleData =
            "{\"moduleName\":\"crawl\",\"outputFile\":\"out.csv\",\"moduleTimeout\":10000,\"outputType\":\"CSV\",\"propertyList\":[" +
            "{\"name\":\"url\",\"title\":\"URL\",\"type\":\"String\",\"value\":\"http://a\"}," +
            "{\"name\":\"mode\",\"title\":\"Mode\",\"type\":\"Select\",\"selectableItems\":[\"fast\",\"slow\"],\"value\":\"slow\"}," +
            "{\"name\":\"cols\",\"title\":\"Columns\",\"type\":\"MultiSelect\",\"selectableItems\":[\"x\",\"y\",\"z\"],\"value\":\"x;z\"}," +
            "{\"name\":\"file\",\"title\":\"File\",\"type\":\"FilePath\",\"value\":\"/in.txt\"}," +
            "{\"name\":\"since\",\"title\":\"Since\",\"type\":\"DateTime\",\"value\":1700000000}," +
            "{\"name\":\"odd\",\"title\":\"Odd\",\"type\":\"Number\"}]}\n" +
            "\n{\"moduleName\":\"other\",\"propertyList\":[]}\n";

        private static string RunScript(Sandbox box, string code)
        {
            string app = Path.Combine(box.Root, "app");
            Directory.CreateDirectory(app);
            foreach (string dll in Directory.GetFiles(Sandbox.Out, "*.dll")) File.Copy(dll, Path.Combine(app, Path.GetFileName(dll)));
            File.WriteAllText(Path.Combine(app, "module.data"), ModuleData);
            string script = Path.Combine(box.Root, "job.csx");
            File.WriteAllText(script, "using System.Windows.Forms;\nusing ModuleCustomizeForm;\n" +
                "Func<Control, string> Row = c => c.GetType().Name + \":\" + ((dynamic)c).getValue();\n" + code);
            var refs = new[] { "ModuleCustomizeForm", "Telerik.WinControls.UI", "CommonComponent" }
                .Select(n => "-r:" + Path.Combine(app, n + ".dll")).Concat(new[] { "-r:System.Windows.Forms", "-r:Microsoft.CSharp", script });
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs.ToArray());
            Assert.True(exitCode == 0, output);
            return output;
        }

        private static string Value(string output, string name) =>
            output.Split('\n').Where(l => l.StartsWith(name + "=")).Select(l => l.Substring(name.Length + 1).TrimEnd('\r')).FirstOrDefault() ?? throw new Exception(name + " missing in: " + output);

        [Fact]
        public void UserModuleForm_ListsModulesAndReturnsTheEditedModuleWithoutChangingItsDefinition()
        {
            using (var box = new Sandbox())
            {
                string output = RunScript(box,
                    "var form = new Form(); var panel = new UserModuleForm(); form.Controls.Add(panel); form.Show(); Application.DoEvents();\n" +
                    "var combo = (ComboBox)panel.Controls.Find(\"cbo_ModuleType\", true)[0];\n" +
                    "Console.WriteLine(\"ITEMS=\" + string.Join(\",\", combo.Items.Cast<object>()));\n" +
                    "combo.SelectedIndex = 0; Application.DoEvents();\n" +
                    "var rows = panel.Controls.Find(\"pnlProperties\", true)[0].Controls.Cast<Control>().Reverse().ToList();\n" +
                    "Console.WriteLine(\"ROWS=\" + string.Join(\",\", rows.Select(r => r.Name + \"=\" + Row(r))));\n" +
                    "rows[0].Controls.Find(\"radTextBox1\", true)[0].Text = \"http://b\";\n" +
                    "((ComboBox)rows[1].Controls.Find(\"radDropDownList1\", true)[0]).SelectedIndex = 0;\n" +
                    "((CheckedListBox)rows[2].Controls.Find(\"checkedListBox1\", true)[0]).SetItemChecked(1, true);\n" +
                    "panel.Controls.Find(\"txt_UserModuleTimeout\", true)[0].Text = \"2.5\";\n" +
                    "var info = panel.GetModuleInfo();\n" +
                    "Console.WriteLine(\"EDITED=\" + string.Join(\",\", info.propertyList.Select(p => p.value)) + \"|\" + info.moduleTimeout);\n" +
                    "combo.SelectedIndex = 1; Application.DoEvents(); combo.SelectedIndex = 0; Application.DoEvents();\n" +
                    "Console.WriteLine(\"AGAIN=\" + string.Join(\",\", panel.GetModuleInfo().propertyList.Select(p => p.value)) + \"|\" + panel.GetModuleInfo().moduleTimeout);\n" +
                    "panel.ClearControl(); Console.WriteLine(\"CLEARED=\" + (panel.GetModuleInfo() == null));");
                Assert.Equal("crawl,other", Value(output, "ITEMS"));
                Assert.Equal("url=LabelTextbox:http://a,mode=LabelComboBox:slow,cols=LabelCheckedComboBox:x;z,file=LabelFileSelectBox:/in.txt,since=LabelDateTimePicker:1700000000",
                    Value(output, "ROWS"));
                Assert.Equal("http://b,fast,x;y;z,/in.txt,1700000000,|2500", Value(output, "EDITED"));
                Assert.Equal("http://a,slow,x;z,/in.txt,1700000000,|10000", Value(output, "AGAIN"));
                Assert.Equal("True", Value(output, "CLEARED"));
            }
        }

        [Fact]
        public void ModuleSetttingForm_DateWithoutValueStartsNowAndFileConstructorUsesLastModule()
        {
            using (var box = new Sandbox())
            {
                string given = Path.Combine(box.Root, "given.data");
                File.WriteAllText(given, "{\"moduleName\":\"a\",\"propertyList\":[]}\n{\"moduleName\":\"b\",\"propertyList\":[]}\n");
                string output = RunScript(box,
                    "var info = new ModuleCustomizeForm.ModuleInfo { moduleName = \"m\", propertyList = { new ModuleProperty { name = \"d\", type = \"DateTime\" } } };\n" +
                    "var before = TimeUtil.GetUnixTimeStamp(DateTime.UtcNow); var form = new ModuleSetttingForm(info);\n" +
                    "var value = (long)form.getModuleInfoWhenUsingApplyAtItemList().propertyList[0].value;\n" +
                    "Console.WriteLine(\"NOW=\" + (value >= before && value <= TimeUtil.GetUnixTimeStamp(DateTime.UtcNow)));\n" +
                    "Console.WriteLine(\"FILE=\" + new ModuleSetttingForm(\"" + given + "\").getModuleInfo().moduleName);");
                Assert.Equal("True", Value(output, "NOW"));
                Assert.Equal("b", Value(output, "FILE"));
            }
        }
    }
}
