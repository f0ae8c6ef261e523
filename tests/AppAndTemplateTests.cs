/*
 * Exercises app definitions and monitor templates, both of which the server keeps as YAML. The
 * first test sends raw YAML and reads it back word for word, through the app hierarchy and through
 * a monitor built on it, then deletes it. The second builds a template from DTOs and checks both
 * what comes back and the stored YAML. Raw YAML calls report failure through IsSuccessed, while
 * the template service throws AbpException.
 */
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;
using Jalrinix.HertzbeatSdk.Hertzbeat;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors.Yml;
using Volo.Abp;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

[Collection(HertzbeatCollection.Name)]
public class AppAndTemplateTests(HertzbeatFixture fixture)
{
    /// <summary>
    /// The closing quotes' indentation is stripped from each line, which leaves the fields entries
    /// six spaces in. The blank last line makes the string end in a newline, so appended text
    /// continues the list and the exact text can be compared.
    /// </summary>
    private const string PingYml = """
        app: j8-ping
        category: custom
        name:
          zh-CN: 连通性
          en-US: Ping
        metrics:
          - name: summary
            fields:
              - field: responseTime
                type: 0
                unit: ms

        """;

    [Fact]
    public async Task App_definitions_are_defined_got_updated_listed_and_deleted()
    {
        var apps = fixture.Get<IAppManagementAppService>();
        Assert.True((await apps.DefineYmlAsync(new DefineYmlInput { Define = PingYml })).IsSuccessed);
        // A second define of the same app is refused, and its message names the app.
        var again = await apps.DefineYmlAsync(new DefineYmlInput { Define = PingYml });
        Assert.False(again.IsSuccessed);
        Assert.Contains("j8-ping", again.Msg);
        Assert.Equal(PingYml, (await apps.GetDefineYmlAsync(new GetDefineYmlInput { Name = "j8-ping" })).Data);

        // Adds a second field under summary; the appended text starts with six spaces, like
        // responseTime, so it joins the same fields list.
        var updated = PingYml + "      - field: loss\n        type: 0\n        unit: '%'\n";
        Assert.True((await apps.UpdateYmlAsync(new DefineYmlInput { Define = updated })).IsSuccessed);
        var ping = (await apps.HierarchyAsync()).Data!.Single(a => a.Value == "j8-ping");
        // The label is expected to be the zh-CN name, not the en-US one.
        Assert.Equal(("custom", "连通性"), (ping.Category, ping.Label));
        var metric = Assert.Single(ping.Children);
        Assert.Equal("summary", metric.Value);
        Assert.Equal(["responseTime/ms", "loss/%"], metric.Children.Select(f => $"{f.Value}/{f.Unit}"));
        // Fields are the bottom level of the app, metric and field tree.
        Assert.True(metric.Children.All(f => f.IsLeaf));

        var monitors = fixture.Get<IMonitorsAppService>();
        var monitorId = await monitors.CreateAndGetIdAsync(new CreateMonitorInputDto { Monitor = new CreateMonitorDto { App = "j8-ping", Name = "j8-monitor" } });
        // A monitor created on the app reports the app's metric names.
        Assert.Equal(["summary"], (await monitors.GetAsync(monitorId.ToString())).Data!.Metrics!);

        Assert.True((await apps.DeleteAsync("j8-ping")).IsSuccessed);
        Assert.False((await apps.GetDefineYmlAsync(new GetDefineYmlInput { Name = "j8-ping" })).IsSuccessed);
        Assert.DoesNotContain((await apps.HierarchyAsync()).Data!, a => a.Value == "j8-ping");
    }

    [Fact]
    public async Task Monitor_templates_go_to_the_server_as_yaml_and_come_back()
    {
        var templates = fixture.Get<IMonitorTemplateAppService>();
        // Headers mixes a named ContentType property with an indexer for any other header name.
        var metric = new MetricDto
        {
            Name = "summary",
            Http = new HttpProtocolDto { Headers = new HttpProtocolHeadersDto { ContentType = "application/json", ["Accept"] = "*/*" } },
            Fields = [new MetricFieldDto { Field = "responseTime", Unit = "ms" }, new MetricFieldDto { Field = "status", Type = 1, Label = true }]
        };
        var template = new MonitorTemplateDto
        {
            App = "api-check",
            Name = new NameDesc { CN = "接口检查", US = "API check", TW = "接口檢查" },
            Params = HttpProtocolDefaultParams.Get(),
            Metrics = [metric]
        };

        var created = await templates.CreateAsync(template);
        Assert.Equal(("接口检查", "API check", "接口檢查"), (created.Name.CN, created.Name.US, created.Name.TW));
        // Parameters are compared through a projection of field, English name, type, required flag
        // and option count.
        Assert.Equal(template.Params.Select(p => (p.Field, p.Name.US, p.Type, p.Required, p.Options.Count)),
            created.Params.Select(p => (p.Field, p.Name.US, p.Type, p.Required, p.Options.Count)));
        var headers = Assert.Single(created.Metrics!).Http!.Headers;
        Assert.Equal(("application/json", "*/*"), (headers.ContentType, headers["Accept"]));
        Assert.Equal(["responseTime", "status"], created.Metrics![0].Fields.Select(f => f.Field));
        // The metric set no success codes, yet one entry is expected back.
        Assert.Equal(["^_^successCode^_^"], created.Metrics![0].Http!.SuccessCodes);
        // The stored YAML uses a hyphenated key for the content type header and a zh-CN key for
        // the Chinese name.
        var yml = (await fixture.Get<IAppManagementAppService>().GetDefineYmlAsync(new GetDefineYmlInput { Name = "api-check" })).Data!;
        Assert.Contains("content-type: application/json", yml);
        Assert.Contains("zh-CN: 接口检查", yml);

        // metric is the same object held in template.Metrics, so this added field goes out with
        // the next UpdateAsync and the count becomes three.
        metric.Fields.Add(new MetricFieldDto { Field = "size", Unit = "kb" });
        Assert.Equal(3, (await templates.UpdateAsync(template)).Metrics![0].Fields.Count);
        var listed = (await fixture.Get<IAppManagementAppService>().HierarchyAsync()).Data!.Single(a => a.Value == "api-check");
        Assert.Equal(["responseTime", "status", "size"], listed.Children.Single().Children.Select(f => f.Value));

        // Unlike DefineYmlAsync, a second create of the same app throws, with the app name in the
        // message.
        var again = await Assert.ThrowsAsync<AbpException>(() => templates.CreateAsync(template));
        Assert.Contains("api-check", again.Message);
        await templates.DeleteAsync("api-check");
        await Assert.ThrowsAsync<AbpException>(() => templates.GetAsync("api-check"));

        // YAML with a key the template DTO lacks and only an en-US name must still read back as a
        // template.
        await fixture.Get<IAppManagementAppService>().DefineYmlAsync(new DefineYmlInput { Define = "app: j9-extra\nunknownKey: 1\nname:\n  en-US: Extra\n" });
        Assert.Equal("Extra", (await templates.GetAsync("j9-extra")).Name.US);
    }
}
