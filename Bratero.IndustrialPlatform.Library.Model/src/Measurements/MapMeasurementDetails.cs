/*
 * Describes one measurement mapping from a source measurement instance to a target. The target
 * side is given by the To* properties (measurement, STUI, context point, source, display name and
 * unit), together with a scale mapping, a calculation type and flags. Three constructors exist,
 * and each fills a different subset of members.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MapMeasurementDetails
    {
        /// <summary>
        /// Set only by the one-argument constructor. The other two constructors leave this field
        /// null.
        /// </summary>
        private readonly MeasurementInstance MeasurementInstance;

        public MapMeasurementDetails(MeasurementInstance measurement)
        {
            this.MeasurementInstance = measurement;
        }

        public long FromMeasurementInstanceId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        public long ToMeasurementId { get; set; }
        public string ToMeasurementName { get; set; }
        public short ToStuiTypeId { get; set; }
        public int ToStuiId { get; set; }
        public long ToContextPointId { get; set; }
        public ContextPointType ToContextPointType { get; set; }
        public string ToIncomingInstance { get; set; }
        public short ToSourceId { get; set; }
        public int ToContextPointTypeId { get; set; }
        public int ToContextPointSubTypeId { get; set; }
        public string ToMeasurementSource { get; set; }
        public string ToDisplayName { get; set; }
        public string ToUOM { get; set; }
        public bool SetDefaultUOM { get; set; }
        /// <summary>
        /// Despite its name, this property is typed as MeasurementInstanceScaleMapping from this
        /// namespace and holds scale settings. It is not the MeasurementMapAdditionalInfo type that
        /// MeasurementLocationMap uses.
        /// </summary>
        public MeasurementInstanceScaleMapping MeasurementMapAdditionalInfo { get; set; }
        public CalculationType CalculationType { get; set; }
        public bool IsColdPath { get; set; }
        public bool HasDependentMeasurement { get; set; }
        public string DependentMeasurementDisplayName { get; set; }
        public long ModifiedBy { get; set; }
        /// <summary>
        /// The parameterless constructor leaves every id at 0, every flag false and every reference
        /// null.
        /// </summary>
        public MapMeasurementDetails()
        {

        }
        /// <summary>
        /// Sets only the target context point, the source instance and the target measurement.
        /// SetDefaultUOM stays false, CalculationType takes its default enum value, and the scale
        /// mapping stays null.
        /// </summary>
        public MapMeasurementDetails(long toContextPointId, long fromMeasurementInstanceId, long toMeasurementId)
        {
            this.ToContextPointId = toContextPointId;
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            this.ToMeasurementId = toMeasurementId;
        }
    }
}
