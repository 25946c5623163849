/*
 * Defines the data shapes for RO train normalization: measurement definitions, raw readings,
 * measurement-to-key mappings, reference values and recalculation requests, plus a class of shared
 * constants. Most measurement types pair each value with its own key string (DataPointKey, MinKey,
 * MaxKey, ReferenceKey, ReferenceDateKey and so on), so a value and the key that identifies it
 * travel together. Nullable numbers and dates mean a value may be absent. Non-nullable ones read
 * as zero or DateTime.MinValue when unset. Apart from the recalculation constructor, the types
 * hold no logic.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.ROTrainNormalization
{
    /// <summary>
    /// One configured measurement of a train, with its selected unit, optional limits and an
    /// optional reference value. Min, Max and ReferenceValue are null when not supplied.
    /// </summary>
    public class ROTrainMeasurement
    {
        public string MeasurementName { get; set; }
        public string SelectedUOM { get; set; }
        public string DimensionalUsageKey { get; set; }
        public string DataPoint { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public double? ReferenceValue { get; set; }

        /// <summary>
        /// These four keys pair with DataPoint, Min, Max and ReferenceValue above, in that order.
        /// </summary>
        public string DataPointKey { get; set; }
        public string MinKey { get; set; }
        public string MaxKey { get; set; }
        public string ReferenceKey { get; set; }

    }

    /// <summary>
    /// One reading, held both as a nullable numeric MeasureValue and as a text MeasureValueText. It
    /// also records the context-point hierarchy it belongs to: site, system, corporate account and
    /// parent type and subtype.
    /// </summary>
    public class MeasurementDetails
    {
        public long CpId { get; set; }
        public long DataSourceCpId { get; set; }
        public string CpSubType { get; set; }
        public string CpType { get; set; }
        public string CpParentType { get; set; }
        public string CpParentSubType { get; set; }
        public DataSourceType DataSource { get; set; }
        public long SiteCpId { get; set; }
        public long CorporateAccountCpId { get; set; }
        public long SystemCpId { get; set; }
        public string DeviceId { get; set; }
        public string SerialNumber { get; set; }
        public long CpSubTypeId { get; set; }
        public long CpParentSubTypeId { get; set; }
        /// <summary>
        /// ReceivedDate and MeasureDate are separate timestamps. Neither is nullable, so an unset
        /// one reads as DateTime.MinValue.
        /// </summary>
        public DateTime ReceivedDate { get; set; }
        public DateTime MeasureDate { get; set; }
        public double? MeasureValue { get; set; }
        public string MeasureValueText { get; set; }
        public string MeasuresComment { get; set; }
        public string Tag { get; set; }
        public string TagText { get; set; }
        /// <summary>
        /// InstanceId is nullable here but a plain short in MeasurementMap, so copying it from this
        /// class to that one needs a null check or a default.
        /// </summary>
        public short? InstanceId { get; set; }
        public int MeasurementId { get; set; }
        public int StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public bool UnkUnit { get; set; }
        public bool IsScaled { get; set; }
        public long MeasurementInstanceId { get; set; }
        public int SourceId { get; set; }
        public string SourceName { get; set; }
        public bool isCalculated { get; set; }
        public string DisplayName { get; set; }
        public string OriginType { get; set; }
        public string SourceApplication { get; set; }
    }

    /// <summary>
    /// Links a context point and its measurement identifiers to the key strings for its reference,
    /// min, max and data-point values. IsInputParameter is a bool here.
    /// </summary>
    public class MeasurementMap
    {
        public long CpId { get; set; }
        public string CpType { get; set; }
        public string CpSubType { get; set; }
        public string CpParentType { get; set; }
        public string CpParentSubType { get; set; }
        public long CpSubTypeId { get; set; }
        public long CpParentSubTypeId { get; set; }
        public int MeasurementId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public string MeasurementName { get; set; }
        public string ReferenceKey { get; set; }
        public string MinKey { get; set; }
        public string MaxKey { get; set; }
        public short InstanceId { get; set; }
        public string DataPointsKey { get; set; }
        public bool IsInputParameter { get; set; }
    }

    /// <summary>
    /// A dated set of reference values. Each ReferenceValue pairs a measurement instance id with a
    /// required double.
    /// </summary>
    public class Reference
    {
        public DateTime Date { get; set; }
        public List<ReferenceValue> Values { get; set; }
    }

    public class ReferenceValue
    {
        /// <summary>
        /// Declared int, while MeasurementDetails and MeasurementMap use long for
        /// MeasurementInstanceId. An int converts to long implicitly; going the other way needs an
        /// explicit cast.
        /// </summary>
        public int MeasurementInstanceId { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Flat row describing one measurement for a context-point type and subtype. IsInputParameter
    /// and IsControllerParameter are integers rather than bools, so callers compare them as
    /// numbers.
    /// </summary>
    public class ROMeasurements
    {
        public string CpType { get; set; }
        public string CpSubType { get; set; }
        public int CpTypeId { get; set; }
        public int CpSubTypeId { get; set; }
        public string CpParentType { get; set; }
        public string CpParentSubType { get; set; }
        public int CpParentTypeId { get; set; }
        public int CpParentSubTypeId { get; set; }
        public int MeasurementId { get; set; }
        public int StuiId { get; set; }
        public int StuiTypeId { get; set; }
        public string ReferenceKey { get; set; }
        public string MinKey { get; set; }
        public string MaxKey { get; set; }
        public string DataPointsKey { get; set; }
        public string DimensionalUsageKey { get; set; }
        public string MeasurementName { get; set; }
        public Int32 IsInputParameter { get; set; }
        public Int32 IsControllerParameter { get; set; }
    }

    /// <summary>
    /// A request to recalculate normalization for one asset and context-point subtype over the
    /// StartOn to EndBefore range, along with who modified it and when.
    /// </summary>
    public class RONormalizationRecalculation
    {
        public long AssetCpId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public int RecalculationStatus { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndBefore { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Allows object initializers, and any serializer that needs a parameterless constructor.
        /// Every property keeps its default.
        /// </summary>
        public RONormalizationRecalculation() { }

        /// <summary>
        /// Copies each of the seven arguments into the property of the same name, with no
        /// validation.
        /// </summary>
        public RONormalizationRecalculation(long assetCpId, int contextPointSubTypeId, int recalculationStatus, DateTime startOn, DateTime endBefore, long modifiedBy, DateTime modifiedOn)
        {
            AssetCpId = assetCpId;
            ContextPointSubTypeId = contextPointSubTypeId;
            RecalculationStatus = recalculationStatus;
            StartOn = startOn;
            EndBefore = endBefore;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }

    /// <summary>
    /// Groups measurement definitions under one Id, together with the keys for the reference date,
    /// the filter effective date and the number of stages.
    /// </summary>
    public class ROTrainNormalizationMeasurements
    {
        public string Id { get; set; }
        public string ReferenceDateKey { get; set; }
        public string FilterEffectiveDateKey { get; set; }
        public string NumberOfStagesKey { get; set; }
        public List<ROMeasurements> Measurements { get; set; }
    }

    /// <summary>
    /// Shared literals: measurement names compared as text, key names, a source name, message
    /// templates and two asset subtype names.
    /// </summary>
    public class TrainConstants
    {
        public const string FeedFlow_MeasurementName = "Feed Flow";
        public const string PermeateFlow_MeasurementName = "Permeate Flow";
        public const string ConcentrateFlow_MeasurementName = "Concentrate Flow";
        public const string FeedTemperature_MeasurementName = "Feed Temperature";
        public const string FeedConductivity_MeasurementName = "Feed Conductivity";
        public const string PermeateConductivity_MeasurementName = "Permeate Conductivity";
        public const string FeedPressure_MeasurementName = "Feed Pressure";
        public const string PermeatePressure_MeasurementName = "Permeate Pressure";
        public const string ConcentratePressure_MeasurementName = "Concentrate Pressure";
        /// <summary>
        /// Interstage pressure and stage differential-pressure names run from 1 to 4, so these
        /// constants cover at most four stages.
        /// </summary>
        public const string InterStagePressure1_MeasurementName = "Interstage 1 Pressure";
        public const string InterStagePressure2_MeasurementName = "Interstage 2 Pressure";
        public const string InterStagePressure3_MeasurementName = "Interstage 3 Pressure";
        public const string InterStagePressure4_MeasurementName = "Interstage 4 Pressure";
        public const string DPStage1_MeasurementName = "Differential Pressure Stage 1";
        public const string DPStage2_MeasurementName = "Differential Pressure Stage 2";
        public const string DPStage3_MeasurementName = "Differential Pressure Stage 3";
        public const string DPStage4_MeasurementName = "Differential Pressure Stage 4";
        public const string RecoveryTRASAR_MeasurementName = "Recovery-TRASAR";
        public const string FeedTrasar_MeasurementName = "Feed Trasar";
        public const string ConcTRASAR_MeasurementName = "Conc TRASAR";
        public const string DPUFPres_MeasurementName = "dPUF Pres";
        public const string PreUFPress_MeasurementName = "PreUF Pres";
        public const string PostUFPress_MeasurementName = "PostUF Pres";
        public const string DiffPressure_MeasurementName = "Differential Pressure (dP) UF/MF/MMF";
        public const string DPCFPres_MeasurementName = "dPCF Pres";
        public const string PreCFPres_MeasurementName = "PreCF Pres";
        public const string PostCFPres_MeasurementName = "PostCF Pres";
        public const string DPCartridgeFilter_MeasurementName = "Differential Pressure (dP) Cartridge Filter";

        public const string NormalizedDifferentialPressure_MeasurementName = "Normalized Differential Pressure";
        public const string NormalizedSaltPassage_MeasurementName = "Normalized Salt Passage";
        public const string NormalizedPermeateFlow_MeasurementName = "Normalized Permeate Flow";
        public const string PercentRecovery_MeasurementName = "Percent Recovery";

        /// <summary>
        /// ReferenceDate and NumberOfStages are key names, not values.
        /// </summary>
        public const string ReferenceDate = "ReferenceDate";
        public const string NumberOfStages = "NumberOfStages";
        public const int Flow_MeasurementId = 5;
        public const string SourceName = "Default";
        public const string FeedFlow_Reference = "FeedFlowReference";
        public const string PermeateFlow_Reference = "PermeateFlowReference";
        public const string ConcFlow_Reference = "ConcentrateFlowReference";
        /// <summary>
        /// InvalidInputCurrent and ZeroOrNegativeValue hold a {0} placeholder for string.Format.
        /// For example, string.Format(ZeroOrNegativeValue, "Feed Flow") gives "Feed Flow values
        /// should be greater than 0".
        /// </summary>
        public const string InvalidInputCurrent = "Current {0} values should be greater than 0";
        public const string NoInterStagePressureAvailable = "Inter stage pressure is not available for one stage RO";
        public const string ZeroOrNegativeValue = "{0} values should be greater than 0";
        public const string CFAssetSubType = "Cartridge\u00A0Filter";
        public const string UFAssetSubType = "Ultrafiltration\u00A0(Membranes)";

    }

    /// <summary>
    /// The stage count and the readings for one asset.
    /// </summary>
    public class TrainData
    {
        public long AssetCpId { get; set; }
        public int NumberOfStages { get; set; }
        public List<MeasurementDetails> MeasurementDetails { get; set; }
    }

    /// <summary>
    /// A reference date, its key and a list of named reference values for one asset. ReferenceDate
    /// is null when not set.
    /// </summary>
    public class TrainReference
    {
        public long AssetCpId { get; set; }
        public DateTime? ReferenceDate { get; set; }
        public string ReferenceDateKey { get; set; }
        public List<TrainReferenceValue> TrainConfigValues { get; set; }
    }

    /// <summary>
    /// Full reference configuration for an asset within a site. Each optional date or stage count
    /// is paired with its key string, followed by creation audit fields and the per-measurement
    /// configuration list.
    /// </summary>
    public class TrainReferenceData
    {
        public long AssetCpId { get; set; }
        public long SiteCpId { get; set; }
        public DateTime? ReferenceDate { get; set; }
        public string ReferenceDateKey { get; set; }
        public DateTime? FilterEffectiveDate { get; set; }
        public string FilterEffectiveDateKey { get; set; }
        public int? NumberOfStages { get; set; }
        public string NumberOfStagesKey { get; set; }
        public DateTime? CreatedOn { get; set; }
        public long? CreatedBy { get; set; }
        public List<ROTrainMeasurement> TrainConfigValues { get; set; }
    }

    /// <summary>
    /// Pairs a list of reference values with the measurement entries used as filter values.
    /// </summary>
    public class TrainReferenceDetails
    {
        public List<ReferenceValue> ReferenceValues { get; set; }
        
        public List<ROTrainMeasurement> FilterValues { get; set; }
    }

    /// <summary>
    /// The name, key and optional value of one reference entry.
    /// </summary>
    public class TrainReferenceValue
    {
        public string MeasurementName { get; set; }
        public string ReferenceKey { get; set; }
        public double? ReferenceValue { get; set; }
    }

}
