// Stand-in for the game's Replay API (HTTPS on 127.0.0.1:2999), written for this project so the
// tool can be run and tested on a machine without the game. It is not the game's code and holds
// nothing of it: it keeps a plausible replay state in memory, answers GET with that state and
// merges POSTed fields into it, answering with the whole state. It renders and records nothing.
//
//   dotnet run --project stubs/ReplayApi -- [--port 2999] [--verbose]
//   (or the environment variable REPLAY_API_PORT; the argument wins)
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

int port;
try { port = ParsePort(args); }
catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }
bool verbose = args.Contains("--verbose");

var certificate = MakeCertificate();
var replay = new Replay();

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Logging.AddFilter("Microsoft.Extensions.Hosting.Internal.Host", LogLevel.None); // a failed start is told below
builder.WebHost.ConfigureKestrel(k =>
{
    k.AddServerHeader = false;
    k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate));
});
var app = builder.Build();

app.Run(async context =>
{
    var (status, body) = await Handle(context.Request);
    context.Response.StatusCode = status;
    if (status == 405) context.Response.Headers.Allow = replay.AllowedMethods(context.Request.Path.Value ?? "");
    context.Response.ContentType = "application/json; charset=utf-8";
    await context.Response.WriteAsync(body);
    if (verbose) Console.WriteLine($"{context.Request.Method} {context.Request.Path} -> {status}");
});

try { await app.StartAsync(); }
catch (IOException e) { Console.Error.WriteLine($"cannot listen on 127.0.0.1:{port}: {e.Message}"); return 1; }
Console.WriteLine($"listening on https://127.0.0.1:{port}");
await app.WaitForShutdownAsync();
return 0;

async Task<(int, string)> Handle(HttpRequest request)
{
    var path = request.Path.Value ?? "";
    if (!replay.Knows(path)) return (404, Error($"no such endpoint: {path}"));
    if (HttpMethods.IsGet(request.Method)) return (200, replay.Get(path));
    if (!HttpMethods.IsPost(request.Method) || path == "/replay/game")
        return (405, Error($"{request.Method} is not allowed on {path}"));
    string text;
    using (var reader = new StreamReader(request.Body, Encoding.UTF8)) text = await reader.ReadToEndAsync();
    try
    {
        using var document = JsonDocument.Parse(text);
        if (document.RootElement.ValueKind != JsonValueKind.Object)
            throw new BadRequest("the body must be a JSON object");
        return (200, replay.Post(path, document.RootElement));
    }
    catch (JsonException e) { return (400, Error($"bad JSON: {e.Message}")); }
    catch (BadRequest e) { return (400, Error(e.Message)); }
}

static string Error(string message) => new JsonObject { ["error"] = message }.ToJsonString();

static int ParsePort(string[] args)
{
    string? text = Environment.GetEnvironmentVariable("REPLAY_API_PORT");
    for (int i = 0; i < args.Length; i++)
    {
        if (args[i] == "--port" && i + 1 < args.Length) text = args[++i];
        else if (args[i].StartsWith("--port=", StringComparison.Ordinal)) text = args[i]["--port=".Length..];
    }
    if (string.IsNullOrEmpty(text)) return 2999;
    if (int.TryParse(text, out int port) && port > 0 && port < 65536) return port;
    throw new ArgumentException($"bad port: {text} (use --port N or REPLAY_API_PORT=N, 1..65535)");
}

// A self-signed certificate for 127.0.0.1 / localhost, made fresh at every start.
static X509Certificate2 MakeCertificate()
{
    using var rsa = RSA.Create(2048);
    var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddIpAddress(IPAddress.Loopback);
    names.AddDnsName("localhost");
    request.CertificateExtensions.Add(names.Build());
    request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
    request.CertificateExtensions.Add(new X509KeyUsageExtension(
        X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, false));
    request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
        new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false)); // server authentication
    using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
    // Round-trip through PKCS#12 so the private key is a persisted one that TLS can use everywhere.
    return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pkcs12), null);
}

sealed class BadRequest(string message) : Exception(message);

/// <summary>The whole replay state, behind one lock.</summary>
sealed class Replay
{
    const double SeekingSeconds = 0.2;
    static readonly string[] Paths =
        { "/replay/game", "/replay/playback", "/replay/render", "/replay/sequence", "/replay/recording", "/replay/particles" };

    readonly object gate = new();
    readonly Stopwatch clock = Stopwatch.StartNew();
    double Now => clock.Elapsed.TotalSeconds;

    // playback
    double time, length = 1800, speed = 1, playedAt, seekingUntil = double.NegativeInfinity;
    bool paused = true;

    // recording
    bool recording, enforceFrameRate, lossless;
    string codec = "webm", path = "";
    double startTime, endTime, currentTime, framesPerSecond = 60, recordingSince;

    // sequence: the last object posted, as sent
    string sequence = "{}";

    readonly JsonObject render = new()
    {
        ["cameraPosition"] = Vector(7360, 1950, 4700),
        ["cameraRotation"] = Vector(0, 56, 0),
        ["sunDirection"] = Vector(0.3, -0.85, 0.43),
        ["fieldOfView"] = 50.0, ["nearClip"] = 50.0, ["farClip"] = 5000.0, ["navGridOffset"] = 0.0,
        ["skyboxRotation"] = 0.0, ["skyboxRadius"] = 2500.0, ["skyboxOffset"] = 0.0,
        ["depthFogStart"] = 5000.0, ["depthFogEnd"] = 8000.0, ["depthFogIntensity"] = 1.0,
        ["heightFogStart"] = 300.0, ["heightFogEnd"] = 0.0, ["heightFogIntensity"] = 1.0,
        ["depthOfFieldCircle"] = 10.0, ["depthOfFieldWidth"] = 800.0, ["depthOfFieldNear"] = 0.0,
        ["depthOfFieldMid"] = 1500.0, ["depthOfFieldFar"] = 3000.0,
        ["depthFogColor"] = Colour(0.25, 0.3, 0.4, 1), ["heightFogColor"] = Colour(0.15, 0.2, 0.3, 1),
        ["depthFogEnabled"] = false, ["heightFogEnabled"] = false, ["depthOfFieldEnabled"] = false,
        ["banners"] = true, ["characters"] = true, ["environment"] = true, ["floatingText"] = true,
        ["fogOfWar"] = true, ["healthBarChampions"] = true, ["healthBarMinions"] = true,
        ["healthBarPets"] = true, ["healthBarStructures"] = true, ["healthBarWards"] = true,
        ["interfaceAll"] = true, ["interfaceAnnounce"] = true, ["interfaceChat"] = true,
        ["interfaceFrames"] = true, ["interfaceKillCallouts"] = true, ["interfaceMinimap"] = true,
        ["interfaceNeutralTimers"] = true, ["interfaceQuests"] = true, ["interfaceReplay"] = true,
        ["interfaceScore"] = true, ["interfaceScoreboard"] = true, ["interfaceTarget"] = true,
        ["interfaceTimeline"] = true, ["outlineHover"] = true, ["outlineSelect"] = true, ["particles"] = true,
    };

    readonly JsonObject particles = new()
    {
        ["Sru_Dragon_Flames"] = true, ["Sru_Baron_Idle"] = true, ["Sru_Herald_Eye"] = true,
        ["Turret_Glow"] = true, ["Inhibitor_Idle"] = true, ["Nexus_Idle"] = true,
        ["Fountain_Platform_Glow"] = true, ["River_Mist"] = true, ["Jungle_Plant_Spores"] = true,
        ["Ward_Idle"] = true, ["Minion_Death"] = true, ["Recall_Beam"] = true,
    };

    static JsonObject Vector(double x, double y, double z) => new() { ["x"] = x, ["y"] = y, ["z"] = z };
    static JsonObject Colour(double r, double g, double b, double a) => new() { ["r"] = r, ["g"] = g, ["b"] = b, ["a"] = a };

    public bool Knows(string p) => Paths.Contains(p);
    public string AllowedMethods(string p) => p == "/replay/game" ? "GET" : "GET, POST";

    public string Get(string p)
    {
        lock (gate)
        {
            Update();
            return p switch
            {
                "/replay/game" => new JsonObject { ["processID"] = Environment.ProcessId }.ToJsonString(),
                "/replay/playback" => PlaybackJson(),
                "/replay/render" => render.ToJsonString(),
                "/replay/sequence" => sequence,
                "/replay/recording" => RecordingJson(),
                "/replay/particles" => particles.ToJsonString(),
                _ => throw new InvalidOperationException(p),
            };
        }
    }

    /// <summary>Checks the whole body first, so a rejected POST changes nothing.</summary>
    public string Post(string p, JsonElement body)
    {
        switch (p)
        {
            case "/replay/playback": return PostPlayback(body);
            case "/replay/recording": return PostRecording(body);
            case "/replay/render":
            case "/replay/particles":
                var target = p == "/replay/render" ? render : particles;
                lock (gate)
                {
                    Merge(target, body, apply: false, clamp: false);
                    Merge(target, body, apply: true, clamp: false);
                    return target.ToJsonString();
                }
            case "/replay/sequence":
                lock (gate) return sequence = body.GetRawText();
            default: throw new InvalidOperationException(p);
        }
    }

    string PostPlayback(JsonElement body)
    {
        double? newTime = null, newSpeed = null, newLength = null;
        bool? newPaused = null;
        foreach (var f in body.EnumerateObject())
            switch (f.Name)
            {
                case "time": newTime = Number(f) is double t ? Math.Max(0, t) : newTime; break;
                case "speed": newSpeed = Number(f) ?? newSpeed; break;
                case "length": newLength = Number(f) is double l ? Math.Max(0, l) : newLength; break;
                case "paused": newPaused = Boolean(f) ?? newPaused; break;
            }
        lock (gate)
        {
            Update();
            if (newLength is double l) { length = l; time = Math.Min(time, length); }
            if (newSpeed is double s) speed = s;
            if (newPaused is bool q) paused = q;
            if (newTime is double t) { time = Math.Min(t, length); seekingUntil = Now + SeekingSeconds; }
            Update();
            return PlaybackJson();
        }
    }

    string PostRecording(JsonElement body)
    {
        bool? start = null, newEnforce = null, newLossless = null;
        double? newStart = null, newEnd = null, newCurrent = null, newFps = null;
        string? newCodec = null, newPath = null;
        foreach (var f in body.EnumerateObject())
            switch (f.Name)
            {
                case "recording": start = Boolean(f) ?? start; break;
                case "enforceFrameRate": newEnforce = Boolean(f) ?? newEnforce; break;
                case "lossless": newLossless = Boolean(f) ?? newLossless; break;
                case "startTime": newStart = Number(f) ?? newStart; break;
                case "endTime": newEnd = Number(f) ?? newEnd; break;
                case "currentTime": newCurrent = Number(f) ?? newCurrent; break;
                case "framesPerSecond": newFps = Number(f) ?? newFps; break;
                case "codec": newCodec = Text(f) ?? newCodec; break;
                case "path": newPath = Text(f) ?? newPath; break;
            }
        lock (gate)
        {
            Update();
            enforceFrameRate = newEnforce ?? enforceFrameRate;
            lossless = newLossless ?? lossless;
            startTime = newStart ?? startTime;
            endTime = newEnd ?? endTime;
            framesPerSecond = newFps ?? framesPerSecond;
            codec = newCodec ?? codec;
            path = newPath ?? path;
            if (newCurrent is double c && !recording) currentTime = c;
            if (start == true && !recording) { recording = true; currentTime = startTime; recordingSince = Now; }
            if (start == false) recording = false;
            Update();
            return RecordingJson();
        }
    }

    /// <summary>Runs the clocks on to now: playback time (stopping at either end) and the recording.</summary>
    void Update()
    {
        double now = Now;
        if (!paused)
        {
            time += (now - playedAt) * speed;
            if (time >= length) { time = length; paused = true; }
            else if (time <= 0 && speed < 0) { time = 0; paused = true; }
        }
        playedAt = now;
        if (recording)
        {
            currentTime = startTime + (now - recordingSince);
            if (currentTime >= endTime) { currentTime = Math.Max(endTime, startTime); recording = false; }
        }
    }

    string PlaybackJson() => new JsonObject
    {
        ["time"] = time, ["length"] = length, ["speed"] = speed, ["paused"] = paused,
        ["seeking"] = Now < seekingUntil,
    }.ToJsonString();

    string RecordingJson() => new JsonObject
    {
        ["recording"] = recording, ["codec"] = codec, ["startTime"] = startTime, ["endTime"] = endTime,
        ["currentTime"] = currentTime, ["framesPerSecond"] = framesPerSecond,
        ["enforceFrameRate"] = enforceFrameRate, ["lossless"] = lossless, ["path"] = path,
    }.ToJsonString();

    // Field readers: null means "not sent" (a JSON null is taken as not sent); a wrong kind is a 400.
    static double? Number(JsonProperty f) => f.Value.ValueKind switch
    {
        JsonValueKind.Null => null,
        JsonValueKind.Number when f.Value.TryGetDouble(out var d) && double.IsFinite(d) => d,
        _ => throw new BadRequest($"{f.Name} must be a number"),
    };

    static bool? Boolean(JsonProperty f) => f.Value.ValueKind switch
    {
        JsonValueKind.Null => null,
        JsonValueKind.True => true,
        JsonValueKind.False => false,
        _ => throw new BadRequest($"{f.Name} must be true or false"),
    };

    static string? Text(JsonProperty f) => f.Value.ValueKind switch
    {
        JsonValueKind.Null => null,
        JsonValueKind.String => f.Value.GetString(),
        _ => throw new BadRequest($"{f.Name} must be a string"),
    };

    /// <summary>
    /// Sets the fields of target that the body sends, each of the kind it already holds; vectors and
    /// colours take the components sent (colours clamped to 0..1). Unknown names are ignored.
    /// </summary>
    static void Merge(JsonObject target, JsonElement body, bool apply, bool clamp)
    {
        foreach (var f in body.EnumerateObject())
        {
            if (f.Value.ValueKind == JsonValueKind.Null || !target.TryGetPropertyValue(f.Name, out var held) || held is null)
                continue;
            if (held is JsonObject inner)
            {
                if (f.Value.ValueKind != JsonValueKind.Object) throw new BadRequest($"{f.Name} must be an object");
                Merge(inner, f.Value, apply, f.Name.EndsWith("Color", StringComparison.Ordinal));
                continue;
            }
            switch (held.GetValueKind())
            {
                case JsonValueKind.Number:
                    double d = Number(f)!.Value;
                    if (apply) target[f.Name] = clamp ? Math.Clamp(d, 0, 1) : d;
                    break;
                case JsonValueKind.True or JsonValueKind.False:
                    bool b = Boolean(f)!.Value;
                    if (apply) target[f.Name] = b;
                    break;
            }
        }
    }
}
