namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;

/// <summary>
/// Template creation payload; Type picks the delivery channel.
/// </summary>
public class CreateNotificeTemplateDto
{
    /// <summary>
    /// 模板内容
    /// </summary>
    public string? Content { get; set; }

    /// <summary>
    /// 是否预设模板
    /// </summary>
    public bool Preset { get; set; }

    /// <summary>
    /// 模板类型 如钉钉 微信 邮箱
    /// </summary>
    public int Type { get; set; }
}
