using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

/// <summary>
/// Full monitor detail: monitor, parameters, tags and metrics.
/// </summary>
public class GetMonitorResultDto
{
    /// <summary>
    /// 采集器名称
    /// </summary>
    public string? Collector { get; set; }

    /// <summary>
    /// 是否分配监控资源 （监控可用性探测） 0: 未分配 1: 已分配
    /// </summary>
    public bool Detected { get; set; }

    /// <summary>
    /// Names of metric groups.
    /// </summary>
    public List<string>? Metrics { get; set; }

    /// <summary>
    /// 监控对象
    /// </summary>
    public MonitorDto? Monitor { get; set; }

    /// <summary>
    /// Tags attached to the monitor.
    /// </summary>
    public List<TagDto>? Tags { get; set; }

    /// <summary>
    /// Parameters as stored on the server.
    /// </summary>
    public List<GetMonitorParamResultDto>? Params { get; set; }
}
