/*
 * One page of results with its page metadata. Content starts as an empty list, so code that reads
 * it after default construction never sees null.
 */
namespace Jalrinix.HertzbeatSdk.Shared.Dtos;

public class HertzbeatPagedResultDto<T> where T : class
{
    public bool Empty { get; set; }

    public bool First { get; set; }

    public bool Last { get; set; }

    public int Number { get; set; }

    public int NumberOfElements { get; set; }

    public List<T> Content { get; set; } = new();

    public int TotalElements { get; set; }

    public int TotalPages { get; set; }

    public int Size { get; set; }
}
