using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Mirelor.Tests.Bots;

namespace Mirelor.Tests
{
    /// <summary>
    /// 034 ScenarioRun with a plug-in item, as the agent runs it: in a sandboxed Mono process (a C# script) whose PAM is
    /// registered to an account, whose config points at the stand-in center (the purchase check) and whose venv (the
    /// stand-in python.exe) holds the installed plug-in, a Python module that exits with the code it is given.
    /// </summary>
    public sealed class ScenarioRunPluginTests : IDisposable
    {
        private readonly string data = Path.Combine(Path.GetTempPath(), "center-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly Sandbox box = new Sandbox();

        public ScenarioRunPluginTests()
        {
            Directory.CreateDirectory(Path.Combine(data, "plugins", "purchases"));
            int port = Sandbox.FreePort();
            server = Sandbox.StartCenter(port, data);
            File.WriteAllText(Path.Combine(box.Home, ".mirelor-rpa-config.yaml"), $"- HostAlias: API2\n  ApiHost: http://127.0.0.1:{port}\n  PAMServiceHost: /api/PAM\n  oauthHost: /oauth2\n");
            string python = Path.Combine(box.Home, ".mirelor-rpa.venv", "Python39");
            string plugin = Path.Combine(python, "Lib", "site-packages", "jalbevio", "exitcode");
            Directory.CreateDirectory(plugin);
            File.Copy(Path.Combine(Sandbox.Out, "stubs", "python.exe"), Path.Combine(python, "python.exe"));
            File.WriteAllText(Path.Combine(plugin, "..", "__init__.py"), "");
            File.WriteAllText(Path.Combine(plugin, "__init__.py"), "");
            File.WriteAllText(Path.Combine(plugin, "__main__.py"), "import sys\nprint('exit', sys.argv[1])\nsys.exit(int(sys.argv[1]))\n");
        }

        /// <summary>Runs the step: the plug-in exits with code 3, whose handler goes on at item 4 (item 3 is skipped).</summary>
        private string RunPluginScenario()
        {
            // The editor fills the plug-in's dumpspec through 070 and saves it in the operation.
            PlugInModule.Plugin spec = new PlugInModule.PluginJsonParser("{\"name\":\"jalbevio.exitcode\",\"plugin_version\":\"1.0.0\",\"icon\":\"\",\"options\":[],\"parameters\":[{\"name\":\"code\",\"type\":\"int\"}]}").getPlugin();
            spec.setParamValue(PlugInModule.Plugin.ArgumentType.param, "code", "3");
            string dumpspec = JsonConvert.SerializeObject(spec.dumpspec);
            var plugin = new JObject { ["index"] = 2, ["order"] = 2, ["itemName"] = "exitcode", ["itemDivisionType"] = "Plugin", ["pluginType"] = "jalbevio.exitcode", ["timeOut"] = 3000,
                ["pluginDumpspec"] = dumpspec, ["pluginResultCodeHandlerList"] = JArray.FromObject(new[] { new { resultCode = 3, actionType = "Go", actionValue = 4 } }) };
            string path = Path.Combine(box.Root, "s.bot");
            Bots.Write(path, Bot(new[] { Step(1, Set(1, "{{G.before}}", "b"), plugin, Set(3, "{{G.skipped}}", "yes"), Set(4, "{{G.code}}", "{{Global.pluginReturnCode}}"), Dump(5)) }));

            string script = Path.Combine(box.Root, "run.csx");
            File.WriteAllText(script, "using System; using System.IO; using Microsoft.Win32; using net.beltero.bsl.utils; using net.beltero.CollectorManager; using net.beltero.ServiceMeasure;\n" +
                // csharp.exe has no binding redirect for the resource reader of the embedded resources (the programs' .config has one).
                "AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith(\"System.Resources.Extensions,\") ? typeof(System.Resources.Extensions.DeserializingResourceReader).Assembly : null;\n" +
                "MirelorRegistry.WriteMirelorReg(\"deviceAccount\", \"robot@example.com\", RegistryValueKind.String, UserEnvironment.SAM_SAVE_LOCATION);\n" +
                "var loader = new net.beltero.ScenarioLoader.ScenarioLoader(); loader.IsScenarioOpen(\"" + path + "\");\n" +
                "bool ok; using (var run = new ScenarioRun(loader.GetFirstScenario, \"7\")) ok = run.Run();\n" +
                "Console.WriteLine(\"RESULT=\" + ok + \"|\" + TestResult.Content);\n" +
                "string dump = UserEnvironment.PAM_RESULT_DIR + \"allUserDefined.json\"; if (File.Exists(dump)) Console.WriteLine(\"DUMP=\" + File.ReadAllText(dump).Replace(\"\\n\", \"\"));\n");
            var refs = new[] { "net.beltero.bsl.utils", "net.beltero.CollectorManager", "net.beltero.ServiceMeasure", "net.beltero.ScenarioLoader", "ScenarioEditorInfo", "System.Resources.Extensions" }
                .Select(a => "-r:" + Path.Combine(Sandbox.Out, a + ".dll")).Concat(new[] { "-r:System.Windows.Forms", script }).ToArray();
            var (exitCode, output) = box.Run("/usr/lib/mono/4.5/csharp.exe", refs);
            Assert.True(exitCode == 0, output);
            return output;
        }

        [Fact]
        public void ABoughtPluginRunsInTheVenvAndItsResultCodeBranches()
        {
            File.WriteAllText(Path.Combine(data, "plugins", "purchases", "robot@example.com.json"), "[\"jalbevio.exitcode\"]");
            string output = RunPluginScenario();
            Assert.True(output.Contains("RESULT=True|"), output);
            var dumped = JArray.Parse(output.Split('\n').First(l => l.StartsWith("DUMP=")).Substring(5)).Where(v => (string)v["groupName"] == "G").ToDictionary(v => (string)v["variableName"], v => (string)v["value"]);
            Assert.Equal("3", dumped["code"]);
            Assert.False(dumped.ContainsKey("skipped"), output);
        }

        [Fact]
        public void APluginTheAccountHasNotBoughtStopsTheRunBeforeItStarts()
        {
            File.WriteAllText(Path.Combine(data, "plugins", "purchases", "robot@example.com.json"), "[\"jalbevio.other\"]");
            string output = RunPluginScenario();
            Assert.True(output.Contains("RESULT=False|Plugin not purchased : jalbevio.exitcode"), output);
            Assert.DoesNotContain("DUMP=", output);
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            box.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
