/*
 * Adds a helper that creates an alert definition and then reads back an id. Create returns no id,
 * so the helper lists definitions sorted by id descending and takes the first one.
 */
using Jalrinix.HertzbeatSdk.Shared.Dtos;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    public static class IAlertDefinitionsAppServiceExtensions
    {
        public static async Task<long> CreateAndGetIdAsync(this IAlertDefinitionsAppService service,
                                              CreateAlertDefinitionDto input)
        {
            var res = await service.CreateAsync(input).ConfigureAwait(false);

            // Any nonzero Code ends the call here with 0, and no list request is sent.
            if (res.Code != 0)
            {
                return 0;
            }
            var list = await service.GetListAsync(new GetAlertDefinitionsRequestDto
            {
                Sort = "id",
                Order = "desc"
            }).ConfigureAwait(false);

            // If the list holds ids 42 and 41, the result is 42; an empty Content gives 0.
            return list.Data.Content.FirstOrDefault()?.Id ?? 0;
        }
    }
}
