using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags;

public static class ITagAppServiceExtensions
{
    /// <summary>
    /// Looks each created tag up again by TagValue, since creation returns no identifiers.
    /// </summary>
    public static async Task<List<TagDto>> CreateAndGetResultByValueAsync(
        this ITagAppService service,
        List<CreateTagDto> input)
    {
        List<TagDto> tagDtos = new List<TagDto>();
        // Every create call finishes before the lookups start, so each search sees the new tags.
        await CreateEachAsync(service, input).ConfigureAwait(false);
        foreach (var item in input)
        {
            // Search is the tag's value, so the search type is 2 (tag value); of the tags whose
            // value contains it, only the one with the item's Name and TagValue is kept.
            var result = await service.GetListAsync(new GetTagsRequestDto
            {
                Search = item.TagValue,
                Type = 2
            }).ConfigureAwait(false);
            // Tags with no match or a failed lookup are skipped silently, so the result can be
            // shorter than the input and out of step with it.
            var tag = result.Data?.Content.FirstOrDefault(t => t.Name == item.Name && t.TagValue == item.TagValue);
            if (result.IsSuccessed && tag != null)
            {
                tagDtos.Add(tag);
            }
        }
        return tagDtos;
    }
    /// <summary>
    /// Same as above, but each created tag is looked up by its Name, with search type 1 (tag key).
    /// </summary>
    public static async Task<List<TagDto>> CreateAndGetResultAsync(
        this ITagAppService service,
        List<CreateTagDto> input)
    {
        List<TagDto> tagDtos = new List<TagDto>();
        await CreateEachAsync(service, input).ConfigureAwait(false);
        foreach (var item in input)
        {
            var result = await service.GetListAsync(new GetTagsRequestDto
            {
                Search = item.Name,
                Type = 1
            }).ConfigureAwait(false);
            var tag = result.Data?.Content.FirstOrDefault(t => t.Name == item.Name && t.TagValue == item.TagValue);
            if (result.IsSuccessed && tag != null)
            {
                tagDtos.Add(tag);
            }
        }
        return tagDtos;
    }

    /// <summary>
    /// Sends one tag per create call, so a failure affects only that item.
    /// </summary>
    private static async Task CreateEachAsync(ITagAppService service, List<CreateTagDto> input)
    {
        foreach (var item in input)
        {
            // Any failure in the result is ignored; the later lookup only shows which tags exist.
            await service.CreateAsync(new List<CreateTagDto> { item }).ConfigureAwait(false);
        }
    }
}
