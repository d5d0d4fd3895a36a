// Stands in for the licence server: it tells where registration lives, then refuses every request.
static class Licence
{
    public const string Base = "https://registration.example/";
    const string Refusal = "Error: this registration request was refused by the licence server.";

    public static void Map(Dictionary<string, Func<HttpContext, Task>> sites)
    {
        sites["config.example"] = ctx => ctx.Request.Path == "/mis.php" ? ctx.Response.WriteAsync(Base) : NotFound(ctx);
        foreach (var host in new[] { "registration.example", "test.registration.example", "downloads.registration.example", "register.example" })
            sites[host] = ctx => ctx.Response.WriteAsync(Refusal);
        sites["payment.registration.example"] = ctx =>
        {
            ctx.Response.ContentType = "text/html; charset=utf-8";
            string key = ctx.Request.Query["key"], id = ctx.Request.Query["id"];
            return ctx.Response.WriteAsync("<html><body><h3>Payment</h3><p>Status: unpaid</p><p>No payment has been received for product "
                + System.Net.WebUtility.HtmlEncode(key) + " on device " + System.Net.WebUtility.HtmlEncode(id) + ".</p></body></html>");
        };
    }

    static Task NotFound(HttpContext ctx)
    {
        ctx.Response.StatusCode = 404;
        return ctx.Response.WriteAsync("404 Not Found");
    }
}
