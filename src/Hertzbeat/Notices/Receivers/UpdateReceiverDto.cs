/*
 * Receiver creation fields plus the int Id of the receiver to change.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers;

public class UpdateReceiverDto : CreateReceiverDto
{
    public int Id { get; set; }
}
