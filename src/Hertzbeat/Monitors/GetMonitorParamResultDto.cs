/*
 * One stored parameter of a monitor as the service returns it. It has its own long Id, the owning
 * MonitorId, and nullable creation and update times.
 */
using Volo.Abp.Application.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

public class GetMonitorParamResultDto : EntityDto<long>
{
    /// <summary>
    /// 参数field标识
    /// </summary>
    public string? Field { get; set; }

    public DateTime? GmtCreate { get; set; }

    public DateTime? GmtUpdate { get; set; }

    public long MonitorId { get; set; }

    /// <summary>
    /// 参数数据
    /// </summary>
    public object? ParamValue { get; set; }

    /// <summary>
    /// 字段类型
    /// </summary>
    public int Type { get; set; }
}
