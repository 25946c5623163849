/*
 * Plain property bag with no logic: it names a context point and a measure, a window from
 * StartDate to EndDate, a telemetry type, an optional port subtype id, a unit and a
 * HigherPreferable flag.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.SGI
{
    public class AverageCalcInput
    {
        public long ContextPointId { get; set; }
        public long MeasureId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public string IncomingInstance { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TelemetryType TypeOfKPI { get; set; }
        /// <summary>
        /// Nullable, so this subtype id may be left unset, unlike the other ids here.
        /// </summary>
        public int? PortContextPointSubTypeId { get; set; }
        public bool HigherPreferable { get; set; }
        public string Unit  { get;set; }
    }
}
