/*
 * A request that holds only the nullable monitor type Name.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;

public class GetDefineYmlInput
{
    /// <summary>
    /// 应用宏监控类型名称
    /// </summary>
    public string? Name { get; set; }
}
