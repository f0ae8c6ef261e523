namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;

/// <summary>
/// Carries its own copy of the fields instead of inheriting from the create DTO.
/// </summary>
public class UpdateNotificeTemplateDto
{
    /// <summary>
    /// Int identifier of the template to update.
    /// </summary>
    public int Id { get; set; }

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
