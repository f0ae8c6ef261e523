/*
 * Declares create, update, get and delete of MonitorTemplateDto values keyed by an app string;
 * unlike the sibling interfaces, it has no JalrizoService route attributes.
 */
using Jalrinix.HertzbeatSdk.Hertzbeat.Monitors.Yml;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors
{
    public interface IMonitorTemplateAppService : IApplicationService
    {
        Task<MonitorTemplateDto> CreateAsync(MonitorTemplateDto input);

        Task<MonitorTemplateDto> UpdateAsync(MonitorTemplateDto input);

        Task<MonitorTemplateDto> GetAsync(string app);

        Task DeleteAsync(string app);
    }
}
