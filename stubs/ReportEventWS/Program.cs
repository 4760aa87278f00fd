// Stand-in for the monitoring web service ReportEventWS_Ver3 (the maker's server, not to be had here).
// Written from the client's own message and data contracts; answers IsAlive, ReportEvent and UploadConfigFile.
// Usage: dotnet run --project stubs/ReportEventWS -- PORT DATA_DIR [QUOTA]
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

int port = int.Parse(args[0]);
string dataDir = Path.GetFullPath(args[1]);
int? quota = args.Length > 2 ? int.Parse(args[2]) : null;
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace ws = "http://www.eventreports.example/ReportEventWS_Ver3";
XNamespace dc = "http://www.reporting.example/ReportEventWS_Ver3";
object sync = new object();

using RSA rsa = RSA.Create(2048);
var request = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
using X509Certificate2 created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
X509Certificate2 certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(options => options.ListenLocalhost(port, listen => listen.UseHttps(certificate)));
var app = builder.Build();

app.Run(async context =>
{
    XElement call = (await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, default)).Root.Element(soap + "Body").Elements().First();
    string operation = call.Name.LocalName;
    string reportingId = Guid.Parse(call.Element(ws + "ReportingId").Value).ToString();
    string configDir = Path.Combine(dataDir, "configs", reportingId);
    object result;
    lock (sync)
    {
        switch (operation)
        {
            case "IsAlive":
                XElement info = call.Element(ws + "IsAliveInfo");
                string line = $"{DateTime.Now:s} {reportingId} {info.Element(dc + "ProgramName")?.Value} {info.Element(dc + "ServerName")?.Value}";
                Directory.CreateDirectory(dataDir);
                File.AppendAllLines(Path.Combine(dataDir, "isalive.log"), new[] { line });
                Console.WriteLine("IsAlive " + line);
                result = ParamsOut(0);
                break;
            case "ReportEvent":
                string eventDir = Directory.CreateDirectory(Path.Combine(dataDir, "events", reportingId)).FullName;
                List<XElement> events = call.Element(ws + "EventInfo").Elements(dc + "EventInfo").ToList();
                int stored = Directory.GetFiles(eventDir).Length;
                if (quota.HasValue && stored + events.Count > quota.Value)
                {
                    Console.WriteLine($"Quota exceeded {reportingId}: {events.Count} event(s) refused");
                    result = ParamsOut(20);
                    break;
                }
                foreach (XElement e in events)
                {
                    e.Save(Path.Combine(eventDir, $"{++stored:D6}.xml"));
                    Console.WriteLine($"Event {reportingId} type {e.Element(dc + "EventType")?.Value}: {e.Element(dc + "Message")?.Value}");
                }
                result = ParamsOut(0);
                break;
            case "UploadConfigFile":
                Directory.CreateDirectory(configDir);
                foreach (XElement file in call.Descendants(dc + "ConfigFile"))
                {
                    string name = Path.GetFileName(file.Element(dc + "Filename").Value);
                    File.WriteAllBytes(Path.Combine(configDir, name), Convert.FromBase64String(file.Element(dc + "Data")?.Value ?? ""));
                    Console.WriteLine($"Config {reportingId}: {name}");
                }
                result = 0;
                break;
            default:
                context.Response.StatusCode = 400;
                return;
        }
    }
    XElement response = new XElement(soap + "Envelope", new XElement(soap + "Body",
        new XElement(ws + (operation + "Response"), new XElement(ws + (operation + "Result"), result))));
    context.Response.ContentType = "text/xml; charset=utf-8";
    await context.Response.WriteAsync(response.ToString(SaveOptions.DisableFormatting));

    object[] ParamsOut(int errorCode) => new object[]
    {
        new XElement(dc + "ErrorCode", errorCode),
        new XElement(dc + "RequestConfig", !Directory.Exists(configDir))
    };
});

Console.WriteLine($"ReportEventWS stand-in listening on https://localhost:{port}/, data in {dataDir}" + (quota.HasValue ? $", quota {quota}" : ""));
app.Run();
