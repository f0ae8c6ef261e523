/*
 * Wraps a monitor template definition, passed as the Define string.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;

public class DefineYmlInput
{
    /// <summary>
    /// 模板JSON内容
    /// </summary>
    public string? Define { get; set; }
}
