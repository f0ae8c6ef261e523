/*
 * A paged monitor query that adds Name and Host filters to the shared paging fields.
 */
using Jalrinix.HertzbeatSdk.Shared.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

public class GetMonitorsRequestDto : HertzbeatPagedRequestDto
{
    public string? Name { get; set; }

    public string? Host { get; set; }

}
