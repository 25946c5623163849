/*
 * SQLite row describing one measurement instance at a context point: its name, unit and display
 * settings, formula, alarm and RBI limits, data type and source. ModelExtensions copies most of
 * these columns into MeasurementDetails and ContextPointAndMeasurement.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataMeasurementEntity
    {
        /// <summary>
        /// Local auto-incremented key; MeasurementInstanceId and MeasurementId are the identifiers
        /// passed on to the UI models.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int EdataMeasurementId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public string VelrirelNumericsUnitOrSpecies { get; set; }
        public int SourceId { get; set; }
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }
        public long ContextPointId { get; set; }
        public string UnitName { get; set; }
        public int? SignificantDigits { get; set; }
        public string Symbol { get; set; }
        public bool? IsBaseUnit { get; set; }
        public FormulaType FormulaTypeId { get; set; }
        public string Formula { get; set; }
        /// <summary>
        /// All four limits are nullable, so any of them may be unset; they are copied unchanged to
        /// the UI models.
        /// </summary>
        public double? LowLowLimit { get; set; }
        public double? HighHighLimit { get; set; }
        public double? LowerLimit { get; set; }
        public double? HigherLimit { get; set; }
        public Guid SubConfigurationId { get; set; }
        public MeasurementLimitType? MeasurementLimitType { get; set; }
        public bool IsRBI { get; set; }
        /// <summary>
        /// The RBI limits are nullable and are copied alongside IsRBI.
        /// </summary>
        public double? RBILowerLimit { get; set; }
        public double? RBIHigherLimit { get; set; }
        public LimitThresholdType? LimitThresholdType { get; set; }
        public MeasurementDataType EdataMeasurementDataType { get; set; }
        /// <summary>
        /// Neither ModelExtensions conversion copies SubConfigurationId, the timestamps,
        /// SourceName, EnvisionSamplePointName or StuiName.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string SourceName { get; set; }
        public string EnvisionSamplePointName { get; set; }
        public string StuiName { get; set; }
        /// <summary>
        /// Only ToUImodel copies SequenceNumber; the list conversion to MeasurementDetails leaves
        /// it out.
        /// </summary>
        public int SequenceNumber { get; set; }
    }
}
#pragma warning restore 1591
