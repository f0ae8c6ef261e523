using Volo.Abp.Application.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

/// <summary>
/// Tag identifiers are long here, but the update DTO uses int.
/// </summary>
public class TagDto : EntityDto<long>
{
    /// <summary>
    /// 标签颜色
    /// </summary>
    public string? Color { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public string? Creator { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime? GmtCreate { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    public DateTime? GmtUpdate { get; set; }

    /// <summary>
    /// 编辑人
    /// </summary>
    public string? Modifier { get; set; }

    /// <summary>
    /// 标签Key值
    /// </summary>
    public string? TagValue { get; set; }

    /// <summary>
    /// 标签绑定类型 1:监控 2:告警配置 3:告警定义
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 标签名称
    /// </summary>
    public string? Name { get; set; }
}
