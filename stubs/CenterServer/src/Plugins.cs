// Plug-in catalogue of the stand-in center (070 PluginManager and the dorrirex.ppm stand-in of stubs/PythonVenv),
// read from the data folder when the center starts:
//   plugins/<repo>/<name>/<version>.json  dumpspec of one plug-in version held in package repository <repo>
//                                         ("official" is the official index; any other is a private repository)
//   plugins/chief.json                    the account's lists: {"plugins":[{plugin_name, is_default, is_activate,
//                                         is_purchased}], "markets":[...], "repositories":[{repo_name, is_activate}]}
// REST (Bearer token): GET /api/chief/plugins and /api/chief/markets (each entry gets detail:[{version}], newest first,
// from the official repository), /api/chief/repositories (each gets repo_url <this server>/<repo>/simple),
// /api/STU/dumpspecs/<name>/<version> (under STUServiceHost) → {pluginData: dumpspec} of an official plug-in.
// Package index pages: /<repo>/simple (projects), /<repo>/simple/<name> (files), /<repo>/packages ("All packages" and
// every file name), /<repo>/files/<name>-<version>.json (the dumpspec).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CenterServer
{
    static partial class Program
    {
        static void AddPlugins()
        {
            Routes["GET /api/chief/plugins"] = r => ChiefList(r, "plugins");
            Routes["GET /api/chief/markets"] = r => ChiefList(r, "markets");
            Routes["GET /api/chief/repositories"] = r => ChiefList(r, "repositories");
            string root = PathOf("plugins");
            if (!Directory.Exists(root)) return;
            foreach (string repoDir in Directory.GetDirectories(root))
            {
                string repo = Path.GetFileName(repoDir);
                var files = Directory.GetDirectories(repoDir).SelectMany(Directory.GetFiles)
                    .Select(f => new { name = Path.GetFileName(Path.GetDirectoryName(f)), version = Path.GetFileNameWithoutExtension(f), path = f }).ToList();
                Routes["GET /" + repo + "/simple"] = r => Html(files.Select(f => f.name).Distinct().Select(n => Link("/" + repo + "/simple/" + n + "/", n)));
                Routes["GET /" + repo + "/packages"] = r => Html(new[] { "All packages" }.Concat(files.Select(f => f.name + "-" + f.version + ".json")));
                foreach (var group in files.GroupBy(f => f.name))
                    Routes["GET /" + repo + "/simple/" + group.Key] = r => Html(group.Select(f => Link("/" + repo + "/files/" + f.name + "-" + f.version + ".json", f.name + "-" + f.version + ".json")));
                foreach (var file in files)
                {
                    Routes["GET /" + repo + "/files/" + file.name + "-" + file.version + ".json"] = r => new RawAnswer { ContentType = "application/json", Body = File.ReadAllBytes(file.path) };
                    if (repo == "official")
                        Routes["GET /api/STU/dumpspecs/" + file.name + "/" + file.version] = r => { AuthorizeAnyScheme(r); return new { pluginData = JObject.Parse(File.ReadAllText(file.path)) }; };
                }
            }
        }

        /// <summary>The scheme of the Authorization header is read case-insensitively ("bearer" is sent too).</summary>
        static Token AuthorizeAnyScheme(Request r)
        {
            string header = r.Context.Request.Headers["Authorization"] ?? "";
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || !AccessTokens.TryGetValue(header.Substring(7), out var token) || token.expires < DateTime.UtcNow)
                throw new ApiError(401, "invalid_token", "Invalid access token");
            return token;
        }

        static object ChiefList(Request r, string list)
        {
            AuthorizeAnyScheme(r);
            string chief = PathOf("plugins", "chief.json");
            var entries = File.Exists(chief) ? (JArray)JObject.Parse(File.ReadAllText(chief))[list] ?? new JArray() : new JArray();
            foreach (JObject entry in entries)
            {
                if (list == "repositories")
                    entry["repo_url"] = "http://" + r.Context.Request.Url.Authority + "/" + (string)entry["repo_name"] + "/simple";
                else
                {
                    string dir = PathOf("plugins", "official", (string)entry["plugin_name"]);
                    var versions = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json").Select(Path.GetFileNameWithoutExtension) : new string[0];
                    entry["detail"] = new JArray(versions.OrderByDescending(v => new Version(v)).Select(v => new JObject { ["version"] = v }));
                }
            }
            return entries;
        }

        static string Link(string href, string text) => "<a href=\"" + href + "\">" + WebUtility.HtmlEncode(text) + "</a>";

        static RawAnswer Html(System.Collections.Generic.IEnumerable<string> lines) =>
            new RawAnswer { ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes("<html><body>\n" + string.Join("<br/>\n", lines) + "\n</body></html>") };
    }
}
