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
using galmevik;
using net.beltero.pc.scenarioeditorUtils;
using Newtonsoft.Json.Linq;
using PlugInModule;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The stand-in center with a plug-in catalogue, and the user's venv home, shared by the plug-in tests.</summary>
    public sealed class PluginCenter : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        public readonly string Host;
        private readonly Process server;

        public PluginCenter()
        {
            Spec("official", "jalbevio.beep", "1.0.0", "");
            Spec("official", "jalbevio.beep", "1.2.0", "");
            Spec("official", "jalbevio.excel", "2.0.0", "");
            Spec("acme", "jalbevio.secret", "0.1.0", "");
            Spec("official", "jalbevio.mail", "1.0.0", ",\"mutually_exclusive_group\":[{\"required\":true,\"options\":[\"--to\",\"--cc\"]}]");
            File.WriteAllText(Path.Combine(Data, "accounts.json"), "{\"designer@example.com\":\"pw1\"}");
            File.WriteAllText(Path.Combine(Data, "plugins", "chief.json"), "{\"plugins\":[{\"plugin_name\":\"jalbevio.beep\",\"is_default\":1},{\"plugin_name\":\"jalbevio.gone\",\"is_default\":1}]," +
                "\"markets\":[{\"plugin_name\":\"jalbevio.excel\",\"is_purchased\":0}],\"repositories\":[{\"repo_name\":\"acme\",\"is_activate\":1}]}");
            Host = "http://127.0.0.1:" + Sandbox.FreePort();
            server = Sandbox.StartCenter(new Uri(Host).Port, Data);
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                Options.accessToken = (string)JObject.Parse(web.UploadString(Host + "/oauth2/token", "grant_type=password&username=designer@example.com&password=pw1"))["access_token"];
            }
            Options.userId = "designer@example.com";
            Options.apiHost = Host;
            Options.STUServiceHost = Host + "/api/STU";
            Options.oauthHost = Host + "/oauth2";
            Options.alabsPpmHost = Host + "/official/simple";
            Options.pluginSpecPath = Path.Combine(Data, "PluginSpec");
            // The venv goes under %userprofile% (read by that name, as on Windows).
            Environment.SetEnvironmentVariable("userprofile", Path.Combine(Data, "home"));
            Directory.CreateDirectory(Path.Combine(Data, "home"));
        }

        public string Spec(string repo, string name, string version, string extra)
        {
            string json = "{\"name\":\"" + name + "\",\"display_name\":\"" + name.Substring(9) + "\",\"plugin_version\":\"" + version + "\",\"icon\":\"\",\"options\":[]," +
                "\"parameters\":[{\"name\":\"count\",\"display_name\":\"Count\",\"type\":\"int\",\"default\":2}]" + extra + "}";
            Directory.CreateDirectory(Path.Combine(Data, "plugins", repo, name));
            File.WriteAllText(Path.Combine(Data, "plugins", repo, name, version + ".json"), json);
            return json;
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (InvalidOperationException) { }
            server.Dispose();
        }
    }

    /// <summary>Plug-ins (070) and their Python package manager (001) through the stand-in venv and center.</summary>
    // Options (the editor settings) are one per process: the classes that set them run one after another.
    [Collection("Options")]
    public sealed class PluginTests : IClassFixture<PluginCenter>
    {
        private readonly PluginCenter center;

        public PluginTests(PluginCenter center) { this.center = center; }

        private static List<Plugin> Catalogue()
        {
            List<Plugin> listed = null;
            var done = new ManualResetEvent(false);
            var manager = new PluginManager(null, list => { listed = list; done.Set(); });
            Assert.True(done.WaitOne(60000), "the catalogue was never completed");
            Assert.Same(listed, manager.getPluginList());
            return listed;
        }

        [Fact]
        public void ListsTheCatalogueOnlineAndFromTheFilesBesideTheProgram()
        {
            // Online: chief lists, the private repository's package page and the dumpspecs; an entry without versions is skipped.
            var online = Catalogue();
            Assert.Equal(new[] { "beep", "excel", "secret" }, online.Select(p => p.display_name));
            Assert.Equal("1.2.0", online[0].plugin_version);
            Assert.True(online[1].showCoin);
            Assert.True(File.Exists(Path.Combine(Options.pluginSpecPath, "name=jalbevio.secret,version=0.1.0.json")));

            // Offline: official.json and private.json beside the program.
            string official = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "official.json");
            File.WriteAllText(official, "{\"a\":" + center.Spec("official", "jalbevio.local", "3.0.0", "") + "}");
            string host = Options.alabsPpmHost;
            Options.alabsPpmHost = "";
            try
            {
                Assert.Equal(new[] { "local" }, Catalogue().Select(p => p.display_name));
            }
            finally
            {
                Options.alabsPpmHost = host;
                File.Delete(official);
            }
        }

        [Fact]
        public void EditorPaletteTakesTheCataloguesPluginsWhenTheyArrive()
        {
            Ui.Show(owner =>
            {
                var form = new net.beltero.pc.scenarioeditor.PCForm();
                form.Show();
                Func<IEnumerable<string>> listed = () => EditorControlsTests.F<ScenarioEditorControls.ItemIconManager>(form.iconPanel, "itemIconManager").getPluginTypeList(false).Select(p => p.plugin.display_name);
                for (DateTime end = DateTime.Now.AddSeconds(60); !listed().Any() && DateTime.Now < end; ) Ui.Pump();
                Assert.Contains("beep", listed());
                form.Dispose();
            });
        }

        [Fact]
        public void ReadsADumpspecWithItsIconAndExclusiveGroups()
        {
            string icon;
            using (var image = new Bitmap(3, 3))
            using (var png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                icon = Convert.ToBase64String(png.ToArray());
            }
            string json = File.ReadAllText(Path.Combine(center.Data, "plugins", "official", "jalbevio.mail", "1.0.0.json")).Replace("\"icon\":\"\"", "\"icon\":\"" + icon + "\"");
            File.WriteAllText(Path.Combine(center.Data, "plugins", "official", "jalbevio.mail", "1.0.0.json"), json);

            string dumpspec = PluginManager.getPluginDumpspecByApi("jalbevio.mail", "1.0.0");
            Assert.Equal("", PluginManager.getPluginDumpspecByApi("jalbevio.mail", "9.9.9"));
            Plugin plugin = new PluginJsonParser(JObject.Parse(dumpspec)["jalbevio.mail"].ToString()).getPlugin();
            Assert.Equal("1.0.0", plugin.plugin_version);
            Assert.True(plugin.exclusiveGroupList.Single().required);
            Assert.Equal(new[] { "--to", "--cc" }, plugin.exclusiveGroupList[0].optionList);
            Assert.Equal(3, ((Plugin)plugin.Clone()).icon.Width);
        }

        [Fact]
        public void ParameterRowsSetAndGiveBackTheirValues()
        {
            using (var form = new Form())
            {
                var text = new PluginControlTextBox(new JValue("x"));
                var number = new PluginControlNumericBox(new JValue(1));
                var date = new PluginControlDatePickerBox(null);
                var check = new PluginControlCheckBox(new JValue(true));
                var combo = new PluginControlComboBox(null);
                form.Controls.AddRange(new Control[] { text, number, date, check, combo });
                form.Show();
                text.setValue("a|*|*|b");
                number.setValue("5");
                date.setValue("2024-03-04");
                combo.ssComboBox1.Items.AddRange(new object[] { "red", "blue" });
                combo.ssComboBox1.SelectedItem = "blue";
                Assert.Equal("a|*|*|b", text.getValue());
                Assert.Equal("5", number.getValue());
                Assert.Equal(new DateTime(2024, 3, 4), DateTime.Parse(date.getValue()));
                Assert.True(check.checkBox1.Checked);
                Assert.Equal("blue", combo.ssComboBox1.SelectedItem);
            }
        }

        [Fact]
        public void RunsPpmCommandsInTheVenv()
        {
            string err;
            Assert.Contains("dorrirex.ppm 1.0.0", PluginVenvConsole.executePythonCommand("get version", out err, false));
            Assert.True(PluginVenvConsole.isExistAlabsPpm);
            Assert.Contains("done.", PluginVenvConsole.executePythonCommand("--alabs-ppm-host " + Options.alabsPpmHost + " plugin install jalbevio.beep", out err, true));
            Assert.Contains("jalbevio.beep 1.2.0", PluginVenvConsole.executePythonCommand("plugin list", out err, false));
            PluginVenvConsole.executePythonCommand("--alabs-ppm-host " + Options.alabsPpmHost + " plugin install jalbevio.none", out err, false);
            Assert.Contains("No such plug-in", err);
        }

        [Fact]
        public void PreparesTheVenvAndRunsPpm()
        {
            var ppm = new DorrirexPpm();
            string[] prepared = ppm.prepare(Options.alabsPpmHost);
            Assert.Contains("dorrirex.ppm", prepared[0]);
            Assert.True(DorrirexPpm.abilablePython() && DorrirexPpm.abailablePpm());
            string[] result = ppm.runPpm("get version", true);
            Assert.Equal("dorrirex.ppm 1.0.0", result[0].Trim());
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "mirelor-pbtail.exe")));
        }
    }
}
