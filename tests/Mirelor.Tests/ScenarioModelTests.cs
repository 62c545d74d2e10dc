using System;
using System.Drawing;
using System.IO;
using System.Text;
using net.beltero.ScenarioLoader;
using Newtonsoft.Json;
using ScenarioEditorInfo;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The runner's scenario model (061 ScenarioEditorInfo) read through the loader (029), as the agent loads a .bot file.
    /// </summary>
    public class ScenarioModelTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scenmodel_" + Guid.NewGuid().ToString("N"));

        public ScenarioModelTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // One scenario as the editor (073) writes it: one JSON line, its own member names (VariableDefaultValue,
        // siteCode and timeOut as numbers), steps out of order, enum names as text.
        private const string Bot =
            "{\"name\":\"Login\",\"code\":\"007\",\"hashKey\":\"H1\",\"siteCode\":12,\"timeOut\":30,\"scenarioVersion\":\"V3\",\"scenarioClassVersion\":50," +
            "\"VariableDefaultValue\":[{\"variableCode\":3,\"defaultValue\":\"abc\"}]," +
            "\"userVariableList\":[{\"GroupName\":\"G\",\"VariableName\":\"user\",\"VariableText\":\"{{G.user}}\",\"IsArray\":false,\"InitialValue\":\"bob\",\"varFormattedText\":\"{{G.user}}\"}]," +
            "\"failureHandlerList\":[{\"index\":1,\"failureHandlerName\":\"fh\",\"resumePosition\":2}]," +
            "\"stepList\":[{\"index\":5,\"order\":2,\"name\":\"second\",\"timeOut\":1000,\"useTimeOut\":true,\"timeoutActionType\":\"ErrorAction\",\"items\":[]}," +
            "{\"index\":4,\"order\":1,\"name\":\"first\",\"timeOut\":0,\"useTimeOut\":false,\"timeoutActionType\":0,\"items\":[" +
            "{\"index\":1,\"order\":1,\"itemName\":\"type\",\"itemDivisionType\":\"Operation\",\"eventType\":\"Delay\",\"timeOut\":500,\"typeText\":{\"keyValue\":\"hi\",\"typeTextType\":\"UserVariable\"}}," +
            "{\"index\":2,\"order\":2,\"itemDivisionType\":\"Verification\",\"verifyType\":\"WaitingHtml\",\"failureHandlerIndex\":1,\"htmlAction\":{\"xPath\":\"//a\"}}," +
            "{\"index\":3,\"order\":3,\"itemDivisionType\":\"Plugin\",\"pluginType\":\"p\",\"pluginDumpspec\":\"{\\\"name\\\":\\\"pkg\\\",\\\"plugin_version\\\":\\\"1.10\\\"}\"," +
            "\"pluginResultVariable\":{\"GroupName\":\"G\",\"VariableName\":\"out\"},\"pluginResultCodeHandlerList\":[{\"resultCode\":1,\"actionType\":\"Goto\",\"stepNum\":4}]}]}]}";

        private string Write(string name, string text, Encoding encoding)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text, encoding);
            return path;
        }

        [Fact]
        public void BotFile_LoadsStepsItemsAndVariables()
        {
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(Write("a.bot", Bot + "\r\n", new UnicodeEncoding(false, false))));
            Scenario s = loader.GetFirstScenario;

            Assert.Equal(new object[] { "Login", "007", "H1", "12", "30", 50.0 }, new object[] { s.name, s.code, s.hashKey, s.siteCode, s.timeOut, s.scenarioClassVersion });
            Assert.Equal(3, s.variableDefaultValue[0].variableCode);
            Assert.Equal("bob", s.userVariableList[0].InitialValue);
            Assert.Equal(2, s.failureHandlerList[0].resumePosition);

            s.stepList.Sort(new OrderScenarioStep());
            Assert.Equal("first", s.stepList[0].name);
            Assert.Equal(ScenarioStep.TimeoutActionType.ErrorAction, s.stepList[1].timeoutActionType);
            var items = s.stepList[0].items;
            Assert.Equal("hi", items[0].typeText.keyValue);
            Assert.Equal(TypeTextType.UserVariable.ToString(), items[0].typeText.typeTextType);
            Assert.Equal(EventType.Delay, (EventType)Enum.Parse(typeof(EventType), items[0].eventType));
            Assert.Equal(VerifyType.WaitingHtml, (VerifyType)Enum.Parse(typeof(VerifyType), items[1].verifyType));
            Assert.Equal("//a", items[1].htmlAction.xPath);
            Assert.Equal("out", items[2].pluginResultVariable.VariableName);
            Assert.Equal(4, items[2].pluginResultCodeHandlerList[0].stepNum);

            // The plug-in spec inside the item: requirement text, and versions ordered as numbers (1.10 > 1.9).
            var module = JsonConvert.DeserializeObject<PluginModule>(items[2].pluginDumpspec);
            Assert.Equal("pkg==1.10", module.getRequirementString());
            Assert.Equal(1, module.compareTo(new PluginModule { name = "pkg", plugin_version = "1.9" }));
            Assert.Equal((1, 0), (module.compareTo(new PluginModule { name = "pkg", plugin_version = "1" }), module.compareTo(new PluginModule { name = "pkg", plugin_version = "1.10" })));
            Assert.Equal(0, new PluginModule { name = "pkg", plugin_version = "1.0.0b1" }.compareTo(new PluginModule { name = "pkg", plugin_version = "1.0.0b1" }));
        }

        [Fact]
        public void Loader_DefaultsEncodingsAndErrors()
        {
            // Members missing from the JSON keep the constructor's defaults; a BOM overrides the UTF-16 default;
            // blank lines are skipped and every other line is one scenario.
            var loader = new ScenarioLoader();
            Assert.True(loader.IsScenarioOpen(Write("b.bot", "{\"hashKey\":\"A\"}\n\n{\"name\":\"two\"}\n", new UTF8Encoding(true))));
            Assert.Equal(2, loader.scenarios.Count);
            Scenario s = loader.GetFirstScenario;
            Assert.Equal(new object[] { "새 시나리오", "001", "V3", 0, 0, true }, new object[] { s.name, s.code, s.scenarioVersion, s.stepList.Count, s.failureHandlerList.Count, s.pluginVersion == null });
            Assert.Equal("two", loader.scenarios[1].name);

            // A missing file or an empty path loads nothing.
            var none = new ScenarioLoader();
            Assert.False(none.IsScenarioOpen(Path.Combine(dir, "missing.bot")));
            Assert.False(none.IsScenarioOpen(""));
            Assert.False(none.IsExistScenario);
            Assert.Null(none.GetFirstScenario);
        }

        [Fact]
        public void ImageCache_KeepsReadImagesAndGivesNullForMissingFile()
        {
            string png = Path.Combine(dir, "ref.png");
            using (var bmp = new Bitmap(2, 3)) bmp.Save(png);
            var cache = new ImageCacheManager();
            using (cache.GetImage(png)) { }
            File.Delete(png);
            using (Bitmap again = cache.GetImage(png)) Assert.Equal(3, again.Height);
            Assert.Null(cache.GetImage(Path.Combine(dir, "absent.png")));
        }
    }
}
