/*
 * All notice rule creation fields plus the int Id to update.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules;

public class UpdateNotificeRuleDto : CreateNotificeRuleDto
{
    public int Id { get; set; }
}
