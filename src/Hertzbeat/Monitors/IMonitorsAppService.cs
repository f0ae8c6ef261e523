/*
 * Declares the Hertzbeat monitor endpoints as a JalrizoService interface with transient
 * registration. Listing returns a paged result of MonitorDto inside a HertzbeatResponseDto, while
 * writes return a bare HertzbeatResponseDto. Get and delete take the id as a string that fills
 * {id}.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors
{
    [JalrizoService]
    public interface IMonitorsAppService : IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        [JalrizoServiceMethod("api/monitors", "Get", true)]
        Task<HertzbeatResponseDto<HertzbeatPagedResultDto<MonitorDto>>> GetListAsync(GetMonitorsRequestDto input);

        /// <summary>
        /// The single read returns GetMonitorResultDto, a different type from the MonitorDto items
        /// in the list.
        /// </summary>
        [JalrizoServiceMethod("api/monitor/{id}", "Get", true)]
        Task<HertzbeatResponseDto<GetMonitorResultDto>> GetAsync(string id);

        [JalrizoServiceMethod("api/monitor", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateMonitorInputDto input);

        /// <summary>
        /// Create and update share the route and differ by verb and by input type.
        /// </summary>
        [JalrizoServiceMethod("api/monitor", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateMonitorInputDto input);

        [JalrizoServiceMethod("api/monitor/{id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(string id);

    }
}
