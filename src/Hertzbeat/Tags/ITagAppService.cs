/*
 * Declares the tag endpoints as a JalrizoService interface with transient registration. All four
 * verbs use the same api/tag route, and only the list read returns paged data.
 */
using Jalrinix.AbpExtensions.Application;
using Jalrinix.AbpExtensions.Application.Attributes;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags
{
    [JalrizoService]
    public interface ITagAppService: IApplicationService, IJalrizoRemoteService, ITransientDependency
    {
        /// <summary>
        /// Create sends a list, so several tags go in one request.
        /// </summary>
        [JalrizoServiceMethod("api/tag", "Post", true)]
        Task<HertzbeatResponseDto> CreateAsync(List<CreateTagDto> input);


        /// <summary>
        /// Update takes a single tag, unlike create.
        /// </summary>
        [JalrizoServiceMethod("api/tag", "Put", true)]
        Task<HertzbeatResponseDto> UpdateAsync(UpdateTagDto input);


        [JalrizoServiceMethod("api/tag", "Get", true)]
        Task<HertzbeatResponseDto<HertzbeatPagedResultDto<TagDto>>> GetListAsync(GetTagsRequestDto input);


        /// <summary>
        /// The id goes into the ids query parameter as a string, as in the alert-definition delete.
        /// </summary>
        [JalrizoServiceMethod("api/tag?ids={id}", "Delete", true)]
        Task<HertzbeatResponseDto> DeleteAsync(string id);
    }
}
