/*
 * Describes one measurement mapping between a From and a To side. Each side is a context point and
 * measurement instance with names and type ids. The mapping also holds the measurement's units,
 * label, Stui name, sub-unit data, application and an asset id and name. AvailableMeasurementUnits
 * lists unit choices alongside it.
 */
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementMapping
    {
        public long FromCpId { get; set; }
        public string FromName { get; set; }
        public int FromTypeId { get; set; }
        public int FromSubTypeId { get; set; }
        public long FromMeasurmentInstanceId { get; set; }
        public string FromDisplayName { get; set; }
        public long MeasurementId { get; set; }
        public string MeasurmentName { get; set; }
        public int? UnitUsageId { get; set; }
        public string Units { get; set; }
        public string UnitLabel { get; set; }
        public int UnitLabelPositionTypeId { get; set; }
        public string StuiName { get; set; }
        public int? FromStuiId { get; set; }
        /// <summary>
        /// Neither constructor sets BaseSubUnit or Symbol, so both stay null until assigned
        /// directly.
        /// </summary>
        public string BaseSubUnit { get; set; }
        public string SubUnit { get; set; }
        public string Symbol { get; set; }
        public int DefaultSubUnit { get; set; }
        public string Application { get; set; }
        public long ToMeasurmentInstanceId { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, and neither constructor replaces it, so
        /// callers can add units without a null check.
        /// </summary>
        public List<MeasurementUnit> AvailableMeasurementUnits { get; set; } = new List<MeasurementUnit>();
        public string ToDisplayName { get; set; }
        public long ToCpId { get; set; }
        public string ToName { get; set; }
        public int ToTypeId { get; set; }
        public int ToSubTypeId { get; set; }
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }

        /// <summary>
        /// Leaves every property at its default except AvailableMeasurementUnits, which is already
        /// an empty list.
        /// </summary>
        public MeasurementMapping() { }

        /// <summary>
        /// Copies its 25 arguments into properties, mostly with matching names, but fromUnits goes
        /// to Units and toMiDisplayName to ToDisplayName. Only unitUsageId and fromStuiId accept
        /// null among the numeric arguments. BaseSubUnit and Symbol are left unset.
        /// </summary>
        public MeasurementMapping(long fromCpId, string fromName, int fromTypeId, int fromSubTypeId, long fromMeasurementInstanceId, string fromDisplayName, long measurementId, string measurmentName, int? unitUsageId, string fromUnits, string unitLabel, int unitLabelPositionTypeId, string stuiName, int? fromStuiId, string subUnit, int defaultSubUnit, string application, long toMeasurementInstanceId, string toMiDisplayName, long toCpId, string toName, int toTypeId, int toSubTypeId, long assetCpId, string assetName)
        {
            FromCpId = fromCpId;
            FromName = fromName;
            FromTypeId = fromTypeId;
            FromSubTypeId = fromSubTypeId;
            FromMeasurmentInstanceId = fromMeasurementInstanceId;
            FromDisplayName = fromDisplayName;
            MeasurementId = measurementId;
            MeasurmentName = measurmentName;
            UnitUsageId = unitUsageId;
            Units = fromUnits;
            UnitLabel = unitLabel;
            UnitLabelPositionTypeId = unitLabelPositionTypeId;
            StuiName = stuiName;
            FromStuiId = fromStuiId;
            SubUnit = subUnit;
            DefaultSubUnit = defaultSubUnit;
            Application = application;
            ToMeasurmentInstanceId = toMeasurementInstanceId;
            ToDisplayName = toMiDisplayName;
            ToCpId = toCpId;
            ToName = toName;
            ToTypeId = toTypeId;
            ToSubTypeId = toSubTypeId;
            AssetCpId = assetCpId;
            AssetName = assetName;
        }
    }
}
