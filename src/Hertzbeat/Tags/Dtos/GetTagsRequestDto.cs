/*
 * A paged tag search. Type selects key matching (1, the default) or value matching (2).
 */
using Jalrinix.HertzbeatSdk.Shared.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

public class GetTagsRequestDto : HertzbeatPagedRequestDto
{
    /// <summary>
    /// Hides the base Search rather than overriding it, so a HertzbeatPagedRequestDto reference
    /// reads the base property instead of this one.
    /// </summary>
    public new string? Search { get; set; }

    /// <summary>
    /// 标签搜索类型 1-标签key 2-标签value
    /// </summary>
    public int Type { get; set; } = 1;

}
