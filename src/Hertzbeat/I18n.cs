namespace Jalrinix.HertzbeatSdk.Hertzbeat;

/// <summary>
/// A text in Simplified Chinese, English and Traditional Chinese.
/// </summary>
public class I18n
{
    /// <summary>
    /// zh-CN
    /// </summary>
    public string? CN { get; set; }

    /// <summary>
    /// en-US
    /// </summary>
    public string? US { get; set; }

    /// <summary>
    /// zh-TW
    /// </summary>
    public string? TW { get; set; }
}

/// <summary>
/// A localized name, in the shape of <see cref="I18n"/>.
/// </summary>
public class NameDesc : I18n
{
}
