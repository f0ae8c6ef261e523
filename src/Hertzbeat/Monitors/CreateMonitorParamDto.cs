namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

/// <summary>
/// One monitor parameter sent on create or update.
/// </summary>
public class CreateMonitorParamDto
{
    /// <summary>
    /// 参数field标识
    /// </summary>
    public string? Field { get; set; }

    /// <summary>
    /// 字段类型
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 参数数据
    /// </summary>
    public string? Value { get; set; }

    /// <summary>
    ///是否不可见(params的一些参数是feign需要 但不是必需的进程参数返回) ！
    /// </summary>
    public bool Display { get; set; }

    /// <summary>
    /// Untyped copy of the value, serialized as it stands.
    /// </summary>
    public object? ParamValue { get; set; }
}
