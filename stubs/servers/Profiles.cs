// Stands in for the profile service: keeps the posted profiles and answers them by mobile number or key.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

static class Profiles
{
    static readonly ConcurrentDictionary<string, JsonObject> byMobile = new ConcurrentDictionary<string, JsonObject>();
    static readonly ConcurrentDictionary<string, JsonObject> byKey = new ConcurrentDictionary<string, JsonObject>();

    public static void Map(Dictionary<string, Func<HttpContext, Task>> sites)
    {
        sites["profile-service.example"] = sites["www.profile-service.example"] = Answer;
    }

    static async Task Answer(HttpContext ctx)
    {
        switch (ctx.Request.Path.Value)
        {
            case "/ptdata/insuremax_add.php":
                JsonObject profile;
                try { profile = JsonNode.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync()) as JsonObject; }
                catch (System.Text.Json.JsonException) { profile = null; }
                if (profile == null) { await ctx.Response.WriteAsync("Error: no profile received"); return; }
                string mobile = Text(profile, "mobile"), key = Text(profile, "license_key");
                if (mobile != "") byMobile[mobile] = profile;
                if (key != "") byKey[key] = profile;
                await ctx.Response.WriteAsync("Profile uploaded successfully.");
                return;
            case "/ptdata/insuremax.php":
            case "/ptdata/getmnew.php":
                var q = ctx.Request.Query;
                JsonObject found = null;
                if (q.ContainsKey("m")) byMobile.TryGetValue(q["m"].ToString().Trim(), out found);
                else if (q.ContainsKey("l")) byKey.TryGetValue(q["l"].ToString().Trim(), out found);
                else if (q.ContainsKey("key")) byKey.TryGetValue(q["key"].ToString().Trim(), out found);
                await ctx.Response.WriteAsync(found?.ToJsonString() ?? "Error");
                return;
            default:
                ctx.Response.StatusCode = 404;
                await ctx.Response.WriteAsync("404 Not Found");
                return;
        }
    }

    static string Text(JsonObject o, string name) => o[name]?.ToString().Trim() ?? "";
}
