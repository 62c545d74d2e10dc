// Stand-in for the center's report API (/report/openapi/v1/...): PAM status (027), performance logs (041, 072) and error
// reports with their files (028). Each report is checked for the field the center files it under (400 when missing)
// and appended, with its query parameters, as one JSON line to the data folder:
//   reports/pam_status/<pamKey>.jsonl   reports/perf/<transactionId>.jsonl   reports/error/<userId>.jsonl
//   reports/error/files/<userId>/<file name>   (uploaded files; the form fields go to reports/error/<userId>.jsonl)
// An error report sent before sign-in has no userId: it is filed under "anonymous".
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CenterServer
{
    static partial class Program
    {
        static void AddReports()
        {
            Routes["POST /report/openapi/v1/pam_status/save"] = r => StoreReport(r, "pam_status", "pamKey", JObject.Parse(r.Text));
            Routes["POST /report/openapi/v1/perf"] = r => StoreReport(r, "perf", "transactionId", JObject.Parse(r.Text));
            Routes["POST /report/openapi/v1/error"] = r => StoreReport(r, "error", "userId", JObject.Parse(r.Text), NoUser);
            Routes["POST /report/openapi/v1/error/file/upload"] = ErrorFileUpload;
        }

        const string NoUser = "anonymous";

        static string KeyOf(JObject body, string keyField, string keyWhenMissing) =>
            string.IsNullOrWhiteSpace((string)body[keyField]) ? keyWhenMissing : (string)body[keyField];

        static object StoreReport(Request r, string kind, string keyField, JObject body, string keyWhenMissing = null)
        {
            string key = KeyOf(body, keyField, keyWhenMissing);
            if (string.IsNullOrWhiteSpace(key) || key.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new ApiError(400, "invalid_request", keyField + " is required");
            var query = new JObject();
            foreach (string name in r.Context.Request.QueryString.AllKeys) query[name] = r.Context.Request.QueryString[name];
            var record = new JObject { ["received"] = DateTime.UtcNow, ["query"] = query, ["body"] = body };
            string path = PathOf("reports", kind, key + ".jsonl");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, record.ToString(Formatting.None) + "\n");
            return new { status = 200, message = "success" };
        }

        /// <summary>Multipart: the form fields (userId, fileType, reportTime) are reported, each file part is kept.</summary>
        static object ErrorFileUpload(Request r)
        {
            var parts = r.Parts();
            var fileNames = Regex.Matches(Encoding.UTF8.GetString(r.Body), "name=\"?([^\";\r\n]+)\"?; filename=\"?([^\";\r\n]+)")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => Path.GetFileName(m.Groups[2].Value.Replace('\\', '/')));
            var fields = new JObject();
            foreach (var part in parts.Where(p => !fileNames.ContainsKey(p.Key))) fields[part.Key] = Encoding.UTF8.GetString(part.Value);
            if (fileNames.Count == 0) throw new ApiError(400, "invalid_request", "file is required");
            fields["files"] = new JArray(fileNames.Values);
            var answer = StoreReport(r, "error", "userId", fields, NoUser);
            foreach (var file in fileNames)
            {
                string path = PathOf("reports", "error", "files", KeyOf(fields, "userId", NoUser), file.Value);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, parts[file.Key]);
            }
            return answer;
        }
    }
}
