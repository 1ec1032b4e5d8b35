// Stand-in for the back end REST API that the Authenticator program talks to (RestSharp client).
// It keeps rows per class name in memory, seeded from a JSON file, and answers from them:
//   GET  /api/{class}?Field=value...  rows whose fields match every pair (names ignoring case,
//                                     values by text form, ordinal); unknown class gives []
//   POST /api/{class}                 stores the body; a field named Id (any case) gets max Id + 1
//   PUT  /api/{class}                 replaces the row with the body's Id; 404 when none has it
// Usage: dotnet BackEnd.dll PORT [SEEDFILE]   (SEEDFILE defaults to seed.json beside the assembly;
// PORT 0 picks a free port, and the line printed at start names the one in use)
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

if (args.Length < 1 || !int.TryParse(args[0], out int port) || port < 0 || port > 65535)
{
    Console.Error.WriteLine("usage: dotnet BackEnd.dll PORT [SEEDFILE]");
    return 2;
}
string seedFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "seed.json");

var nodeOptions = new JsonNodeOptions { PropertyNameCaseInsensitive = true };
var tables = new Dictionary<string, List<JsonObject>>(StringComparer.OrdinalIgnoreCase);
var gate = new object();

foreach (var (className, rows) in JsonNode.Parse(File.ReadAllText(seedFile), nodeOptions)!.AsObject())
    tables[className] = rows!.AsArray().Select(r => r!.AsObject().DeepClone().AsObject()).ToList();

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();

app.MapGet("/api/{cls}", (string cls, HttpRequest req) =>
{
    lock (gate)
    {
        var result = new JsonArray();
        if (tables.TryGetValue(cls, out var rows))
            foreach (var row in rows)
                if (req.Query.All(q => NameIn(row, q.Key) is string name
                                       && q.Value.All(v => string.Equals(TextOf(row[name]), v, StringComparison.Ordinal))))
                    result.Add(row.DeepClone());
        return Json(result, 200);
    }
});

app.MapPost("/api/{cls}", async (string cls, HttpRequest req) =>
{
    if (await ReadRow(req) is not JsonObject row) return Results.BadRequest("body must be a JSON object");
    lock (gate)
    {
        if (!tables.TryGetValue(cls, out var rows)) tables[cls] = rows = new List<JsonObject>();
        if (NameIn(row, "Id") is string idName)
            row[idName] = rows.Select(r => long.TryParse(IdOf(r), out long n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        rows.Add(row);
        return Json(row.DeepClone(), 201);
    }
});

app.MapPut("/api/{cls}", async (string cls, HttpRequest req) =>
{
    if (await ReadRow(req) is not JsonObject row) return Results.BadRequest("body must be a JSON object");
    if (IdOf(row) is not string id) return Results.BadRequest("body has no Id");
    lock (gate)
    {
        if (tables.TryGetValue(cls, out var rows))
            for (int i = 0; i < rows.Count; i++)
                if (IdOf(rows[i]) is string other && SameId(other, id))
                {
                    rows[i] = row;
                    return Json(row.DeepClone(), 200);
                }
        return Results.NotFound();
    }
});

app.Lifetime.ApplicationStarted.Register(() =>
{
    var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
    Console.WriteLine($"BackEnd listening on http://localhost:{new Uri(address).Port}");
});
app.Run();
return 0;

// The row's own spelling of a property name matched ignoring case; null when it has none.
static string? NameIn(JsonObject row, string name) =>
    row.Select(p => p.Key).FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));

// Text form of the row's Id (any case); null when it has no such field.
static string? IdOf(JsonObject row) => NameIn(row, "Id") is string name ? TextOf(row[name]) : null;

// A value's text form: strings without quotes, anything else as its JSON text; null as "".
static string TextOf(JsonNode? node) =>
    node is null ? "" :
    node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() :
    node.ToJsonString();

// Ids compare as numbers when both are whole numbers ("7" and 7 alike), else as ordinal text.
static bool SameId(string a, string b) =>
    long.TryParse(a, out long la) && long.TryParse(b, out long lb) ? la == lb : string.Equals(a, b, StringComparison.Ordinal);

async Task<JsonObject?> ReadRow(HttpRequest req)
{
    using var reader = new StreamReader(req.Body);
    try { return JsonNode.Parse(await reader.ReadToEndAsync(), nodeOptions) as JsonObject; }
    catch (JsonException) { return null; }
}

static IResult Json(JsonNode node, int status) =>
    Results.Content(node.ToJsonString(), "application/json; charset=utf-8", null, status);
