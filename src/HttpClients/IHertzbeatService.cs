using Jalrinix.AbpExtensions.Application;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.HttpClients;

/// <summary>
/// Base of the services that call the Hertzbeat server.
/// </summary>
public interface IHertzbeatService : IApplicationService, IJalrizoRemoteService, ITransientDependency
{
}
