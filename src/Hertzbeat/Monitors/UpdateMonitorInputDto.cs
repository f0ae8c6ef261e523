namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

/// <summary>
/// Update request; it mirrors the create request and carries an identified monitor.
/// </summary>
public class UpdateMonitorInputDto
{
    /// <summary>
    /// 采集器名称
    /// </summary>
    public string? Collector { get; set; } = "";

    /// <summary>
    /// 是否分配监控资源 （监控可用性探测） 0: 未分配 1: 已分配
    /// </summary>
    public bool Detected { get; set; }

    /// <summary>
    /// 监控对象
    /// </summary>
    public UpdateMonitorDto Monitor { get; set; }

    /// <summary>
    /// 监控参数集合
    /// </summary>
    public List<CreateMonitorParamDto>? Params { get; set; }
}
