// Stands in for the price lists: prices per product code from data/prices.txt.
static class Prices
{
    public static void Map(Dictionary<string, Func<HttpContext, Task>> sites, string data)
    {
        var prices = File.ReadAllLines(Path.Combine(data, "prices.txt")).Where(l => !l.StartsWith("#") && l.Trim() != "")
            .Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToDictionary(p => p[0], p => p);
        // r=np: "old~new|x~renewal"; r=rp: "x~renewal".
        Task Answer(HttpContext ctx)
        {
            if (!prices.TryGetValue(ctx.Request.Query["upc"].ToString(), out var p)) return ctx.Response.WriteAsync("");
            switch (ctx.Request.Query["r"].ToString())
            {
                case "np": return ctx.Response.WriteAsync(p[1] + "~" + p[2] + "|0~" + p[3]);
                case "rp": return ctx.Response.WriteAsync("0~" + p[3]);
                default: return ctx.Response.WriteAsync("");
            }
        }
        sites["payment.vendor.example"] = Answer;
        sites["payment.example"] = Answer;
    }
}
