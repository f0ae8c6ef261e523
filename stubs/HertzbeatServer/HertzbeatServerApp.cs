// Stand-in for the Hertzbeat monitoring server: its routes, in memory, answering in the server's
// {code, msg, data} envelope; every route but the form login needs a bearer token it issued.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using YamlDotNet.Core;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace HertzbeatServer;

public static class HertzbeatServerApp
{
    private record Envelope(int Code, string? Msg, object? Data);

    private static readonly IDeserializer Yaml = new DeserializerBuilder()
        .WithNamingConvention(CamelCaseNamingConvention.Instance).IgnoreUnmatchedProperties().Build();

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        }).Build();
        var account = app.Configuration.GetSection("Account");
        var tokens = new HashSet<string>();
        var refreshTokens = new HashSet<string>();
        // Every table lives in these in-memory collections and is lost when the process stops,
        // while the real HertzBeat server keeps its data in a database.
        var tables = new Dictionary<string, SortedDictionary<long, JsonObject>>();
        var monitorDetails = new Dictionary<long, JsonObject>();
        var alertMonitors = new Dictionary<long, JsonArray>();
        var appDefines = new Dictionary<string, string>();
        // One semaphore guards all state, so this stub handles requests one at a time, while the
        // real server serves them concurrently.
        var gate = new SemaphoreSlim(1);
        long lastId = 0;

        SortedDictionary<long, JsonObject> Table(string name) =>
            tables.TryGetValue(name, out var table) ? table : tables[name] = new();

        IResult Create(string table, JsonObject row)
        {
            row["id"] = ++lastId;
            Table(table)[lastId] = row;
            return Ok();
        }

        IResult Replace(string table, JsonObject row)
        {
            var id = (long?)row["id"] ?? 0;
            if (!Table(table).ContainsKey(id))
            {
                return Unknown(table, id);
            }
            Table(table)[id] = row;
            return Ok();
        }

        IResult Get(string table, long id) => Table(table).TryGetValue(id, out var row) ? Ok(row) : Unknown(table, id);

        IResult Delete(string table, long id) => Table(table).Remove(id) ? Ok() : Unknown(table, id);

        IResult DeleteIds(string table, string ids)
        {
            var list = ids.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToList();
            var unknown = list.FirstOrDefault(id => !Table(table).ContainsKey(id));
            if (list.Count == 0 || unknown != 0)
            {
                return Unknown(table, unknown);
            }
            list.ForEach(id => Table(table).Remove(id));
            return Ok();
        }

        object IssueTokens()
        {
            // Tokens are random hex strings that stay valid as long as the process runs, unlike
            // the real server's JWTs, which expire.
            var token = Guid.NewGuid().ToString("N");
            var refreshToken = Guid.NewGuid().ToString("N");
            tokens.Add(token);
            refreshTokens.Add(refreshToken);
            return new { token, refreshToken, role = account["Role"] };
        }

        IResult SaveMonitor(JsonObject body, bool create)
        {
            var monitor = body["monitor"]!.AsObject();
            var monitors = Table("monitors");
            var id = create ? ++lastId : (long?)monitor["id"] ?? 0;
            if (!create && !monitors.ContainsKey(id))
            {
                return Unknown("monitors", id);
            }
            if (monitors.Values.Any(m => (string?)m["name"] == (string?)monitor["name"] && (long)m["id"]! != id))
            {
                return Fail($"A monitor named {monitor["name"]} already exists");
            }
            monitor["id"] = id;
            foreach (var param in body["params"]?.AsArray() ?? new JsonArray())
            {
                param!["id"] = ++lastId;
                param["monitorId"] = id;
                param["paramValue"] ??= param["value"]?.DeepClone();
            }
            monitors[id] = monitor;
            monitorDetails[id] = body;
            return Ok();
        }

        IResult DefineApp(JsonObject body, bool create)
        {
            var yml = (string?)body["define"] ?? string.Empty;
            string? name;
            try
            {
                name = Yaml.Deserialize<AppDefine?>(yml)?.App;
            }
            catch (YamlException e)
            {
                return Fail(e.Message);
            }
            if (string.IsNullOrEmpty(name))
            {
                return Fail("The define has no app");
            }
            if (create == appDefines.ContainsKey(name))
            {
                return Fail(create ? $"The app {name} is already defined" : $"The app {name} is not defined");
            }
            appDefines[name] = yml;
            return Ok();
        }

        List<AppMetric> Metrics(string? name) =>
            name != null && appDefines.TryGetValue(name, out var yml) ? Yaml.Deserialize<AppDefine>(yml).Metrics : new();

        app.Use(async (context, next) =>
        {
            await gate.WaitAsync();
            try
            {
                var header = context.Request.Headers.Authorization.ToString();
                if (context.Request.Path != "/api/account/auth/form"
                    && !(header.StartsWith("Bearer ") && tokens.Contains(header["Bearer ".Length..])))
                {
                    await Result(401, "Unauthorized: sign in first", null, StatusCodes.Status401Unauthorized)
                        .ExecuteAsync(context);
                    return;
                }
                await next();
            }
            finally
            {
                gate.Release();
            }
        });

        app.MapPost("/api/account/auth/form", (JsonObject body) =>
            (string?)body["identifier"] == account["Identifier"] && (string?)body["credential"] == account["Credential"]
                ? Ok(IssueTokens())
                : Fail("Incorrect account or password"));
        app.MapPost("/api/account/auth/refresh", (JsonObject body) =>
            refreshTokens.Remove((string?)body["token"] ?? string.Empty) ? Ok(IssueTokens()) : Fail("Unknown refresh token"));

        app.MapGet("/api/monitors", (HttpRequest request) => Ok(Page(Table("monitors").Values.Where(m =>
            Has(m, "name", request.Query["name"]) && Has(m, "host", request.Query["host"])
            && (Has(m, "name", request.Query["search"]) || Has(m, "host", request.Query["search"]))), request)));
        app.MapGet("/api/monitor/{id}", (long id) => Table("monitors").TryGetValue(id, out var monitor)
            ? Ok(new
            {
                monitor,
                @params = monitorDetails[id]["params"],
                tags = monitor["tags"],
                metrics = Metrics((string?)monitor["app"]).Select(m => m.Name),
                collector = monitorDetails[id]["collector"],
                detected = monitorDetails[id]["detected"]
            })
            : Unknown("monitors", id));
        app.MapPost("/api/monitor", (JsonObject body) => SaveMonitor(body, true));
        app.MapPut("/api/monitor", (JsonObject body) => SaveMonitor(body, false));
        app.MapDelete("/api/monitor/{id}", (long id) => monitorDetails.Remove(id) ? Delete("monitors", id) : Unknown("monitors", id));

        app.MapGet("/api/alert/defines", (HttpRequest request) =>
        {
            var sort = request.Query["sort"].ToString() is { Length: > 0 } s ? s : "id";
            var rows = Table("alertDefines").Values.OrderBy(row => Key(row[sort]));
            return Ok(Page(request.Query["order"] == "desc" ? rows.Reverse() : rows, request));
        });
        app.MapGet("/api/alert/define/{id}", (long id) => Get("alertDefines", id));
        app.MapPost("/api/alert/define", (JsonObject body) => Create("alertDefines", body));
        app.MapPut("/api/alert/define", (JsonObject body) => Replace("alertDefines", body));
        app.MapDelete("/api/alert/defines", (string ids) => DeleteIds("alertDefines", ids));
        app.MapPost("/api/alert/define/{id}/monitors", (long id, JsonArray body) =>
        {
            if (!Table("alertDefines").ContainsKey(id))
            {
                return Unknown("alertDefines", id);
            }
            alertMonitors[id] = body;
            return Ok();
        });

        app.MapPost("/api/tag", (JsonArray body) =>
        {
            foreach (var tag in body)
            {
                Create("tags", tag!.AsObject());
            }
            return Ok();
        });
        app.MapPut("/api/tag", (JsonObject body) => Replace("tags", body));
        app.MapGet("/api/tag", (HttpRequest request) => Ok(Page(Table("tags").Values.Where(tag =>
            Has(tag, request.Query["type"] == "2" ? "tagValue" : "name", request.Query["search"])), request)));
        app.MapDelete("/api/tag", (string ids) => DeleteIds("tags", ids));

        foreach (var (table, singular) in new[] { ("receivers", "receiver"), ("rules", "rule"), ("templates", "template") })
        {
            app.MapGet($"/api/notice/{table}", () => Ok(Table(table).Values));
            app.MapPost($"/api/notice/{singular}", (JsonObject body) => Create(table, body));
            app.MapPut($"/api/notice/{singular}", (JsonObject body) => Replace(table, body));
            app.MapDelete($"/api/notice/{singular}/{{id}}", (long id) => Delete(table, id));
        }

        app.MapPost("/api/apps/define/yml", (JsonObject body) => DefineApp(body, true));
        app.MapPut("/api/apps/define/yml", (JsonObject body) => DefineApp(body, false));
        app.MapGet("/api/apps/{name}/define/yml", (string name) =>
            appDefines.TryGetValue(name, out var yml) ? Ok(yml) : Unknown("apps", name));
        app.MapDelete("/api/apps/{name}/define/yml", (string name) =>
            appDefines.Remove(name) ? Ok() : Unknown("apps", name));
        app.MapGet("/api/apps/hierarchy", (string? lang) => Ok(appDefines.Values
            .Select(yml => Yaml.Deserialize<AppDefine>(yml))
            .Select(define => new
            {
                category = define.Category,
                value = define.App,
                label = define.Name?.GetValueOrDefault(lang ?? "zh-CN"),
                children = define.Metrics.Select(metric => new
                {
                    value = metric.Name,
                    label = metric.Name,
                    children = metric.Fields.Select(field => new
                    {
                        value = field.Field,
                        label = field.Field,
                        type = field.Type,
                        unit = field.Unit,
                        isLeaf = true
                    })
                })
            })));

        return app;
    }

    private static IResult Result(int code, string? msg, object? data, int status = StatusCodes.Status200OK) =>
        Results.Json(new Envelope(code, msg, data), statusCode: status);

    private static IResult Ok(object? data = null) => Result(0, null, data);

    private static IResult Fail(string msg) => Result(1, msg, null);

    private static IResult Unknown(string table, object id) => Fail($"No {table} with id {id}");

    private static bool Has(JsonObject row, string key, string? search) =>
        string.IsNullOrEmpty(search) || ((string?)row[key])?.Contains(search, StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>
    /// A value to sort by: numbers as numbers, anything else as its text.
    /// </summary>
    private static IComparable Key(JsonNode? node) =>
        node?.GetValueKind() == JsonValueKind.Number
            ? double.Parse(node.ToString(), CultureInfo.InvariantCulture)
            : node?.ToString() ?? string.Empty;

    /// <summary>
    /// One page of the rows, pageIndex counted from 0, in the server's page shape.
    /// </summary>
    private static object Page(IEnumerable<JsonObject> rows, HttpRequest request)
    {
        var all = rows.ToList();
        var index = int.TryParse(request.Query["pageIndex"], out var i) ? i : 0;
        var size = int.TryParse(request.Query["pageSize"], out var s) && s > 0 ? s : 8;
        var content = all.Skip(index * size).Take(size).ToList();
        var pages = (all.Count + size - 1) / size;
        return new
        {
            content,
            number = index,
            size,
            numberOfElements = content.Count,
            totalElements = all.Count,
            totalPages = pages,
            first = index == 0,
            last = index >= pages - 1,
            empty = content.Count == 0
        };
    }

    private class AppDefine
    {
        public string? App { get; set; }
        public string? Category { get; set; }
        public Dictionary<string, string>? Name { get; set; }
        public List<AppMetric> Metrics { get; set; } = new();
    }

    private class AppMetric
    {
        public string? Name { get; set; }
        public List<AppField> Fields { get; set; } = new();
    }

    private class AppField
    {
        public string? Field { get; set; }
        public int Type { get; set; }
        public string? Unit { get; set; }
    }
}
