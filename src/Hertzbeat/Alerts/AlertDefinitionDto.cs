using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts;

/// <summary>
/// Alert threshold definition with a long id.
/// </summary>
public class AlertDefinitionDto : EntityDto<long>
{
    /// <summary>
    /// 监控类型
    /// </summary>
    public string? App { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public string? Creator { get; set; }

    /// <summary>
    /// 告警阈值规则是否启用
    /// </summary>
    public bool? Enable { get; set; }

    /// <summary>
    /// 告警阈值规则表达式
    /// </summary>
    public string? Expr { get; set; }

    /// <summary>
    /// 告警指标字段
    /// </summary>
    public string? Field { get; set; }

    /// <summary>
    /// 指标组名称
    /// </summary>
    public string? Metric { get; set; }

    /// <summary>
    /// 是否预设规则 用户女能编辑或删除
    /// </summary>
    public bool Preset { get; set; }

    /// <summary>
    /// 告警级别 0紧急-1严重-2警告
    /// </summary>
    public int Priority { get; set; }

    /// <summary>
    /// 阈值触发恢复后是否发送恢复通知消息
    /// </summary>
    public bool RecoverNotice { get; set; }

    /// <summary>
    /// 标签
    /// </summary>
    public List<NameValue>? Tags { get; set; }

    /// <summary>
    /// 告警内容模板
    /// </summary>
    public string? Template { get; set; }

    /// <summary>
    /// 告警次数阈值
    /// </summary>
    public int Times { get; set; }
}
