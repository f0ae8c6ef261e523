/*
 * Runs the SDK end to end against the server from the shared fixture. It checks sign-in, token
 * caching and refresh, and how a wrong credential is refused. It also checks that the module
 * registers each service interface and defines its permission group. The happy path uses the
 * fixture's main application, while a second application started with a wrong credential shows
 * failures surfacing as a false IsSuccessed or a non-zero Code.
 */
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos;
using Jalrinix.HertzbeatSdk.Hertzbeat.Alerts;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps;
using Jalrinix.HertzbeatSdk.Hertzbeat.Authorizations;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers;
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules;
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags;
using Jalrinix.HertzbeatSdk.Localization;
using Jalrinix.HertzbeatSdk.Permissions;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

/// <summary>
/// Joining the fixture's xUnit collection shares one server and one main application with the other
/// test classes, and these tests do not run in parallel with them.
/// </summary>
[Collection(HertzbeatCollection.Name)]
public class AccountAndModuleTests(HertzbeatFixture fixture)
{
    [Fact]
    public async Task Signs_in_keeps_and_refreshes_the_token_and_refuses_a_wrong_credential()
    {
        var signIn = await fixture.Get<IAccountAppService>().AuthAsync(new AuthInput { Identifier = "admin", Credential = "hertzbeat" });
        Assert.True(signIn.IsSuccessed);
        Assert.Equal(["admin"], signIn.Data!.Roles());

        var token = await fixture.Get<IHertbeatAuthorizationService>().GetTokenAsync();
        var refreshToken = await fixture.Get<IHertbeatAuthorizationService>().GetRefreshTokenAsync();
        Assert.NotEmpty(token);
        // Asking twice without a refresh gives the same token, so the service keeps the token
        // rather than signing in again on each call.
        Assert.Equal(token, await fixture.Get<IHertbeatAuthorizationService>().GetTokenAsync());

        await fixture.Get<IHertbeatAuthorizationService>().RefreshTokenAsync();
        Assert.NotEqual(token, await fixture.Get<IHertbeatAuthorizationService>().GetTokenAsync());
        Assert.NotEqual(refreshToken, await fixture.Get<IHertbeatAuthorizationService>().GetRefreshTokenAsync());
        // The list call still succeeds after the refresh, so the replaced token is the one sent
        // and it is accepted.
        Assert.True((await fixture.Get<IMonitorsAppService>().GetListAsync(new GetMonitorsRequestDto())).IsSuccessed);

        // A separate application configured with a wrong credential; using disposes it when the
        // test ends and leaves the shared application untouched.
        using var wrong = await fixture.StartApplicationAsync("wrong");
        var refused = await wrong.ServiceProvider.GetRequiredService<IAccountAppService>()
            .AuthAsync(new AuthInput { Identifier = "admin", Credential = "wrong" });
        Assert.False(refused.IsSuccessed);
        var call = await wrong.ServiceProvider.GetRequiredService<IMonitorsAppService>().GetListAsync(new GetMonitorsRequestDto());
        // A refused call is recognised by a non-zero Code.
        Assert.NotEqual(0, call.Code);
    }

    [Fact]
    public void Module_registers_every_service_and_defines_the_permission_group()
    {
        foreach (var type in new[]
                 {
                     typeof(IAccountAppService), typeof(IHertbeatAuthorizationService), typeof(IMonitorsAppService),
                     typeof(IAlertDefinitionsAppService), typeof(ITagAppService), typeof(IReceiversAppService),
                     typeof(INoticeRulesAppService), typeof(INotificeTemplatesAppService), typeof(IAppManagementAppService),
                     typeof(IMonitorTemplateAppService)
                 })
        {
            Assert.IsAssignableFrom(type, fixture.Services.GetRequiredService(type));
        }

        // A fresh context: its Groups.Add throws on a repeated name, so a Define that added the
        // group twice would fail here.
        var context = new PermissionDefinitionContext();
        fixture.Get<HertzbeatSdkPermissionDefinitionProvider>().Define(context);
        // The dictionary indexer throws if Define added no group under this name.
        var group = context.Groups[HertzbeatSdkPermissions.GroupName];
        Assert.Equal(typeof(HertzbeatSdkResource), group.DisplayName!.ResourceType);
        Assert.Equal("Permission:HertzbeatSdk", group.DisplayName.Name);
        Assert.Equal([HertzbeatSdkPermissions.GroupName], HertzbeatSdkPermissions.GetAll());
    }
}
