namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;

public class NotificeTemplateDto
{
    /// <summary>
    /// 模板内容
    /// </summary>
    public string? Content { get; set; }

    /// <summary>
    /// Nullable, because a template has no Id before it is saved.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// 是否预设模板
    /// </summary>
    public bool Preset { get; set; }

    /// <summary>
    /// 模板类型 如钉钉 微信 邮箱
    /// </summary>
    public int Type { get; set; }
}
