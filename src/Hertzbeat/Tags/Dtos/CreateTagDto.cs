namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

public class CreateTagDto
{
    /// <summary>
    /// 标签颜色
    /// </summary>
    public string? Color { get; set; }

    /// <summary>
    /// 标签key值
    /// </summary>
    public string? TagValue { get; set; }

    /// <summary>
    /// 标签名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 标签绑定类型 1:监控 2:告警 3:告警定义
    /// </summary>
    public int Type { get; set; }
}
