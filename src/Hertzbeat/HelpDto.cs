/*
 * Used as MonitorTemplateDto.Help, and adds no members to its I18n base.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat;

public class HelpDto : I18n
{
}
