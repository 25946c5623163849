/*
 * Holds one calculated measure value together with its measurement and STUI ids, its context point
 * ids and the parent hierarchy it belongs to. The nullable hierarchy ids stay null until set, so a
 * level that is not filled can be told apart from id 0.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Telemetry;
using System;

namespace Bratero.CorePlatform.Library.Model.WaterServices.Calculations
{
    public class CalculatedMeasurement
    {
        public long MeasurementId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        public short? InstanceId { get; set; }
        public string Tag { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public DateTime MeasureDate { get; set; }
        public double MeasureValue { get; set; }
        public DataSourceType DataSourceType { get; set; }
        public ContextPointType? CpParentType { get; set; }
        public string CpParentSubType { get; set; }
        public long? SiteCpId { get; set; }
        public long? CorporateAccountCpId { get; set; }
        public long? AssetCpId { get; set; }
        public long? SystemCpId { get; set; }
        public long? DagId { get; set; }
        public long? DataSourceCpId { get; set; }
        public string MissingAsset { get; set; }
        /// <summary>
        /// Leaves every member at its default, for object initializers and deserializers.
        /// </summary>
        public CalculatedMeasurement()
        {
        }

        /// <summary>
        /// Sets only these six members. stuiTypeId arrives as a short and widens to int?. The
        /// value, tag, types and hierarchy ids keep their defaults, so MeasureValue starts at 0.
        /// </summary>
        public CalculatedMeasurement(long measurementId, int stuiId, short stuiTypeId, long contextPointId, long measurementInstanceId, DateTime measureDate)
        {
            ContextPointId = contextPointId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            MeasureDate = measureDate;
            MeasurementInstanceId = measurementInstanceId;
        }
    }
}
