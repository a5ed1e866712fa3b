// Stand-in for the SendGrid v3 service: the endpoints the library in src/PeltaZa.Common.SendGrid calls.
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using static SendGridApi.StandIn;

namespace SendGridApi;

public static class Routes
{
    private static readonly string[] MailRoles = { "to", "cc", "bcc" };
    private static readonly HttpClient EventClient = new() { Timeout = TimeSpan.FromSeconds(5) };

    private static Account Me(HttpContext context) => (Account)context.Items["account"];

    private static async Task<JsonNode> Body(HttpContext context)
    {
        try { return await JsonNode.ParseAsync(context.Request.Body); }
        catch (JsonException) { return null; }
    }

    private static int Query(HttpContext context, string name) => int.TryParse(context.Request.Query[name], out var value) ? value : 0;

    private static IEnumerable<T> Page<T>(IEnumerable<T> items, HttpContext context)
    {
        var limit = Query(context, "limit");
        return items.Skip(Query(context, "offset")).Take(limit > 0 ? limit : int.MaxValue);
    }

    private static JsonArray Array(IEnumerable<JsonNode> nodes) => new(nodes.ToArray());

    private static JsonArray Strings(IEnumerable<string> values) => Array(values.Select(v => (JsonNode)v));

    public static void Map(RouteGroupBuilder api, State state)
    {
        MapApiKeys(api, state);
        MapSubUsers(api, state);
        MapBrands(api, state, "whitelabel/domains", false);
        MapBrands(api, state, "whitelabel/links", true);
        MapWebHooks(api, state);
        MapMail(api, state);
    }

    private static void MapApiKeys(RouteGroupBuilder api, State state)
    {
        JsonObject ToJson(ApiKey key) => new() { ["api_key_id"] = key.Id, ["name"] = key.Name, ["scopes"] = Strings(key.Scopes) };
        ApiKey Find(HttpContext context, string id) => state.Keys.FirstOrDefault(k => k.Id == id && k.Owner == Me(context));

        api.MapPost("api_keys", async (HttpContext context) =>
        {
            var body = await Body(context);
            var name = (string)body?["name"];
            if (string.IsNullOrEmpty(name)) return Error(400, "missing required argument", "name");
            var id = NewId();
            // When the body has no scopes, this stub grants only mail.send, whereas the real
            // service gives a key created without scopes full access.
            var key = new ApiKey(id, "SG." + id + "." + NewId() + NewId(), Me(context))
            {
                Name = name,
                Scopes = body["scopes"]?.AsArray().Select(s => (string)s).ToList() ?? new List<string> { "mail.send" }
            };
            state.Keys.Add(key);
            var json = ToJson(key);
            json["api_key"] = key.Secret;
            return Json(json, 201);
        });
        api.MapGet("api_keys", (HttpContext context) =>
            Json(new JsonObject { ["result"] = Array(Page(state.Keys.Where(k => k.Owner == Me(context)), context).Select(k => (JsonNode)new JsonObject { ["api_key_id"] = k.Id, ["name"] = k.Name })) }));
        api.MapGet("api_keys/{id}", (HttpContext context, string id) =>
            Find(context, id) is { } key ? Json(new JsonObject { ["result"] = new JsonArray(ToJson(key)) }) : Error(404, "unable to find API Key"));
        api.MapPatch("api_keys/{id}", async (HttpContext context, string id) =>
        {
            var key = Find(context, id);
            if (key == null) return Error(404, "unable to find API Key");
            var name = (string)(await Body(context))?["name"];
            if (string.IsNullOrEmpty(name)) return Error(400, "missing required argument", "name");
            key.Name = name;
            return Json(new JsonObject { ["api_key_id"] = key.Id, ["name"] = key.Name });
        });
        api.MapDelete("api_keys/{id}", (HttpContext context, string id) =>
            state.Keys.Remove(Find(context, id)) ? Results.NoContent() : Error(404, "unable to find API Key"));
    }

    private static void MapSubUsers(RouteGroupBuilder api, State state)
    {
        IResult Unknown(string name) => Error(404, "subuser " + name + " does not exist", "username");

        api.MapPost("subusers", async (HttpContext context) =>
        {
            var body = await Body(context);
            foreach (var field in new[] { "username", "email", "password" })
                if (string.IsNullOrEmpty((string)body?[field])) return Error(400, field + " is required", field);
            var name = (string)body["username"];
            if (name == state.Parent.Name || state.SubUsers.ContainsKey(name)) return Error(400, "username exists", "username");
            var account = new Account
            {
                Id = state.NextId(), Name = name, Email = (string)body["email"],
                Ips = body["ips"]?.AsArray().Select(s => (string)s).ToList() ?? new List<string>()
            };
            state.SubUsers.Add(name, account);
            return Json(new JsonObject
            {
                ["username"] = name, ["email"] = account.Email, ["user_id"] = account.Id,
                ["credit_allocation"] = new JsonObject { ["type"] = "unlimited" }, ["signup_session_token"] = "", ["authorization_token"] = ""
            });
        });
        api.MapGet("subusers", (HttpContext context) =>
        {
            var name = context.Request.Query["username"].ToString();
            var found = state.SubUsers.Values.Where(s => s.Name.Contains(name, StringComparison.OrdinalIgnoreCase));
            return Json(Array(Page(found, context).Select(s => (JsonNode)new JsonObject
                { ["id"] = s.Id, ["username"] = s.Name, ["email"] = s.Email, ["disabled"] = s.Disabled })));
        });
        api.MapPatch("subusers/{name}", async (HttpContext context, string name) =>
        {
            if (!state.SubUsers.TryGetValue(name, out var account)) return Unknown(name);
            if ((await Body(context))?["disabled"] is not JsonValue disabled) return Error(400, "disabled is required", "disabled");
            account.Disabled = (bool)disabled;
            return Results.NoContent();
        });
        api.MapDelete("subusers/{name}", (string name) =>
        {
            if (!state.SubUsers.Remove(name, out var account)) return Unknown(name);
            state.Keys.RemoveAll(k => k.Owner == account);
            state.Brands.RemoveAll(b => b.Owner == account);
            state.Brands.ForEach(b => b.SubUsers.Remove(account));
            return Results.NoContent();
        });
        api.MapPut("subusers/{name}/ips", async (HttpContext context, string name) =>
        {
            if (!state.SubUsers.TryGetValue(name, out var account)) return Unknown(name);
            if (await Body(context) is not JsonArray ips) return Error(400, "a list of IPs is required");
            account.Ips = ips.Select(ip => (string)ip).ToList();
            return Json(new JsonObject { ["ips"] = Strings(account.Ips) });
        });
    }

    private static void MapBrands(RouteGroupBuilder api, State state, string path, bool isLink)
    {
        var noun = isLink ? "link" : "domain";
        Brand Find(HttpContext context, int id) => state.Brands.FirstOrDefault(b => b.Id == id && b.IsLink == isLink && b.Owner == Me(context));
        IResult Unknown() => Error(404, noun + " not found");

        api.MapPost(path, async (HttpContext context) =>
        {
            var body = await Body(context);
            var domain = (string)body?["domain"];
            if (string.IsNullOrEmpty(domain)) return Error(400, "domain is required", "domain");
            var account = Me(context);
            var brand = new Brand
            {
                Id = state.NextId(), IsLink = isLink, Owner = account, Domain = domain, UserName = (string)body["username"] ?? account.Name,
                Ips = body["ips"]?.AsArray().Select(s => (string)s).ToList() ?? new List<string>(),
                IsCustomSpf = (bool?)body["custom_spf"] ?? false, IsAutomaticSecurity = (bool?)body["automatic_security"] ?? false
            };
            brand.SubDomain = (string)body["subdomain"] ?? (isLink ? "url" : "em") + brand.Id;
            AddRecords(brand);
            state.Brands.Add(brand);
            SetDefault(state, brand, (bool?)body["default"] ?? false);
            return Json(ToJson(brand), 201);
        });
        api.MapGet(path, (HttpContext context) =>
        {
            var query = context.Request.Query;
            var found = state.Brands.Where(b => b.IsLink == isLink && b.Owner == Me(context)
                && (query["domain"].ToString() is var d && (d == "" || d == b.Domain))
                && (query["username"].ToString() is var u && (u == "" || u == b.UserName || b.SubUsers.Any(s => s.Name == u)))
                && !(query["exclude_subusers"] == "true" && b.SubUsers.Count > 0));
            return Json(Array(Page(found, context).Select(b => (JsonNode)ToJson(b))));
        });
        api.MapGet(path + "/{id:int}", (HttpContext context, int id) => Find(context, id) is { } brand ? Json(ToJson(brand)) : Unknown());
        api.MapPatch(path + "/{id:int}", async (HttpContext context, int id) =>
        {
            var brand = Find(context, id);
            if (brand == null) return Unknown();
            var body = await Body(context);
            if (!isLink && body?["custom_spf"] is JsonValue customSpf) brand.IsCustomSpf = (bool)customSpf;
            if (body?["default"] is JsonValue isDefault) SetDefault(state, brand, (bool)isDefault);
            return Json(ToJson(brand));
        });
        api.MapDelete(path + "/{id:int}", (HttpContext context, int id) => state.Brands.Remove(Find(context, id)) ? Results.NoContent() : Unknown());
        api.MapPost(path + "/{id:int}/validate", (HttpContext context, int id) =>
        {
            var brand = Find(context, id);
            if (brand == null) return Unknown();
            // The stub checks each record against its own published list, matching host and data
            // without regard to case, trailing dots or record type. The real service looks the
            // records up in DNS.
            var published = state.PublishedDns();
            var results = new JsonObject();
            foreach (var (key, node) in brand.Dns)
            {
                var (type, host, data) = ((string)node["type"], (string)node["host"], (string)node["data"]);
                var valid = published.Any(p => string.Equals(p[0].TrimEnd('.'), host, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(p[2].TrimEnd('.'), data, StringComparison.OrdinalIgnoreCase));
                node["valid"] = valid;
                results[key] = new JsonObject
                {
                    ["valid"] = valid,
                    ["reason"] = valid ? null : $"Expected {type.ToUpperInvariant()} record for \"{host}\" to contain \"{data}\"."
                };
            }
            brand.IsValid = results.All(r => (bool)r.Value["valid"]);
            return Json(new JsonObject { ["id"] = brand.Id, ["valid"] = brand.IsValid, ["validation_results"] = results });
        });
        api.MapPost(path + "/{id:int}/subuser", async (HttpContext context, int id) =>
        {
            var brand = Find(context, id);
            if (brand == null) return Unknown();
            var name = (string)(await Body(context))?["username"];
            if (name == null || !state.SubUsers.TryGetValue(name, out var account)) return Error(404, "subuser " + name + " does not exist", "username");
            if (!brand.SubUsers.Contains(account)) brand.SubUsers.Add(account);
            return Json(ToJson(brand), isLink ? 200 : 201);
        });
        api.MapDelete(path + "/{id:int}/subuser", async (HttpContext context, int id) =>
        {
            var brand = Find(context, id);
            if (brand == null) return Unknown();
            var name = (string)(await Body(context))?["username"];
            return brand.SubUsers.RemoveAll(s => s.Name == name) > 0 ? Results.NoContent() : Error(404, "subuser " + name + " is not associated", "username");
        });
        if (isLink) return;
        api.MapPost("whitelabel/dns/email", async (HttpContext context) =>
        {
            var body = await Body(context);
            var email = (string)body?["email"];
            var records = state.Brands.Where(b => b.Owner == Me(context)
                && ((b.IsLink && b.Id == ((int?)body?["link_id"] ?? 0)) || (!b.IsLink && b.Id == ((int?)body?["domain_id"] ?? 0))))
                .SelectMany(b => b.Dns.Select(r => $"{r.Value["type"]} {r.Value["host"]} {r.Value["data"]}")).ToList();
            if (string.IsNullOrEmpty(email) || !email.Contains('@')) return Error(400, "a valid email is required", "email");
            if (records.Count == 0) return Error(400, "domain or link not found", "domain_id");
            state.WriteMail(new JsonObject
            {
                ["from"] = new JsonObject { ["email"] = "dns@sendgrid.net" },
                ["personalizations"] = new JsonArray(new JsonObject { ["to"] = new JsonArray(new JsonObject { ["email"] = email }) }),
                ["subject"] = "DNS records to publish",
                ["content"] = new JsonArray(new JsonObject { ["type"] = "text/plain", ["value"] = string.Join("\n", records) + "\n" + (string)body["message"] })
            });
            return Results.NoContent();
        });
    }

    private static void SetDefault(State state, Brand brand, bool isDefault)
    {
        if (isDefault)
            foreach (var other in state.Brands.Where(b => b.IsLink == brand.IsLink && b.Owner == brand.Owner))
                other.IsDefault = false;
        brand.IsDefault = isDefault;
    }

    private static void AddRecords(Brand brand)
    {
        void Add(string key, string type, string host, string data) =>
            brand.Dns[key] = new JsonObject { ["valid"] = false, ["type"] = type, ["host"] = host, ["data"] = data };
        var host = brand.SubDomain + "." + brand.Domain;
        var target = $"u{brand.Owner.Id}.wl{brand.Id}.sendgrid.net";
        if (brand.IsLink)
        {
            Add("domain_cname", "cname", host, "sendgrid.net");
            Add("owner_cname", "cname", brand.Owner.Id + "." + brand.Domain, "sendgrid.net");
        }
        else if (brand.IsAutomaticSecurity)
        {
            Add("mail_cname", "cname", host, target);
            Add("dkim1", "cname", "s1._domainkey." + brand.Domain, "s1.domainkey." + target);
            Add("dkim2", "cname", "s2._domainkey." + brand.Domain, "s2.domainkey." + target);
        }
        else
        {
            Add("mail_server", "mx", host, "mx.sendgrid.net");
            Add("subdomain_spf", "txt", host, "v=spf1 include:sendgrid.net ~all");
            Add("domain_spf", "txt", brand.Domain, "v=spf1 include:" + host + " -all");
            // Here the p= value is a random GUID in base64 rather than a public key, unlike the
            // DKIM record the real service issues, which carries an RSA public key.
            Add("dkim", "txt", "m1._domainkey." + brand.Domain, "k=rsa; t=s; p=" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()));
        }
    }

    private static JsonObject ToJson(Brand brand)
    {
        var json = new JsonObject
        {
            ["id"] = brand.Id, ["user_id"] = brand.Owner.Id, ["domain"] = brand.Domain, ["subdomain"] = brand.SubDomain,
            ["username"] = brand.UserName, ["default"] = brand.IsDefault, ["valid"] = brand.IsValid, ["legacy"] = false,
            ["dns"] = brand.Dns.DeepClone(),
            ["subusers"] = Array(brand.SubUsers.Select(s => (JsonNode)new JsonObject { ["user_id"] = s.Id, ["username"] = s.Name }))
        };
        if (!brand.IsLink)
        {
            json["ips"] = Strings(brand.Ips);
            json["custom_spf"] = brand.IsCustomSpf;
            json["automatic_security"] = brand.IsAutomaticSecurity;
        }
        return json;
    }

    private static void MapWebHooks(RouteGroupBuilder api, State state)
    {
        JsonObject Settings(Account account) =>
            new(account.EventSettings.Where(s => s.Value != null).Select(s => KeyValuePair.Create(s.Key, s.Value.DeepClone())));

        api.MapGet("user/webhooks/event/settings", (HttpContext context) => Json(Settings(Me(context))));
        api.MapPatch("user/webhooks/event/settings", async (HttpContext context) =>
        {
            var account = Me(context);
            if (await Body(context) is not JsonObject body) return Error(400, "a settings object is required");
            foreach (var (name, value) in body)
            {
                if (name == "oauth_client_secret") account.OAuthClientSecret = (string)value;
                else if (account.EventSettings.ContainsKey(name)) account.EventSettings[name] = value?.DeepClone();
            }
            return Json(Settings(account));
        });
        api.MapPost("user/webhooks/event/test", async (HttpContext context) =>
        {
            var url = (string)(await Body(context))?["url"];
            if (string.IsNullOrEmpty(url)) return Error(400, "url is required", "url");
            var sample = new JsonArray(new JsonObject
            {
                ["email"] = "example@test.com", ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), ["smtp-id"] = "<" + NewId() + "@sendgrid.net>",
                ["event"] = "processed", ["category"] = "test", ["sg_event_id"] = NewId(), ["sg_message_id"] = NewId()
            });
            try
            {
                using var response = await EventClient.PostAsync(url, new StringContent(sample.ToJsonString(), Encoding.UTF8, "application/json"));
                return response.IsSuccessStatusCode ? Results.NoContent() : Error(400, $"{url} answered {(int)response.StatusCode}", "url");
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException or InvalidOperationException or UriFormatException)
            {
                return Error(400, url + " does not answer", "url");
            }
        });
        api.MapGet("user/webhooks/parse/settings", () => Json(state.ParseSettings));
        api.MapGet("user/webhooks/parse/stats", () =>
        {
            var hosts = state.ParseSettings.Select(s => ((string)s["hostname"]).ToLowerInvariant()).ToHashSet();
            // These stats count outbox files whose recipients fall under a parse hostname, grouped
            // by the file's UTC write date. The real service counts the inbound messages it
            // received through Parse.
            var days = new DirectoryInfo(state.Options.Outbox).GetFiles("*.json")
                .Where(file => Recipients(JsonNode.Parse(File.ReadAllText(file.FullName))).Any(r => hosts.Contains(r[(r.IndexOf('@') + 1)..].ToLowerInvariant())))
                .GroupBy(file => file.LastWriteTimeUtc.ToString("yyyy-MM-dd")).OrderBy(day => day.Key);
            return Json(Array(days.Select(day => (JsonNode)new JsonObject
                { ["date"] = day.Key, ["stats"] = new JsonArray(new JsonObject { ["received"] = day.Count() }) })));
        });
    }

    private static IEnumerable<string> Recipients(JsonNode message) =>
        (message?["personalizations"] as JsonArray ?? new JsonArray()).SelectMany(p => MailRoles.SelectMany(role =>
            (p?[role] as JsonArray ?? new JsonArray()).Select(a => (string)a?["email"] ?? "")));

    private static void MapMail(RouteGroupBuilder api, State state)
    {
        api.MapPost("mail/send", async (HttpContext context) =>
        {
            var message = await Body(context);
            var errors = new List<(string Field, string Message)>();
            void Check(bool ok, string field, string text) { if (!ok) errors.Add((field, text)); }
            bool IsAddress(JsonNode address) => ((string)address?["email"])?.Contains('@') == true;

            Check(IsAddress(message?["from"]), "from.email", "The from address does not contain a valid address.");
            Check(message?["reply_to"] == null || IsAddress(message["reply_to"]), "reply_to.email", "The reply_to address does not contain a valid address.");
            var personalizations = message?["personalizations"] as JsonArray;
            Check(personalizations?.Count > 0, "personalizations", "The personalizations field is required and must have at least one personalization.");
            var topSubject = !string.IsNullOrEmpty((string)message?["subject"]);
            for (var i = 0; i < (personalizations?.Count ?? 0); i++)
            {
                var personalization = personalizations[i];
                Check((personalization?["to"] as JsonArray)?.Count > 0, $"personalizations.{i}.to",
                    "The to array is required for all personalization objects, and must have at least one email object with a valid email address.");
                foreach (var role in MailRoles)
                    foreach (var address in personalization?[role] as JsonArray ?? new JsonArray())
                        Check(IsAddress(address), $"personalizations.{i}.{role}", "Does not contain a valid address.");
                Check(topSubject || !string.IsNullOrEmpty((string)personalization?["subject"]), "subject",
                    "The subject is required. You can get around this requirement if you use a template with a subject defined or if every personalization has a subject defined.");
            }
            var contents = message?["content"] as JsonArray ?? new JsonArray();
            var attachments = message?["attachments"] as JsonArray ?? new JsonArray();
            // This stub ignores template_id, so it refuses a message that relies on a template for
            // its content; the real service accepts such a message.
            Check(contents.Count > 0 || attachments.Count > 0, "content", "Unless a valid template_id is provided, the content parameter is required.");
            for (var i = 0; i < contents.Count; i++)
                Check(!string.IsNullOrEmpty((string)contents[i]?["value"]), $"content.{i}.value", "The content value must be a string at least one character in length.");
            for (var i = 0; i < attachments.Count; i++)
            {
                var content = (string)attachments[i]?["content"] ?? "";
                Check(!string.IsNullOrEmpty((string)attachments[i]?["filename"]), $"attachments.{i}.filename", "The attachment filename is required.");
                Check(content != "" && Convert.TryFromBase64String(content, new byte[content.Length], out _), $"attachments.{i}.content",
                    "The attachment content must be base64 encoded.");
            }
            if (errors.Count > 0)
                return Json(new JsonObject { ["errors"] = Array(errors.Select(e => (JsonNode)new JsonObject { ["field"] = e.Field, ["message"] = e.Message })) }, 400);

            // The stub passes the message to its own WriteMail and uses the result as the message
            // id, whereas the real service delivers the message to its recipients.
            context.Response.Headers["X-Message-Id"] = state.WriteMail(message);
            return Results.StatusCode(202);
        });
    }
}
