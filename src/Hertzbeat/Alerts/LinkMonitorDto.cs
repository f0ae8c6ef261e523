/*
 * Pairs an alert definition id with a monitor id for LinkMonitorAsync.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    public class LinkMonitorDto
    {
        public long AlertDefineId { get; set; }
        public long MonitorId { get; set; }
    }
}
