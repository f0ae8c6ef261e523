/*
 * Drives monitors and alert definitions through the SDK against the shared server, including the
 * helpers that create or update and then return an id. Names and hosts carry per-test prefixes
 * such as j2, i5 and bars, so searches in one test do not match monitors left by another. The
 * helper tests choose names where one contains another, which shows the lookup matches whole
 * names.
 */
using Jalrinix.HertzbeatSdk.Hertzbeat.Alerts;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

[Collection(HertzbeatCollection.Name)]
public class MonitorAndAlertTests(HertzbeatFixture fixture)
{
    /// <summary>
    /// Builds a website monitor polled every 60 seconds, with an env=prod tag and one host
    /// parameter whose value repeats the host.
    /// </summary>
    private static CreateMonitorInputDto NewMonitor(string name, string host) => new()
    {
        Monitor = new CreateMonitorDto
        {
            App = "website", Name = name, Host = host, Intervals = 60,
            Tags = [new TagDto { Name = "env", TagValue = "prod" }]
        },
        Params = [new CreateMonitorParamDto { Field = "host", Type = 1, ParamValue = host }]
    };

    [Fact]
    public async Task Monitors_are_created_listed_got_updated_and_deleted()
    {
        var monitors = fixture.Get<IMonitorsAppService>();
        var web = NewMonitor("j2-web", "web.j2.test");
        var webId = await monitors.CreateAndGetIdAsync(web);
        var dbId = await monitors.CreateAndGetIdAsync(NewMonitor("j2-db", "db.j2.test"));
        Assert.NotEqual(0L, webId);
        Assert.NotEqual(webId, dbId);

        // Search matches both j2 hosts. With one item per page there are two pages, and PageIndex
        // 1 yields Number 1 and Last true, so page indexes count from zero.
        var page = (await monitors.GetListAsync(new GetMonitorsRequestDto { Search = "j2.test", PageSize = 1, PageIndex = 1 })).Data!;
        Assert.Equal((2, 2, 1, true), (page.TotalElements, page.TotalPages, page.Number, page.Last));
        Assert.Equal(dbId, Assert.Single((await monitors.GetListAsync(new GetMonitorsRequestDto { Name = "j2-db" })).Data!.Content).Id);
        // The host filter matches part of a host, as web.j2 finds web.j2.test.
        Assert.Equal(webId, Assert.Single((await monitors.GetListAsync(new GetMonitorsRequestDto { Host = "web.j2" })).Data!.Content).Id);

        var got = (await monitors.GetAsync(webId.ToString())).Data!;
        Assert.Equal("j2-web", got.Monitor!.Name);
        var param = Assert.Single(got.Params!);
        // The parameter is expected back linked to the monitor's id; ParamValue is compared as
        // text through ToString.
        Assert.Equal(("host", webId, "web.j2.test"), (param.Field, param.MonitorId, param.ParamValue?.ToString()));
        Assert.Equal("prod", Assert.Single(got.Tags!).TagValue);

        // The object initializer runs after the constructor, so Intervals 30 overrides the 60 that
        // web.Monitor carried.
        var update = new UpdateMonitorInputDto { Monitor = new UpdateMonitorDto(webId, web.Monitor) { Intervals = 30 }, Params = web.Params };
        Assert.Equal(webId, await monitors.UpdateAndGetIdAsync(update));
        Assert.Equal(30, (await monitors.GetAsync(webId.ToString())).Data!.Monitor!.Intervals);

        // Same name as j2-db with a different host: CreateAsync returns a failed result with a
        // message rather than throwing.
        var taken = await monitors.CreateAsync(NewMonitor("j2-db", "other.j2.test"));
        Assert.False(taken.IsSuccessed);
        Assert.NotNull(taken.Msg);

        Assert.True((await monitors.DeleteAsync(dbId.ToString())).IsSuccessed);
        Assert.False((await monitors.GetAsync(dbId.ToString())).IsSuccessed);
        // A second delete of an id already removed fails.
        Assert.False((await monitors.DeleteAsync(dbId.ToString())).IsSuccessed);
    }

    [Fact]
    public async Task Alert_definitions_are_created_listed_got_updated_linked_and_deleted()
    {
        var alerts = fixture.Get<IAlertDefinitionsAppService>();
        var cpu = await alerts.CreateAndGetIdAsync(new CreateAlertDefinitionDto { App = "linux", Metric = "cpu", Field = "usage", Expr = "usage>90", Times = 2 });
        var memory = await alerts.CreateAndGetIdAsync(new CreateAlertDefinitionDto { App = "linux", Metric = "memory", Field = "usage", Expr = "usage>80", Times = 1 });
        Assert.True(memory > cpu && cpu > 0);

        // With one item per page the later definition comes first, so the default order puts the
        // newest first.
        Assert.Equal(memory, Assert.Single((await alerts.GetListAsync(new GetAlertDefinitionsRequestDto { PageSize = 1 })).Data!.Content).Id);
        var byTimes = (await alerts.GetListAsync(new GetAlertDefinitionsRequestDto { Sort = "times", Order = "asc" })).Data!;
        // Sorted by times ascending: memory has 1 and cpu has 2, which gives memory then cpu.
        Assert.Equal([memory, cpu], byTimes.Content.Select(d => d.Id));

        var definition = (await alerts.GetAsync(cpu)).Data!;
        definition.Expr = "usage>95";
        Assert.True((await alerts.UpdateAsync(definition)).IsSuccessed);
        Assert.Equal("usage>95", (await alerts.GetAsync(cpu)).Data!.Expr);

        Assert.True((await alerts.LinkMonitorAsync(cpu, [new LinkMonitorDto { AlertDefineId = cpu, MonitorId = 1 }])).IsSuccessed);
        // Linking to a definition id that does not exist is refused.
        Assert.False((await alerts.LinkMonitorAsync(999999, [new LinkMonitorDto { AlertDefineId = 999999, MonitorId = 1 }])).IsSuccessed);

        // Several ids are deleted at once as one comma-separated string.
        Assert.True((await alerts.DeleteAsync($"{cpu},{memory}")).IsSuccessed);
        Assert.False((await alerts.GetAsync(cpu)).IsSuccessed);
        // An empty list holds only while no other alert definitions exist on the shared server.
        Assert.Empty((await alerts.GetListAsync(new GetAlertDefinitionsRequestDto())).Data!.Content);
    }

    [Fact]
    public async Task Create_and_get_id_returns_zero_when_the_name_is_taken()
    {
        var monitors = fixture.Get<IMonitorsAppService>();
        var id = await monitors.CreateAndGetIdAsync(NewMonitor("i5-taken", "first.i5.test"));
        Assert.NotEqual(0L, id);

        // A taken name makes CreateAndGetIdAsync return 0 instead of throwing, and the first
        // monitor keeps its host.
        Assert.Equal(0L, await monitors.CreateAndGetIdAsync(NewMonitor("i5-taken", "second.i5.test")));
        Assert.Equal("first.i5.test", (await monitors.GetAsync(id.ToString())).Data!.Monitor!.Host);
    }

    [Fact]
    public async Task Create_and_get_helpers_keep_the_monitor_or_tag_that_was_sent_not_one_containing_it()
    {
        var monitors = fixture.Get<IMonitorsAppService>();
        // bars-web-api is created first and contains bars-web, so a lookup by part of the name
        // could pick it; the ids must differ to show the exact monitor is found.
        var apiId = await monitors.CreateAndGetIdAsync(NewMonitor("bars-web-api", "api.bars.test"));
        var web = NewMonitor("bars-web", "web.bars.test");
        var webId = await monitors.CreateAndGetIdAsync(web);
        Assert.True(webId != apiId && webId != 0);
        Assert.Equal(webId, await monitors.UpdateAndGetIdAsync(new UpdateMonitorInputDto { Monitor = new UpdateMonitorDto(webId, web.Monitor), Params = web.Params }));

        var tags = fixture.Get<ITagAppService>();
        var byName = await tags.CreateAndGetResultAsync([new CreateTagDto { Name = "bars-env", TagValue = "prod" }, new CreateTagDto { Name = "bars-env", TagValue = "dev" }]);
        Assert.Equal(["prod", "dev"], byName.Select(t => t.TagValue));
        // preprod contains prod and is sent first, so the returned prod tag must be matched by its
        // whole value; the result keeps the order sent.
        var byValue = await tags.CreateAndGetResultByValueAsync([new CreateTagDto { Name = "bars-stage", TagValue = "preprod" }, new CreateTagDto { Name = "bars-stage", TagValue = "prod" }]);
        Assert.Equal(["preprod", "prod"], byValue.Select(t => t.TagValue));
    }
}
