/*
 * Declares the Hertzbeat alert-definition endpoints as a JalrizoService interface with transient
 * registration. Each method maps to one route and HTTP verb, and {id} in a route corresponds to
 * the method's id parameter. Create, update, delete and link return a bare HertzbeatResponseDto,
 * while reads wrap their data in it.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    [JalrizoService]
    public interface IAlertDefinitionsAppService : IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        [JalrizoServiceMethod("api/alert/defines", "Get", true)]
        Task<HertzbeatResponseDto<HertzbeatPagedResultDto<AlertDefinitionDto>>> GetListAsync(GetAlertDefinitionsRequestDto input);

        /// <summary>
        /// Returns UpdateAlertDefinitionDto, which carries Id, so the same type can be edited and
        /// passed back to UpdateAsync.
        /// </summary>
        [JalrizoServiceMethod("api/alert/define/{id}", "Get", true)]
        Task<HertzbeatResponseDto<UpdateAlertDefinitionDto>> GetAsync(long id);

        [JalrizoServiceMethod("api/alert/define", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(CreateAlertDefinitionDto input);

        [JalrizoServiceMethod("api/alert/define", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateAlertDefinitionDto input);

        /// <summary>
        /// The id goes into the ids query parameter rather than the path and is typed as a string,
        /// unlike the long id used by GetAsync.
        /// </summary>
        [JalrizoServiceMethod("api/alert/defines?ids={id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(string id);

        /// <summary>
        /// The definition id fills the route, and each LinkMonitorDto in the list also carries an
        /// AlertDefineId next to its MonitorId.
        /// </summary>
        [JalrizoServiceMethod("api/alert/define/{id}/monitors", "Post", true)]
        Task<HertzbeatResponseDto> LinkMonitorAsync(long id, List<LinkMonitorDto> input);

    }
}
