/*
 * Declares the account endpoints of the Hertzbeat API as a JalrizoService interface. It covers
 * form login and token refresh, both sent as POST and both returning an AuthResultDto inside a
 * HertzbeatResponseDto.
 */
using System.Threading.Tasks;
using Jalrinix.HertzbeatSdk.Hertzbeat.Accounts.Dtos;
using Jalrinix.HertzbeatSdk.HttpClients;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using Volo.Abp.Application.Services;
using Jalrinix.AbpExtensions.Application.Attributes;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Accounts
{
    [JalrizoService]
    public interface IAccountAppService : IHertzbeatService
    {
        /// <summary>
        /// 进行表单的登录授权
        /// </summary>
        /// <returns></returns>
        [JalrizoServiceMethod("api/account/auth/form", "Post", false)]
        Task<HertzbeatResponseDto<AuthResultDto>> AuthAsync(AuthInput input);

        /// <summary>
        /// The attribute matches AuthAsync's except for the route and the third flag, which is true
        /// here and false on the form-login route.
        /// </summary>
        [JalrizoServiceMethod("api/account/auth/refresh", "Post", true)]
        Task<HertzbeatResponseDto<AuthResultDto>> RefreshAsync(RefreshAuthInput input);
    }
}
