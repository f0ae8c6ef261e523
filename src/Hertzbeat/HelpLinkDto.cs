/*
 * Used as MonitorTemplateDto.HelpLink, and adds no members to its I18n base.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat;

public class HelpLinkDto : I18n
{
}
