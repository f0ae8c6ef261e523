/*
 * An empty request type: notice rule list queries carry no filters.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules;

public class GetNotificeRulesRequestDto
{
}
