/*
 * Query object for listing alert definitions, with id-descending sort as the default.
 */
using Jalrinix.HertzbeatSdk.Shared.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    public class GetAlertDefinitionsRequestDto : HertzbeatPagedRequestDto
    {
        /// <summary>
        /// These hide the base Sort and Order, so code that reads the object through a
        /// HertzbeatPagedRequestDto reference sees the base properties, not these defaults.
        /// </summary>
        public new string Sort { get; set; } = "id";
        public new string Order { get; set; } = "desc";
    }
}
