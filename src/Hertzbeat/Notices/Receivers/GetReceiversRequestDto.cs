/*
 * An empty request type: receiver list queries carry no filter fields.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers;

public class GetReceiversRequestDto
{
}
