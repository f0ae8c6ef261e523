/*
 * Declares retrieval of the current access and refresh tokens and a call that refreshes them.
 */
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Authorizations
{
    public interface IHertbeatAuthorizationService : ITransientDependency
    {
        Task<string> GetTokenAsync();

        Task<string> GetRefreshTokenAsync();

        Task RefreshTokenAsync();
    }
}
