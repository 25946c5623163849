/*
 * Carries whether time-zone conversion is required and an optional default data time-zone id and
 * name.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DataSourceTimeZoneInfo
    {
        public bool IsTimeZoneConversionRequired { get; set; }
        public int? DefaultDataTimeZoneId { get; set; }
        public string DefaultDataTimeZoneName { get; set; }

    }
}
