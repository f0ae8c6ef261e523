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
        /// The result is a list response with no paging wrapper.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receivers", "Get", true)]
        Task<HertzbeatListResponseDto<ReceiverDto>> GetListAsync(GetReceiversRequestDto input);

        [JalrizoServiceMethod("api/notice/receiver", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateReceiverDto input);

        /// <summary>
        /// Update takes the same type as create, so the id must be carried in that payload.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receiver", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(CreateReceiverDto input);

        /// <summary>
        /// The receiver id is an int here, while the rule id is a long.
        /// </summary>
        [JalrizoServiceMethod("api/notice/receiver/{id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleyteAsync(int id);
    }
}
