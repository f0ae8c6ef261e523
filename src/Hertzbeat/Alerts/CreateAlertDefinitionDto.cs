/*
 * Lists the fields sent to create an alert definition, including its expression, priority, trigger
 * count, notice template and tags.
 */
using System.Collections.Generic;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;

namespace Jalrinix.HertzbeatSdk.Hertzbeat.Alerts
{
    public class CreateAlertDefinitionDto
    {
        public string App { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays null instead of becoming false.
        /// </summary>
        public bool? Enable { get; set; }
        public string Expr { get; set; }
        public string Field { get; set; }
        public string Metric { get; set; }
        public bool Preset { get; set; } = false;
        public int Priority { get; set; }
        public bool RecoverNotice { get; set; }
        public List<TagDto> Tags { get; set; }
        public string Template { get; set; }
        public int Times { get; set; }
    }
}
