/*
 * Paging and search fields for list queries. A new instance starts at PageIndex 0 with PageSize
 * 10, and each property is virtual.
 */
namespace Jalrinix.HertzbeatSdk.Shared.Dtos;

public class HertzbeatPagedRequestDto
{
    public virtual int PageIndex { get; set; }

    public virtual int PageSize { get; set; }

    public virtual string? Search { get; set; }

    public HertzbeatPagedRequestDto()
    {
        PageSize = 10;
        PageIndex= 0;
    }
}
