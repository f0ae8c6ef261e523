/*
 * Declares the notice-receiver endpoints as a JalrizoService interface with transient
 * registration. Listing returns a HertzbeatListResponseDto instead of the paged result used by
 * alerts and monitors, and writes return a bare HertzbeatResponseDto.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers
{
    [JalrizoService]
    public interface IReceiversAppService : IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        /// <summary>
        /// Returns a list wrapper, so callers get no paging totals from this call.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receivers", "Get", true)]
        Task<HertzbeatListResponseDto<ReceiverDto>> GetListAsync(GetReceiversRequestDto input);

        [JalrizoServiceMethod("api/notice/receiver", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateReceiverDto input);

        /// <summary>
        /// Update takes the create fields plus the Id of the receiver to update.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receiver", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateReceiverDto input);

        /// <summary>
        /// The int id fills {id} in the path; callers must use this method name as it is spelled.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receiver/{id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleyteAsync(int id);
    }
}
