// Plug-in purchase check of the stand-in Chief backend (034 ScenarioRun.GetNotPurchasedPlugin through 046
// ChiefBackendApi): POST /api/chief/plugins/purchased {client_id, plugin_names} answers the named plug-ins that the
// account has not bought, from plugins/purchases/<client_id>.json (a list of bought plug-in names). An account with
// no such file has bought nothing.
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CenterServer
{
    static partial class Program
    {
        static void AddPluginPurchases()
        {
            Routes["POST /api/chief/plugins/purchased"] = r =>
            {
                var body = JObject.Parse(r.Text);
                string file = PathOf("plugins", "purchases", (string)body["client_id"] + ".json");
                var bought = File.Exists(file) ? JsonConvert.DeserializeObject<string[]>(File.ReadAllText(file)) : new string[0];
                return body["plugin_names"].Select(n => (string)n).Where(n => !bought.Contains(n))
                    .Select(n => new { plugin_name = n, is_purchased = false }).ToList();
            };
        }
    }
}
