// Stands in for every outside web server the app and the licence library call, on 127.0.0.1 ports 80
// and 443, answering by host name. At start it makes its own CA and one certificate for every name in
// `hosts`, and writes the CA (PEM) to the path given as the first argument once it listens.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

string caPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "stand-in-ca.pem");
string dir = AppContext.BaseDirectory;
var names = File.ReadAllLines(Path.Combine(dir, "hosts")).Where(l => !l.StartsWith("#"))
    .SelectMany(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1)).Distinct().ToList();
var (ca, cert) = Certificates(names);

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, 80);
    k.Listen(IPAddress.Loopback, 443, o => o.UseHttps(cert));
});
var app = builder.Build();
var sites = new Dictionary<string, Func<HttpContext, Task>>(StringComparer.OrdinalIgnoreCase);
Licence.Map(sites);
Prices.Map(sites, Path.Combine(dir, "data"));
Profiles.Map(sites);
Updates.Map(sites, Path.Combine(dir, "data"));
Locator.Map(sites, Path.Combine(dir, "data"));
app.Run(ctx => sites.TryGetValue(ctx.Request.Host.Host, out var site) ? site(ctx) : NotFound(ctx));

await app.StartAsync();
File.WriteAllText(caPath + ".tmp", ca.ExportCertificatePem());
File.Move(caPath + ".tmp", caPath, true);
await app.WaitForShutdownAsync();

static Task NotFound(HttpContext ctx)
{
    ctx.Response.StatusCode = 404;
    return ctx.Response.WriteAsync("404 Not Found");
}

static (X509Certificate2 ca, X509Certificate2 cert) Certificates(List<string> names)
{
    var now = DateTimeOffset.UtcNow;
    using var caKey = RSA.Create(2048);
    var caReq = new CertificateRequest("CN=Stand-in servers CA", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    caReq.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
    caReq.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
    var ca = caReq.CreateSelfSigned(now.AddDays(-1), now.AddDays(30));

    using var key = RSA.Create(2048);
    var req = new CertificateRequest("CN=" + names[0], key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var san = new SubjectAlternativeNameBuilder();
    foreach (var n in names) san.AddDnsName(n);
    req.CertificateExtensions.Add(san.Build());
    req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
    req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
    using var signed = req.Create(ca, now.AddDays(-1), now.AddDays(29), RandomNumberGenerator.GetBytes(16));
    var cert = X509CertificateLoader.LoadPkcs12(signed.CopyWithPrivateKey(key).Export(X509ContentType.Pfx), null);
    return (ca, cert);
}
