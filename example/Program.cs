// The SDK's example: starts an ABP application with the SDK's module, signs in with the account of
// appsettings.json (or RemoteServices__Hertzbeat__* environment variables), lists the monitors.
using Jalrinix.HertzbeatSdk;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos;
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

// Sets the configuration base path to the output directory, so the appsettings.json copied beside
// the binary is read wherever the process is started from.
using var application = await AbpApplicationFactory.CreateAsync<HertzbeatSdkApplicationContractsModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
// The application's ServiceProvider is only ready after initialization, so every lookup below has
// to come after this call.
await application.InitializeAsync();

var settings = application.ServiceProvider.GetRequiredService<IConfiguration>().GetSection("RemoteServices:Hertzbeat");
// The result of this sign-in is only printed; nothing here hands it to the authorization service,
// which keeps its own token pair.
var signIn = await application.ServiceProvider.GetRequiredService<IAccountAppService>().AuthAsync(new AuthInput
{
    Identifier = settings["Identifier"]!,
    Credential = settings["Credential"]!
});
// On a refused sign-in Data is null, so the roles print as an empty list and Msg carries the
// server's reason.
Console.WriteLine($"Sign-in as {settings["Identifier"]}: IsSuccessed {signIn.IsSuccessed}, roles [{string.Join(", ", signIn.Data?.Roles() ?? [])}] {signIn.Msg}");

var monitors = await application.ServiceProvider.GetRequiredService<IMonitorsAppService>()
    .GetListAsync(new GetMonitorsRequestDto());
// When Data is null, the count prints 0 and the loop below runs over an empty list.
Console.WriteLine($"Monitors: code {monitors.Code}, {monitors.Data?.TotalElements ?? 0} in all {monitors.Msg}");
foreach (var monitor in monitors.Data?.Content ?? [])
{
    Console.WriteLine($"  {monitor.Id} {monitor.Name} ({monitor.App}) {monitor.Host}");
}

await application.ShutdownAsync();
