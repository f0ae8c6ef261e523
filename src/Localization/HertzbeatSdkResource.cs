namespace Jalrinix.HertzbeatSdk.Localization;

/// <summary>
/// Localization resource of the SDK's texts, such as the permission display names.
/// </summary>
public class HertzbeatSdkResource
{
}
