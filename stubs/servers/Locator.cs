// Stands in for the branch tracker, the office locator and the doctor locator: searches data/locator.json.
using System.Net;
using System.Text.Json.Nodes;

static class Locator
{
    public static void Map(Dictionary<string, Func<HttpContext, Task>> sites, string data)
    {
        var all = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "locator.json")));
        static bool Has(JsonNode n, string field, string text) => n[field]?.ToString().Contains(text, StringComparison.OrdinalIgnoreCase) == true;

        // /tracker/fetchrecord.php/?branch=NAME: the branches whose name or code holds NAME.
        sites["branch-tracker.example"] = ctx =>
        {
            string text = ctx.Request.Query["branch"].ToString().Trim();
            var found = all["tracker"].AsArray().Where(b => text != "" && (Has(b, "BranchName", text) || Has(b, "BranchCode", text))).Select(b => b.DeepClone()).ToArray();
            return ctx.Response.WriteAsync(found.Length == 0 ? "No Matching Result Found" : new JsonArray(found).ToJsonString());
        };

        // /BFFService/customer/officeLocator/Branch%20Office/NAME: the offices whose name or address holds NAME.
        sites["ebiz.licindia.in"] = ctx =>
        {
            const string prefix = "/BFFService/customer/officeLocator/Branch Office/";
            string path = WebUtility.UrlDecode(ctx.Request.Path.Value);
            if (!path.StartsWith(prefix)) { ctx.Response.StatusCode = 404; return ctx.Response.WriteAsync("404 Not Found"); }
            string text = path.Substring(prefix.Length).Trim();
            var found = all["offices"].AsArray().Where(o => text != "" && (Has(o, "branchName", text) || Has(o, "address3", text))).Select(o => o.DeepClone()).ToArray();
            return ctx.Response.WriteAsync(new JsonObject { ["status"] = "200", ["locatorInfoList"] = new JsonArray(found) }.ToJsonString());
        };

        // DoctorLocator/begin.do opens the form; getDoctorsList.do answers the doctors of the POSTed station.
        sites["customer.onlinelic.in"] = async ctx =>
        {
            ctx.Response.ContentType = "text/html; charset=utf-8";
            switch (ctx.Request.Path.Value)
            {
                case "/LICEPS/portlets/visitor/DoctorLocator/begin.do":
                    await ctx.Response.WriteAsync("<html><body><form action=\"getDoctorsList.do\" method=\"post\"><input name=\"{actionForm.station}\" /></form></body></html>");
                    return;
                case "/LICEPS/portlets/visitor/DoctorLocator/getDoctorsList.do":
                    var form = await ctx.Request.ReadFormAsync();
                    string station = form["{actionForm.station}"].ToString().Trim();
                    var doctors = all["doctors"].AsArray().Where(d => station != "" && Has(d, "station", station)).ToList();
                    if (doctors.Count == 0) { await ctx.Response.WriteAsync("<p>No doctors found for " + WebUtility.HtmlEncode(station) + ".</p>"); return; }
                    await ctx.Response.WriteAsync("<table><tr><th>Doctor</th><th>Qualification</th><th>Address</th><th>Phone</th></tr>" + string.Concat(doctors.Select(d =>
                        "<tr><td>" + WebUtility.HtmlEncode(d["name"].ToString()) + "</td><td>" + WebUtility.HtmlEncode(d["qualification"].ToString()) + "</td><td>"
                        + WebUtility.HtmlEncode(d["address"].ToString()) + "</td><td>" + WebUtility.HtmlEncode(d["phone"].ToString()) + "</td></tr>")) + "</table>");
                    return;
                default:
                    ctx.Response.StatusCode = 404;
                    await ctx.Response.WriteAsync("404 Not Found");
                    return;
            }
        };
    }
}
