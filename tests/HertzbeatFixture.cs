/*
 * Hosts the server on a loopback address and builds ABP applications of the SDK's contracts module
 * that call it. InitializeAsync must start the server first, because StartApplicationAsync reads
 * the server's bound URL. More applications with other credentials can be started the same way.
 * DisposeAsync stops the main application before the server.
 */
using HertzbeatServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

/// <summary>
/// Starts the server stand-in on 127.0.0.1 and an ABP application with the SDK's module that calls it.
/// </summary>
public sealed class HertzbeatFixture : IAsyncLifetime
{
    private WebApplication _server = default!;
    private IAbpApplicationWithInternalServiceProvider _application = default!;

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system choose a free port; the real port is read back from
        // Urls once StartAsync has run.
        _server = HertzbeatServerApp.Build(["--urls", "http://127.0.0.1:0"]);
        await _server.StartAsync();
        _application = await StartApplicationAsync("hertzbeat");
    }

    public async Task<IAbpApplicationWithInternalServiceProvider> StartApplicationAsync(string credential)
    {
        // ReplaceConfiguration swaps in an in-memory configuration, so only these four keys reach
        // the application, with telemetry switched off.
        var application = await AbpApplicationFactory.CreateAsync<HertzbeatSdkApplicationContractsModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["Abp:Telemetry:IsEnabled"] = "false",
                ["RemoteServices:Hertzbeat:BaseUrl"] = _server.Urls.First(),
                ["RemoteServices:Hertzbeat:Identifier"] = "admin",
                ["RemoteServices:Hertzbeat:Credential"] = credential
            }).Build()));
        await application.InitializeAsync();
        return application;
    }

    /// <summary>
    /// Resolves from the main application only; applications from other StartApplicationAsync calls
    /// are reached through their own ServiceProvider.
    /// </summary>
    public T Get<T>() where T : notnull => _application.ServiceProvider.GetRequiredService<T>();

    public IServiceProvider Services => _application.ServiceProvider;

    public async Task DisposeAsync()
    {
        await _application.ShutdownAsync();
        _application.Dispose();
        await _server.StopAsync();
    }
}

/// <summary>
/// xUnit creates one HertzbeatFixture for every class marked with this collection name.
/// </summary>
[CollectionDefinition(Name)]
public class HertzbeatCollection : ICollectionFixture<HertzbeatFixture>
{
    public const string Name = "Hertzbeat";
}
