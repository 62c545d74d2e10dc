// The STU scenario service of the stand-in center for the editor's ScenarioApi (073), under /api/STU/PCScenarioEditorService
// (Options.STUServiceHost http://127.0.0.1:<port>/api/STU, the default /api/STU after ApiHost), bearer token required. Scenarios are kept in the data folder:
//   scenarios/<hashKey>.json    the scenario JSON as saved
// Replies are {status, data}: saveScenario / registerNewScenario → {hashKey, siteCode}, loadScenario → {scenario,
// hashKey, siteCode}, checkScenarioHashKey → {isExist, companyCode, name}, listScenario → {scenarioList} (of the company).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CenterServer
{
    static partial class Program
    {
        static void AddScenarios()
        {
            Routes["POST /api/STU/PCScenarioEditorService/saveScenario"] = r => SaveScenario(r, false);
            Routes["POST /api/STU/PCScenarioEditorService/registerNewScenario"] = r => SaveScenario(r, true);
            Routes["GET /api/STU/PCScenarioEditorService/loadScenario"] = r =>
            {
                AuthorizeAnyScheme(r);
                var scenario = LoadScenario(r.Param("scenarioHashKey")) ?? throw new ApiError(404, "not_found", "No scenario " + r.Param("scenarioHashKey"));
                return new { status = 200, data = new { scenario, hashKey = (string)scenario["hashKey"], siteCode = (long?)scenario["siteCode"] ?? 0 } };
            };
            Routes["GET /api/STU/PCScenarioEditorService/listScenario"] = r =>
            {
                AuthorizeAnyScheme(r);
                string dir = PathOf("scenarios");
                var scenarioList = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json").Select(f => JObject.Parse(File.ReadAllText(f)))
                    .Where(s => (string)s["company"] == r.Param("companyCode")).ToList() : new List<JObject>();
                return new { status = 200, data = new { scenarioList } };
            };
            Routes["GET /api/STU/PCScenarioEditorService/checkScenarioHashKey"] = r =>
            {
                AuthorizeAnyScheme(r);
                var scenario = LoadScenario(r.Param("scenarioHashKey"));
                return new { status = 200, data = new { isExist = scenario != null, companyCode = (string)scenario?["company"], name = (string)scenario?["name"] } };
            };
        }

        static JObject LoadScenario(string hashKey)
        {
            string path = PathOf("scenarios", Path.GetFileName(hashKey ?? "") + ".json");
            return hashKey != null && File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null;
        }

        /// <summary>Stores the posted scenario under its hash key; a new registration (or one without a key) gets a new key.</summary>
        static object SaveScenario(Request r, bool register)
        {
            AuthorizeAnyScheme(r);
            JToken body = JToken.Parse(r.Text);
            JObject scenario = body.Type == JTokenType.String ? JObject.Parse((string)body) : (JObject)body;
            if (register || string.IsNullOrEmpty((string)scenario["hashKey"]))
                scenario["hashKey"] = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(PathOf("scenarios"));
            File.WriteAllText(PathOf("scenarios", (string)scenario["hashKey"] + ".json"), scenario.ToString());
            return new { status = 200, data = new { hashKey = (string)scenario["hashKey"], siteCode = (long?)scenario["siteCode"] ?? 0 } };
        }
    }
}
