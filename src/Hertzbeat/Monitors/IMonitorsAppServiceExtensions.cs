namespace Jalrinix.HertzbeatSdk.Hertzbeat.Monitors;

public static class IMonitorsAppServiceExtensions
{
    /// <summary>
    /// Returns 0 when Monitor is null, when the update fails, or when no monitor matches by name.
    /// </summary>
    public static async Task<long> UpdateAndGetIdAsync(this IMonitorsAppService service, UpdateMonitorInputDto input)
    {
        if (input.Monitor == null)
        {
            return 0L;
        }
        var result = await service.UpdateAsync(input).ConfigureAwait(false);

        if (result.IsSuccessed)
        {
            // Looks the monitor up again by Name; the filter also matches names that contain it, so
            // only the monitor whose Name equals the input's is kept.
            var list = await service.GetListAsync(new GetMonitorsRequestDto
            {
                Name = input.Monitor.Name
            }).ConfigureAwait(false);

            // The null-forgiving operator assumes the list call returned Data.
            var monitor = list.Data!.Content.FirstOrDefault(m => m.Name == input.Monitor.Name);
            return monitor == null ? 0L : monitor.Id;

        }
        return 0L;
    }

    /// <summary>
    /// Same flow as above: returns 0 when Monitor is null, when the create fails (say, because the
    /// name is taken), or when no monitor matches by name.
    /// </summary>
    public static async Task<long> CreateAndGetIdAsync(this IMonitorsAppService service, CreateMonitorInputDto input)
    {
        if (input.Monitor == null)
        {
            return 0L;
        }
        var result = await service.CreateAsync(input).ConfigureAwait(false);
        if (!result.IsSuccessed)
        {
            return 0L;
        }

        var list = await service.GetListAsync(new GetMonitorsRequestDto
        {
            Name = input.Monitor.Name
        }).ConfigureAwait(false);

        var monitor = list.Data!.Content.FirstOrDefault(m => m.Name == input.Monitor.Name);
        return monitor == null ? 0L : monitor.Id;

    }
}
