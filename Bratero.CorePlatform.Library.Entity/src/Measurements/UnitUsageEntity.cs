
/*
 * Links a measurement id with application and usage strings, a unit string and an optional count
 * of significant display digits. The constructor assigns each value unchanged.
 */
namespace Bratero.CorePlatform.Library.Entity.Measurements
{
    public class UnitUsageEntity
    {
        public int UnitUsageId { get; set; }
        public string Application { get; set; }
        public string Usage { get; set; }
        public long MeasurementId { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Null when no digit count is supplied, because the constructor passes the nullable
        /// argument straight through.
        /// </summary>
        public int? SignificantDisplayDigits { get; set; }

        public UnitUsageEntity()
        {

        }
        public UnitUsageEntity(int unitUsageId, string application, string usage, long measurementId, string unit, int? significantDisplayDigits)
        {
            UnitUsageId = unitUsageId;
            Application = application;
            Usage = usage;
            MeasurementId = measurementId;
            Unit = unit;
            SignificantDisplayDigits = significantDisplayDigits;
        }
    }
}
