using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules;

/// <summary>
/// Rule read model; its fields match the create payload plus an int Id.
/// </summary>
public class NotificeRuleDto : EntityDto<int>
{
    /// <summary>
    /// 规则可用状态
    /// </summary>
    public bool Enable { get; set; }

    /// <summary>
    /// 通知周期 0 7
    /// </summary>
    public int[] Days { get; set; }

    /// <summary>
    /// 全量发送
    /// </summary>
    public bool FilterAll { get; set; }

    /// <summary>
    /// 规则名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 通知周期结束时间： 例如 "08:35"
    /// </summary>
    public string? PeriodEnd { get; set; }

    /// <summary>
    /// 通知周期开始时间： 例如 "07:30"
    /// </summary>
    public string? PeriodStart { get; set; }

    /// <summary>
    /// 紧急程度
    /// </summary>
    public int[] Priorities { get; set; }

    /// <summary>
    /// 接受人id
    /// </summary>
    public int[]? ReceiverId { get; set; }

    /// <summary>
    /// 接受人名称
    /// </summary>
    public string[]? ReceiverName { get; set; }

    /// <summary>
    /// Tag filters that are returned with the rule.
    /// </summary>
    public List<NameValue>? Tags { get; set; }

    /// <summary>
    /// Template is referenced by long Id, like the create payload.
    /// </summary>
    public long? TemplateId { get; set; }

    /// <summary>
    /// Template name returned together with the Id.
    /// </summary>
    public string? TemplateName { get; set; }
}
