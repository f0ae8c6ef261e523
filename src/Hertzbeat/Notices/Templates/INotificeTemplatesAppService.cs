/*
 * Declares the notice-template endpoints as a JalrizoService interface with transient
 * registration. Listing returns a HertzbeatListResponseDto of NotificeTemplateDto, and create and
 * update share the template route with POST and PUT.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates
{
    [JalrizoService]
    public interface INotificeTemplatesAppService : IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        [JalrizoServiceMethod("api/notice/templates", "Get", true)]
        Task<HertzbeatListResponseDto<NotificeTemplateDto>> GetListAsync(GetNotificeTemplateRequestDto input);

        [JalrizoServiceMethod("api/notice/template", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateNotificeTemplateDto input);

        [JalrizoServiceMethod("api/notice/template", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateNotificeTemplateDto input);

        /// <summary>
        /// The int id fills {id} in the path.
        /// </summary>
        [JalrizoServiceMethod("api/notice/template/{id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(int id);
    }
}
