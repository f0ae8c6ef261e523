using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;
using Volo.Abp.Application.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

/// <summary>
/// Monitor read model with a long id.
/// </summary>
public class MonitorDto : EntityDto<long>
{
    /// <summary>
    /// 监控类型
    /// </summary>
    public string? App { get; set; }

    /// <summary>
    /// 描述备注
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// 目标Host
    /// </summary>
    public string? Host { get; set; }

    /// <summary>
    /// 监控采集间隔秒
    /// </summary>
    public int Intervals { get; set; }

    /// <summary>
    /// 采集器JOBID
    /// </summary>
    public long? JobId { get; set; }

    /// <summary>
    /// 监控名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 用户标签列表
    /// </summary>
    public List<TagDto>? Tags { get; set; }

}
