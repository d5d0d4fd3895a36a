// Stands in for the content update server: the categories and their entries from data files.
using System.Text.Json.Nodes;

static class Updates
{
    public static void Map(Dictionary<string, Func<HttpContext, Task>> sites, string data)
    {
        sites["updates.example"] = ctx =>
        {
            string categories = File.ReadAllText(Path.Combine(data, "categories.json"));
            switch (ctx.Request.Query["r"].ToString())
            {
                case "imaxver":
                    return ctx.Response.WriteAsync(categories);
                case "imaxdata":
                    string file = Path.Combine(data, "category-" + ctx.Request.Query["id"].ToString() + ".json");
                    return ctx.Response.WriteAsync(int.TryParse(ctx.Request.Query["id"], out _) && File.Exists(file) ? File.ReadAllText(file) : "[]");
                case "insuremax":
                    return ctx.Response.WriteAsync(string.Join("~", JsonNode.Parse(categories).AsArray().Select(c => c["latest_version"].ToString())));
                default:
                    ctx.Response.StatusCode = 404;
                    return ctx.Response.WriteAsync("404 Not Found");
            }
        };
    }
}
