/*
 * Has the same fields as CreateMonitorParamDto and adds none of its own.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

public class UpdateMonitorParamDto : CreateMonitorParamDto
{
}
