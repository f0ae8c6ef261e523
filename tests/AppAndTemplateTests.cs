using Jalrinix.HertzbeatSdk.Hertzbeat.Apps;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

[Collection(HertzbeatCollection.Name)]
public class AppAndTemplateTests(HertzbeatFixture fixture)
{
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
        var again = await apps.DefineYmlAsync(new DefineYmlInput { Define = PingYml });
        Assert.False(again.IsSuccessed);
        Assert.Contains("j8-ping", again.Msg);
        Assert.Equal(PingYml, (await apps.GetDefineYmlAsync(new GetDefineYmlInput { Name = "j8-ping" })).Data);

        var updated = PingYml + "      - field: loss\n        type: 0\n        unit: '%'\n";
        Assert.True((await apps.UpdateYmlAsync(new DefineYmlInput { Define = updated })).IsSuccessed);
        var ping = (await apps.HierarchyAsync()).Data!.Single(a => a.Value == "j8-ping");
        Assert.Equal(("custom", "连通性"), (ping.Category, ping.Label));
        var metric = Assert.Single(ping.Children);
        Assert.Equal("summary", metric.Value);
        Assert.Equal(["responseTime/ms", "loss/%"], metric.Children.Select(f => $"{f.Value}/{f.Unit}"));
        Assert.True(metric.Children.All(f => f.IsLeaf));

        var monitors = fixture.Get<IMonitorsAppService>();
        var monitorId = await monitors.CreateAndGetIdAsync(new CreateMonitorInputDto { Monitor = new CreateMonitorDto { App = "j8-ping", Name = "j8-monitor" } });
        Assert.Equal(["summary"], (await monitors.GetAsync(monitorId.ToString())).Data!.Metrics!);

        Assert.True((await apps.DeleteAsync("j8-ping")).IsSuccessed);
        Assert.False((await apps.GetDefineYmlAsync(new GetDefineYmlInput { Name = "j8-ping" })).IsSuccessed);
        Assert.DoesNotContain((await apps.HierarchyAsync()).Data!, a => a.Value == "j8-ping");
    }
}
