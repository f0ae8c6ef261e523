/*
 * Declares the app-definition endpoints, which create, update, read and delete an app's YAML
 * definition and fetch the app hierarchy. Like the other interfaces here, it is built from
 * JalrizoService route attributes.
 */
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Apps
{
    [JalrizoService]
    public interface IAppManagementAppService : IApplicationService
    {
        /// <summary>
        /// Create and update share the route and the DefineYmlInput body and differ only by POST
        /// versus PUT.
        /// </summary>
        [JalrizoServiceMethod("api/apps/define/yml", "Post", true)]
        Task<HertzbeatResponseDto> DefineYmlAsync(DefineYmlInput input);

        [JalrizoServiceMethod("api/apps/define/yml", "Put", true)]
        Task<HertzbeatResponseDto> UpdateYmlAsync(DefineYmlInput input);

        /// <summary>
        /// Unlike the other routes here, this one starts with a slash and has a fixed query string.
        /// </summary>
        [JalrizoServiceMethod("/api/apps/hierarchy?lang=zh-CN", "Get", true)]//应用中文,区分大小写
        Task<HertzbeatListResponseDto<AppHierarchyDto>> HierarchyAsync();

        [JalrizoServiceMethod("api/apps/{name}/define/yml", "Get", true)]
        Task<HertzbeatResponseDto<string>> GetDefineYmlAsync(GetDefineYmlInput input);

        /// <summary>
        /// The name argument fills {name} in the route.
        /// </summary>
        [JalrizoServiceMethod("api/apps/{name}/define/yml", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(string name);
    }
}
