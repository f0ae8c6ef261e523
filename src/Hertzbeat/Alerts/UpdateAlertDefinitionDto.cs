/*
 * Adds a long Id to the create fields; GetAsync returns this type and UpdateAsync takes it.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    public class UpdateAlertDefinitionDto : CreateAlertDefinitionDto
    {
        public long Id { get; set; }
    }
}
