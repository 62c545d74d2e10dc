using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The variable-manager client (060) in a sandbox: it makes its venv with the PAM's Python (the venv stand-in),
    /// starts the variable-manager service stand-in from Win\Library and sets, reads and converts variables through it.
    /// </summary>
    public class VariableManagerTests
    {
        [Fact]
        public void VariablesSetThroughTheServiceAreReadBackAndConvertedInText()
        {
            using (var box = new Sandbox())
            {
                string python = Path.Combine(box.Home, ".mirelor-rpa.venv", "Python39");
                Directory.CreateDirectory(python);
                File.Copy(Path.Combine(Sandbox.Out, "stubs", "python.exe"), Path.Combine(python, "python.exe"));
                int port = Sandbox.FreePort();
                string script = Path.Combine(box.Root, "vars.csx");
                File.WriteAllText(script, "using net.beltero.bsl.utils; using net.jalbevio.variable;\n" +
                    "var loaded = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER; UserEnvironment.WEBSITEMONITOR_BASE_FOLDER = \"" + Sandbox.Out + "\\\\\"; Environment.SetEnvironmentVariable(\"VARIABLE_MANAGER_PORT\", \"" + port + "\");\n" +
                    "var client = new VariableManagerClient(\"http://127.0.0.1:" + port + "\", \"" + box.AppData + "\");\n" +
                    "client.SetUserVariable(\"{{G.user}}\", \"bob\"); client.SetUserVariable(\"{{G.list}}\", new[] { \"a\", \"b\" });\n" +
                    "Console.WriteLine(\"USER=\" + client.GetVariableText(\"{{G.user}}\"));\n" +
                    "Console.WriteLine(\"TEXT=\" + client.GetUserVariableAppliedText(\"{{G.user}}: {{G.list}} in {{Global.year}}\"));\n" +
                    "client.CloseVariableManager(); System.Threading.Thread.Sleep(500);\n");
                var refs = new[] { "net.jalbevio.variable.dll", "net.beltero.bsl.utils.dll", "net.beltero.selenium.dll" }
                    .Select(a => "-r:" + Path.Combine(Sandbox.Out, a)).Concat(new[] { "-r:System.Net.Http", script }).ToArray();
                string output = box.Run("/usr/lib/mono/4.5/csharp.exe", refs).Output;
                Assert.True(output.Contains("USER=bob") && output.Contains("TEXT=bob: a,b in " + System.DateTime.Now.Year), output);
            }
        }
    }
}
