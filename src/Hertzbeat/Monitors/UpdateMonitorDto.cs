/*
 * A CreateMonitorDto plus the Id of the monitor to update.
 */
namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

public class UpdateMonitorDto : CreateMonitorDto
{
    public long Id { get; set; }

    public UpdateMonitorDto()
    {

    }

    /// <summary>
    /// Copies each CreateMonitorDto property across. Tags is assigned by reference, so both objects
    /// share the same list.
    /// </summary>
    public UpdateMonitorDto(long id, CreateMonitorDto input)
    {
        Id = id;
        App = input.App;
        Description = input.Description;
        Host = input.Host;
        Intervals = input.Intervals;
        JobId = input.JobId;
        Name = input.Name;
        Tags = input.Tags;
    }
}
