/*
 * Declares the notice-rule endpoints as a JalrizoService interface with transient registration.
 * Listing returns a HertzbeatListResponseDto of NotificeRuleDto, create and update share one route
 * with POST and PUT, and delete takes a long id.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules
{
    [JalrizoService]
    public interface INoticeRulesAppService : IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        [JalrizoServiceMethod("api/notice/rules", "Get", true)]
        Task<HertzbeatListResponseDto<NotificeRuleDto>> GetListAsync(GetNotificeRulesRequestDto input);

        [JalrizoServiceMethod("api/notice/rule", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateNotificeRuleDto input);

        [JalrizoServiceMethod("api/notice/rule", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateNotificeRuleDto input);

        /// <summary>
        /// The long id fills {id}, unlike the int ids taken by receiver and template deletes.
        /// </summary>
        [JalrizoServiceMethod("api/notice/rule/{id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(long id);


    }
}
