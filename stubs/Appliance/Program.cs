// Stand-in for the mail appliance, a server that is not rebuilt here: it serves only the client's
// sign-in and logout over HTTPS on 127.0.0.1, with a self-signed certificate made at start.
// Usage: dotnet StandIn.Appliance.dll --user NAME --password SECRET --realm REALM [--port 8443]
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

string Option(string name, string fallback)
{
    int index = Array.IndexOf(args, "--" + name);
    return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
}

string user = Option("user", "user"), password = Option("password", "password"), realm = Option("realm", "local");
int port = int.Parse(Option("port", "8443"));

using RSA key = RSA.Create(2048);
CertificateRequest request = new CertificateRequest("CN=localhost, O=Mail Appliance Stand-in", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
names.AddDnsName("localhost");
names.AddIpAddress(IPAddress.Loopback);
request.CertificateExtensions.Add(names.Build());
using X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
X509Certificate2 certificate = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);

WebApplicationBuilder builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
WebApplication app = builder.Build();
ConcurrentDictionary<string, string> sessions = new ConcurrentDictionary<string, string>();

// Sign-in: a JSON body with Username, Password and Realm; answers a new session token as text.
app.MapPost("/api/session", (SignIn signIn) =>
{
    if (signIn.Username != user || signIn.Password != password || signIn.Realm != realm)
        return Results.Unauthorized();
    string token = Guid.NewGuid().ToString("N");
    sessions[token] = signIn.Username;
    Console.WriteLine("Signed in: " + signIn.Username);
    return Results.Text(token);
});

// Logout: ends the session named by the X-Session-Token header.
app.MapDelete("/api/session", (HttpRequest http) =>
{
    if (!sessions.TryRemove(http.Headers["X-Session-Token"].ToString(), out string name))
        return Results.Unauthorized();
    Console.WriteLine("Logged out: " + name);
    return Results.Ok();
});

app.Start();
Console.WriteLine("Appliance listening on https://127.0.0.1:" + port + "/ (certificate " + certificate.Thumbprint + ")");
app.WaitForShutdown();

internal record SignIn(string Username, string Password, string Realm);
