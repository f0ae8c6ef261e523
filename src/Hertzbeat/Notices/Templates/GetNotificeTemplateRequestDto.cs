/*
 * An empty request type: notice template list queries carry no filters.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;

public class GetNotificeTemplateRequestDto
{
}
