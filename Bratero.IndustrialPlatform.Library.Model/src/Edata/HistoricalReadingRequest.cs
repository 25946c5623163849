/*
 * Carries the parameters of a historical reading query: a site, mapping locations, optional
 * measurement keys, a date range, a dataset count and optional units, culture and group.
 */
using Bratero.CorePlatform.Library.Base.Users;


namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    public class HistoricalReadingRequest
    {
        public long SiteCpId { get; set; }
        /// <summary>
        /// This list has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public List<long> MappingLocationIds { get; set; }

        public List<string>? MeasurementIdStuiTypeIdStuiIdSources { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public int NumberOfDatasets { get; set; }
        public UnitsOfMeasureType? UnitsOfMeasureType { get; set; }
        public string? Culture { get; set; }
        public long? GroupCpId { get; set; }
    }
}
