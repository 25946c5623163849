/*
 * Holds compliance and performance rows for assets and their ports. WsiAssetCorporateListCommon
 * carries two keys plus account, type and duration strings. WsiAssetCorporateListDax extends it
 * with CorporateSites_ asset, port, parameter, frequency, compliance and performance fields, plus
 * measurement and Stui fields, filled through one of four constructors. WsiAssetCorporateListSites
 * is a flat copy built from a Dax row, and ComplianceDetails with its MeasurementDetails list
 * holds day counts and per-measurement compliance values.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety
{
    /// <summary>
    /// Its constructors are protected, so it can only be built through a derived type such as
    /// WsiAssetCorporateListDax.
    /// </summary>
    public class WsiAssetCorporateListCommon
    {
        protected WsiAssetCorporateListCommon()
        {
        }

        /// <summary>
        /// Stores the two keys and the three strings exactly as given, with no checks, so null
        /// strings pass through.
        /// </summary>
        protected WsiAssetCorporateListCommon(
            long assetKey,
            long portKey,
            string account,
            string type,
            string duration)
        {
            this.AssetKey = assetKey;
            this.PortKey = portKey;
            this.account = account;
            this.type = type;
            this.duration = duration;
        }

        public long AssetKey { get; set; }

        public long PortKey { get; set; }

        public string account { get; set; }

        public string type { get; set; }

        public string duration { get; set; }
    }

    /// <summary>
    /// Has no parameterless constructor. The four overloads below differ in which of Date,
    /// MeasurementName and the Stui pair they set, and in whether the measurement id arrives as a
    /// nullable value.
    /// </summary>
    public class WsiAssetCorporateListDax :
        WsiAssetCorporateListCommon
    {

        /// <summary>
        /// The fullest overload: it sets every field the other overloads set, plus Date,
        /// MeasurementName and both Stui fields.
        /// </summary>
        public WsiAssetCorporateListDax(
            long assetKey,
            long portKey,
            string account,
            string type,
            string duration,
            long assetId,
            string assetType,
            string assetName,
            long portId,
            string portName,
            string parameter,
            int frequency,
            Decimal? compliance,
            Decimal? performance,
            DateTime date,
            long measurementId,
            string measurementName,
            long? stuiId,
            string stuiName
            )
            : base(assetKey, portKey, account, type, duration)
        {
            this.CorporateSites_AssetId = assetId;
            this.CorporateSites_AssetType = assetType;
            this.CorporateSites_AssetName = assetName;
            this.CorporateSites_PortId = portId;
            this.CorporateSites_PortName = portName;
            this.CorporateSites_Parameter = parameter;
            this.CorporateSites_Frequency = frequency;
            this.CorporateSites_Compliance = compliance;
            this.CorporateSites_Performance = performance;
            this.Date = date;
            this.MeasurementId = measurementId;
            this.MeasurementName = measurementName;
            this.StuiId = stuiId;
            this.StuiName = stuiName;
        }
        /// <summary>
        /// Reads .Value on the nullable measurement id, so a null relatedMeasurementId throws
        /// InvalidOperationException. Date keeps DateTime's default and MeasurementName stays null.
        /// </summary>
        public WsiAssetCorporateListDax(
        long assetKey,
        long portKey,
        string account,
        string type,
        string duration,
        long assetId,
        string assetType,
        string assetName,
        long portId,
        string portName,
        string parameter,
        int frequency,
        Decimal? compliance,
        Decimal? performance,
        long? relatedMeasurementId,
        long? stuiId,
        string stuiName
        )
        : base(assetKey, portKey, account, type, duration)
        {
            this.CorporateSites_AssetId = assetId;
            this.CorporateSites_AssetType = assetType;
            this.CorporateSites_AssetName = assetName;
            this.CorporateSites_PortId = portId;
            this.CorporateSites_PortName = portName;
            this.CorporateSites_Parameter = parameter;
            this.CorporateSites_Frequency = frequency;
            this.CorporateSites_Compliance = compliance;
            this.CorporateSites_Performance = performance;
            this.MeasurementId = relatedMeasurementId.Value;
            this.StuiId = stuiId;
            this.StuiName = stuiName;
        }

        /// <summary>
        /// Matches the fullest overload minus the Stui pair, so StuiId and StuiName stay null.
        /// </summary>
        public WsiAssetCorporateListDax(
            long assetKey,
            long portKey,
            string account,
            string type,
            string duration,
            long assetId,
            string assetType,
            string assetName,
            long portId,
            string portName,
            string parameter,
            int frequency,
            Decimal? compliance,
            Decimal? performance,
            DateTime date,
            long measurementId,
            string measurementName
            )
            : base(assetKey, portKey, account, type, duration)
        {
            this.CorporateSites_AssetId = assetId;
            this.CorporateSites_AssetType = assetType;
            this.CorporateSites_AssetName = assetName;
            this.CorporateSites_PortId = portId;
            this.CorporateSites_PortName = portName;
            this.CorporateSites_Parameter = parameter;
            this.CorporateSites_Frequency = frequency;
            this.CorporateSites_Compliance = compliance;
            this.CorporateSites_Performance = performance;
            this.Date = date;
            this.MeasurementId = measurementId;
            this.MeasurementName = measurementName;
        }
        /// <summary>
        /// The leanest overload sets no date, name or Stui fields, and a null relatedMeasurementId
        /// throws on .Value here too.
        /// </summary>
        public WsiAssetCorporateListDax(
        long assetKey,
        long portKey,
        string account,
        string type,
        string duration,
        long assetId,
        string assetType,
        string assetName,
        long portId,
        string portName,
        string parameter,
        int frequency,
        Decimal? compliance,
        Decimal? performance,
        long? relatedMeasurementId
        )
        : base(assetKey, portKey, account, type, duration)
        {
            this.CorporateSites_AssetId = assetId;
            this.CorporateSites_AssetType = assetType;
            this.CorporateSites_AssetName = assetName;
            this.CorporateSites_PortId = portId;
            this.CorporateSites_PortName = portName;
            this.CorporateSites_Parameter = parameter;
            this.CorporateSites_Frequency = frequency;
            this.CorporateSites_Compliance = compliance;
            this.CorporateSites_Performance = performance;
            this.MeasurementId = relatedMeasurementId.Value;
        }

        public long CorporateSites_AssetId { get; set; }

        public string CorporateSites_AssetType { get; set; }

        public string CorporateSites_AssetName { get; set; }

        public long CorporateSites_PortId { get; set; }

        public string CorporateSites_PortName { get; set; }

        /// <summary>
        /// No constructor sets the port sub type, MeasurementValue, CoreporateSites_Date, the
        /// limits, Units or ComplianceDetailsEntity, so they keep their defaults until assigned.
        /// </summary>
        public int CorporateSites_PortSubTypeId { get; set; }

        public string CorporateSites_PortSubTypeName { get; set; }

        public string CorporateSites_Parameter { get; set; }

        public double CorporateSites_MeasurementValue { get; set; }

        /// <summary>
        /// Kept separate from Date below: the constructors set Date, while
        /// WsiAssetCorporateListSites copies this property into DateMeasurementTaken.
        /// </summary>
        public DateTime CoreporateSites_Date { get; set; }

        public int CorporateSites_Frequency { get; set; }

        public Decimal? CorporateSites_Compliance { get; set; }

        public Decimal? CorporateSites_Performance { get; set; }

        public double? HighLimit { get; set; }

        public double? LowLimit { get; set; }

        public string Units { get; set; }
        public DateTime Date { get; set; }
        public long MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        public ComplianceDetails ComplianceDetailsEntity { get; set; }
        public long? StuiId { get; set; }
        public string StuiName { get; set; }
    }

    /// <summary>
    /// A flat view of a Dax row with the CorporateSites_ prefix dropped, plus extra fields for
    /// limits, compliance, data sources and comments that the copy constructor leaves unset.
    /// </summary>
    public class WsiAssetCorporateListSites
    {
        public WsiAssetCorporateListSites()
        {
        }

        /// <summary>
        /// Copies ten fields from dax, and a null dax throws NullReferenceException.
        /// MeasurementValue, the limits, Units, Date, RelatedMeasurementId and the remaining fields
        /// keep their defaults even where dax holds matching values.
        /// </summary>
        public WsiAssetCorporateListSites(WsiAssetCorporateListDax dax)
        {
            this.AssetId = dax.CorporateSites_AssetId;
            this.AssetType = dax.CorporateSites_AssetType;
            this.AssetName = dax.CorporateSites_AssetName;
            this.PortId = dax.CorporateSites_PortId;
            this.PortName = dax.CorporateSites_PortName;
            this.Parameter = dax.CorporateSites_Parameter;
            // Assigning a non-nullable DateTime means DateMeasurementTaken is never null after
            // this constructor, even when the source still holds DateTime's default.
            this.DateMeasurementTaken = dax.CoreporateSites_Date;
            this.Frequency = dax.CorporateSites_Frequency;
            this.Compliance = dax.CorporateSites_Compliance;
            this.Performance = dax.CorporateSites_Performance;
        }

        public long AssetId { get; set; }

        public string AssetType { get; set; }

        public string AssetName { get; set; }

        public long PortId { get; set; }

        public string PortName { get; set; }

        public string Parameter { get; set; }

        public double? MeasurementValue { get; set; }

        public DateTime? DateMeasurementTaken { get; set; }

        public int Frequency { get; set; }

        public Decimal? Compliance { get; set; }

        public Decimal? Performance { get; set; }

        public double? HighLimit { get; set; }

        public double? LowLimit { get; set; }

        public string Units { get; set; }

        public int? InstanceId { get; set; }
        public ComplianceDetails ComplianceDetails { get; set; }
        public DateTime Date { get; set; }
        public decimal? IsCompliant { get; set; }    // 1 || 0 || null 
        public long RelatedMeasurementId { get; set; }
        public string LimitDataSource { get; set; }
        public string IncomingDataSource { get; set; }
        public string Comments { get; set; }
    }

    /// <summary>
    /// The day counts are nullable, so an unknown count stays null rather than zero;
    /// MeasurementDetails stays null until assigned.
    /// </summary>
    public class ComplianceDetails
    {
        public long? DaysInCompliance { get; set; }
        public long? TotalDays { get; set; }
        public List<MeasurementDetails> MeasurementDetails { get; set; }
    }

    public class MeasurementDetails
    {
        public long MeasurementId { get; set; }
        public DateTime MeasurementDate { get; set; }
        public decimal? ComplianceValue { get; set; } // 1 ||0
    }
}
