/*
 * Tag creation fields plus an int Id.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

public class UpdateTagDto : CreateTagDto
{
    public int Id { get; set; }

    /// <summary>
    /// Redeclares Type with a default of 1, hiding CreateTagDto.Type. Code that holds a
    /// CreateTagDto reference reads the base property instead.
    /// </summary>
    public int Type { get; set; } = 1;
}
