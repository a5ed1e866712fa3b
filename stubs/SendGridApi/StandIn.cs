// Stand-in for the SendGrid v3 service: its start, authentication, state and shared helpers.
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace SendGridApi;

/// <summary>
/// The start key, the folder accepted mails are written to, the published DNS records
/// ("host type data" a line) and the inbound parse settings (a JSON list).
/// </summary>
public record StandInOptions(string ApiKey, string Outbox, string DnsFile = null, string ParseSettingsFile = null);

public static class StandIn
{
    /// <summary>
    /// Builds and starts the stand-in on the given address (port 0 takes a free one) and gives
    /// back the address it bound.
    /// </summary>
    public static async Task<(WebApplication App, string Address)> StartAsync(string url, StandInOptions options)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        var app = Build(builder, options);
        await app.StartAsync();
        return (app, app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First());
    }

    public static WebApplication Build(WebApplicationBuilder builder, StandInOptions options)
    {
        if (string.IsNullOrEmpty(options.ApiKey) || string.IsNullOrEmpty(options.Outbox))
            throw new ArgumentException("The stand-in needs --api-key and --outbox.");
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        Directory.CreateDirectory(options.Outbox);
        var state = new State(options);
        var app = builder.Build();
        var gate = new SemaphoreSlim(1);
        app.Use(async (context, next) =>
        {
            var header = context.Request.Headers.Authorization.ToString();
            var key = header.StartsWith("Bearer ") ? header[7..] : "";
            var account = key == options.ApiKey ? state.Parent : state.Keys.FirstOrDefault(k => k.Secret == key)?.Owner;
            if (key == "" || account == null)
            {
                await Error(401, "authorization required").ExecuteAsync(context);
                return;
            }
            var onBehalfOf = context.Request.Headers["on-behalf-of"].ToString();
            if (onBehalfOf != "" && !state.SubUsers.TryGetValue(onBehalfOf, out account))
            {
                await Error(403, "unknown subuser " + onBehalfOf, "on-behalf-of").ExecuteAsync(context);
                return;
            }
            context.Items["account"] = account;
            await gate.WaitAsync();
            try { await next(); } finally { gate.Release(); }
        });
        Routes.Map(app.MapGroup("/v3"), state);
        return app;
    }

    public static IResult Error(int status, string message, string field = null) =>
        Json(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["field"] = field, ["message"] = message }) }, status);

    public static readonly JsonSerializerOptions JsonOptions = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static IResult Json(JsonNode node, int status = 200) =>
        Results.Content(node.ToJsonString(JsonOptions), "application/json", statusCode: status);

    public static string NewId() => Convert.ToHexString(RandomNumberGenerator.GetBytes(11)).ToLowerInvariant();
}

public class Account
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
    public bool Disabled { get; set; }
    public List<string> Ips { get; set; } = new();
    public JsonObject EventSettings { get; } = new()
    {
        ["enabled"] = false, ["url"] = "", ["group_resubscribe"] = false, ["delivered"] = false, ["group_unsubscribe"] = false,
        ["spam_report"] = false, ["bounce"] = false, ["deferred"] = false, ["unsubscribe"] = false, ["processed"] = false,
        ["open"] = false, ["click"] = false, ["dropped"] = false, ["oauth_client_id"] = null, ["oauth_token_url"] = null
    };
    public string OAuthClientSecret { get; set; }
}

public record ApiKey(string Id, string Secret, Account Owner)
{
    public string Name { get; set; }
    public List<string> Scopes { get; set; }
}

/// <summary>
/// An authenticated domain or a branded link, with its DNS records keyed by their role.
/// </summary>
public class Brand
{
    public int Id { get; set; }
    public bool IsLink { get; set; }
    public Account Owner { get; set; }
    public string Domain { get; set; }
    public string SubDomain { get; set; }
    public string UserName { get; set; }
    public List<string> Ips { get; set; } = new();
    public bool IsDefault { get; set; }
    public bool IsCustomSpf { get; set; }
    public bool IsAutomaticSecurity { get; set; }
    public bool IsValid { get; set; }
    public JsonObject Dns { get; } = new();
    public List<Account> SubUsers { get; } = new();
}

public class State
{
    private int lastId = 1;

    public State(StandInOptions options)
    {
        Options = options;
        Parent = new Account { Id = 1, Name = "parent" };
        ParseSettings = options.ParseSettingsFile != null ? JsonNode.Parse(File.ReadAllText(options.ParseSettingsFile)).AsArray() : new JsonArray();
    }

    public StandInOptions Options { get; }
    public Account Parent { get; }
    public Dictionary<string, Account> SubUsers { get; } = new();
    public List<ApiKey> Keys { get; } = new();
    public List<Brand> Brands { get; } = new();
    public JsonArray ParseSettings { get; }

    public int NextId() => ++lastId;

    /// <summary>
    /// Writes an accepted mail into the outbox, one JSON file a message named by its id.
    /// </summary>
    public string WriteMail(JsonNode message)
    {
        // The mail is only written to a file here and never delivered, unlike SendGrid, which
        // sends it on to its recipients.
        var id = StandIn.NewId();
        File.WriteAllText(Path.Combine(Options.Outbox, id + ".json"), message.ToJsonString(StandIn.JsonOptions));
        return id;
    }

    /// <summary>
    /// The published DNS records, read from the file at each call; none without a file.
    /// </summary>
    public List<string[]> PublishedDns() => Options.DnsFile == null || !File.Exists(Options.DnsFile)
        ? new List<string[]>()
        : File.ReadAllLines(Options.DnsFile).Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith('#'))
            .Select(l => l.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).Where(p => p.Length == 3).ToList();
}
