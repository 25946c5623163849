/*
 * Describes one row of the SQLite table holding a measurement definition: its ids, unit, formula,
 * limits, source names and display order. Each public property becomes a column, and
 * ModelExtensions copies most of them into MeasurementDetails or ContextPointAndMeasurement for
 * the UI.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.IndustrialApps.Edata.Models;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Measurement data
    /// </summary>
    public class EdataMeasurementEntity {

        /// <summary>
        /// The database assigns this key on insert; it is an int, while MeasurementInstanceId and
        /// MeasurementId are long.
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

        /// <summary>
        /// Nullable, so a measurement may be stored with no digit count.
        /// </summary>
        public int? SignificantDigits { get; set; }

        public string Symbol { get; set; }

        public bool? IsBaseUnit { get; set; }

        public FormulaType FormulaTypeId { get; set; }

        public string Formula { get; set; }

        /// <summary>
        /// The four limit columns are each nullable, so any subset of them can be absent for a
        /// measurement.
        /// </summary>
        public double? LowLowLimit { get; set; }

        public double? HighHighLimit { get; set; }

        public double? LowerLimit { get; set; }

        public double? HigherLimit { get; set; }

        public Guid SubConfigurationId { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no limit type at all.
        /// </summary>
        public MeasurementLimitType? MeasurementLimitType { get; set; }

        public bool IsRBI { get; set; }

        /// <summary>
        /// The RBI limits are kept apart from the four limits above and are also nullable.
        /// </summary>
        public double? RBILowerLimit { get; set; }

        public double? RBIHigherLimit { get; set; }

        public LimitThresholdType? LimitThresholdType { get; set; }

        public MeasurementDataType EdataMeasurementDataType { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string SourceName { get; set; }

        public string EnvisionSamplePointName { get; set; }

        public string StuiName { get; set; }

        /// <summary>
        /// Copied only by the single-entity mapping to ContextPointAndMeasurement in
        /// ModelExtensions, not by the list mapping to MeasurementDetails.
        /// </summary>
        public int SequenceNumber { get; set; }
    }

}
