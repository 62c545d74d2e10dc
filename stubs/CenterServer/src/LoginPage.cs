// Stand-in for the center's web sign-in page of the launcher (LoginPageHost, e.g. /login). GET shows the form; the form's
// POST (userid, password) is checked against accounts.json and answered with the token JSON the page's script hands to
// stuLauncher.setToken: {id, userid, user{grant_all_company, plain_password}, company_list[{company_code, company_name}],
// access_token, renewal}. The user's companies come from companies/<userid>.json ([{company_code, company_name}], optional).
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CenterServer
{
    static partial class Program
    {
        static void AddLoginPage()
        {
            Routes["GET /login"] = r => new RawAnswer
            {
                ContentType = "text/html; charset=utf-8",
                Body = Encoding.UTF8.GetBytes("<html><body><form method=\"post\"><input name=\"userid\"/><input name=\"password\" type=\"password\"/>" +
                    "<button type=\"submit\">Sign in</button></form></body></html>")
            };
            Routes["POST /login"] = LoginPagePost;
        }

        static object LoginPagePost(Request r)
        {
            string user = r.Param("userid"), password = r.Param("password");
            var accounts = Load<Dictionary<string, string>>("accounts.json") ?? new Dictionary<string, string>();
            if (user == null || !accounts.TryGetValue(user, out var stored) || stored != password)
                throw new ApiError(401, "bad_credentials", "Bad credentials");
            var token = new Token { user = user, expires = DateTime.UtcNow.AddHours(1) };
            string accessToken = Guid.NewGuid().ToString("N");
            AccessTokens[accessToken] = token;
            return new
            {
                id = Guid.NewGuid().ToString("N"),
                userid = user,
                user = new { grant_all_company = "0", plain_password = password },
                company_list = Load<JArray>("companies", user + ".json") ?? new JArray(),
                access_token = accessToken,
                renewal = false
            };
        }
    }
}
