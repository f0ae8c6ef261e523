namespace Jalrinix.HertzbeatSdk.Hertzbeat.Apps.Dtos;

/// <summary>
/// 应用配置树模型
/// </summary>
public class AppHierarchyDto
{
    /// <summary>
    /// 分类 service/db/..
    /// </summary>
    public string? Category { get; set; }

    /// <summary>
    /// 是否叶子节点
    /// </summary>
    public bool IsLeaf { get; set; }

    /// <summary>
    /// 组件名称
    /// </summary>
    public string? Label { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    public string? Unit { get; set; }

    /// <summary>
    /// 实际值
    /// </summary>
    public string? Value { get; set; }

    /// <summary>
    /// 属性集合
    /// </summary>
    public List<AppHierarchyDto> Children { get; set; } = new();
}
