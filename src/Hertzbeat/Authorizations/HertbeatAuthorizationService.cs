using System.Threading.Tasks;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Authorizations
{
    /// <summary>
    /// Signs in with the configured account on first need and keeps the token pair for the
    /// application's life, so it is a singleton.
    /// </summary>
    [Dependency(ServiceLifetime.Singleton)]
    public class HertbeatAuthorizationService : IHertbeatAuthorizationService
    {
        private readonly IAccountAppService _accountAppService;
        private readonly IConfiguration _configuration;
        private AuthResultDto? _auth;

        public HertbeatAuthorizationService(IAccountAppService accountAppService, IConfiguration configuration)
        {
            _accountAppService = accountAppService;
            _configuration = configuration;
        }

        /// <summary>
        /// Empty when the sign-in is refused, so the call that needs it is refused in turn.
        /// </summary>
        public async Task<string> GetTokenAsync()
        {
            return (await SignInAsync().ConfigureAwait(false))?.Token ?? string.Empty;
        }

        public async Task<string> GetRefreshTokenAsync()
        {
            return (await SignInAsync().ConfigureAwait(false))?.RefreshToken ?? string.Empty;
        }

        /// <summary>
        /// Sends the refresh token and keeps the new pair when the server grants it.
        /// </summary>
        public async Task RefreshTokenAsync()
        {
            var result = await _accountAppService.RefreshAsync(new RefreshAuthInput
            {
                Token = await GetRefreshTokenAsync().ConfigureAwait(false)
            }).ConfigureAwait(false);
            if (result.IsSuccessed)
            {
                _auth = result.Data;
            }
        }

        private async Task<AuthResultDto?> SignInAsync()
        {
            if (_auth == null)
            {
                var section = _configuration.GetSection($"RemoteServices:{HertzbeatSdkRemoteServiceConsts.HertzbeatRemoteServiceName}");
                var result = await _accountAppService.AuthAsync(new AuthInput
                {
                    Identifier = section["Identifier"]!,
                    Credential = section["Credential"]!
                }).ConfigureAwait(false);
                if (result.IsSuccessed)
                {
                    _auth = result.Data;
                }
            }
            return _auth;
        }
    }
}
