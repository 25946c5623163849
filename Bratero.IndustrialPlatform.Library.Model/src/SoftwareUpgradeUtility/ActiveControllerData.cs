/*
 * Holds one controller's record for the software upgrade utility as a flat set of public get/set
 * properties, with no validation or derived values. Each constructor fills a different subset, so
 * which fields are meaningful depends on the constructor a caller used. Fields no constructor
 * touches, such as the upgrade state and repository location, can only be filled through their
 * setters after construction.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.SoftwareUpgradeUtility
{
    public class ActiveControllerData
    {
        /// <summary>
        /// The identifiers here are long, while ModifiedBy and the two type ids are int, so mixing
        /// them needs an explicit cast one way.
        /// </summary>
        public long ContextPointId { get; set; }
        public long DataCollectorId { get; set; }
        /// <summary>
        /// IMEI, ICCID, FirmwareVersion and ModelId are set only by the seven-argument aggregator
        /// constructor.
        /// </summary>
        public string IMEI { get; set; }
        public string FirmwareVersion { get; set; }
        public string ICCID { get; set; }
        public string ModelId { get; set; }
        public long DataAggregatorId { get; set; }
        public string ModelNumber { get; set; }
        public string SerialNumber { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        /// <summary>
        /// AccountID is shared. The two context-point constructors store the account here, and the
        /// sales-region constructor stores SalesAccount here too, so its meaning depends on how the
        /// object was built.
        /// </summary>
        public string AccountID { get; set; }
        public string SystemName { get; set; }
        public string CustomerName { get; set; }
        public string Region { get; set; }
        public string SalesDistrict { get; set; }
        /// <summary>
        /// CurrentVersion, SwVersion and FirmwareVersion are separate strings. No code here copies
        /// one into another, and no constructor sets CurrentVersion or SwVersion.
        /// </summary>
        public string CurrentVersion { get; set; }
        public string Status { get; set; }
        public string ControllerType { get; set; }
        public string LegacyId { get; set; }
        public string ReadyLabel { get; set; }
        public string ReportedOrigin { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Three constructors set this: the second context-point overload and both aggregator
        /// overloads.
        /// </summary>
        public DateTime LastReadingReceivedOn { get; set; }
        /// <summary>
        /// No constructor sets ContextPointTypeId. Only the subtype is filled, by the second
        /// overload.
        /// </summary>
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime RetiredOn { get; set; }
        public string Source { get; set; }
        public string SourceIdentifier { get; set; }
        public string SourceSystemCode { get; set; }
        public string SwVersion { get; set; }
        /// <summary>
        /// No constructor sets the SwUpgrade fields, SwPackageName or RepoLocation. They stay null
        /// until they are assigned.
        /// </summary>
        public string SwUpgradeState { get; set; }
        public string SwUpgradeStatus { get; set; }
        public string SwUpgradeFailureReason { get; set; }
        public string SwPackageName { get; set; }
        public string RepoLocation { get; set; }

        /// <summary>
        /// Overloads fill different subsets. Every property they leave unset keeps its default:
        /// null strings, 0 ids, and DateTime.MinValue for unset dates.
        /// </summary>
        public ActiveControllerData(long ContextPointId, long DataCollectorId, string CustomerName, string SoldTo, string ShipTo, string AccountID, string SerialNumber, string SourceIdentifier, string SourceSystemCode)
        {
            this.ContextPointId = ContextPointId;
            this.DataCollectorId = DataCollectorId;
            this.CustomerName = CustomerName;
            this.SoldTo = SoldTo;
            this.ShipTo = ShipTo;
            this.AccountID = AccountID;
            this.SerialNumber = SerialNumber;
            this.SourceIdentifier = SourceIdentifier;
            this.SourceSystemCode = SourceSystemCode;
        }
        /// <summary>
        /// Like the first overload, plus subtype and last-reading time.
        /// </summary>
        public ActiveControllerData(long ContextPointId, long DataCollectorId, string CustomerName, string SoldTo, string ShipTo, string AccountID, string SerialNumber, string SourceIdentifier, string SourceSystemCode, int ContextPointSubTypeId, DateTime LastReadingReceivedOn)
        {
            this.ContextPointId = ContextPointId;
            this.DataCollectorId = DataCollectorId;
            this.CustomerName = CustomerName;
            this.SoldTo = SoldTo;
            this.ShipTo = ShipTo;
            this.AccountID = AccountID;
            this.SerialNumber = SerialNumber;
            this.SourceIdentifier = SourceIdentifier;
            this.SourceSystemCode = SourceSystemCode;
            // This overload does not chain to the first one. A change to the shared assignments
            // above must be repeated in both bodies.
            this.ContextPointSubTypeId = ContextPointSubTypeId;
            this.LastReadingReceivedOn = LastReadingReceivedOn;
        }
        /// <summary>
        /// Leaves every property at its default, so callers can fill the object with an object
        /// initializer.
        /// </summary>
        public ActiveControllerData() { }
        /// <summary>
        /// Fills only the aggregator-side identity and last reading. ContextPointId stays 0.
        /// </summary>
        public ActiveControllerData(string SerialNumber, long DataAggregatorId, DateTime LastReadingReceivedOn)
        {
            this.SerialNumber = SerialNumber;
            this.DataAggregatorId = DataAggregatorId;
            this.LastReadingReceivedOn = LastReadingReceivedOn;
        }

        /// <summary>
        /// Adds cellular and firmware identifiers to the aggregator form. Note the order: IMEI,
        /// ICCID, firmware, model.
        /// </summary>
        public ActiveControllerData(string SerialNumber, long DataAggregatorId, DateTime LastReadingReceivedOn, string iMEI, string iCCID, string firmwareVersion, string modelId)
        {
            this.SerialNumber = SerialNumber;
            this.DataAggregatorId = DataAggregatorId;
            this.LastReadingReceivedOn = LastReadingReceivedOn;
            // The four trailing parameters are all strings, so swapped arguments still compile and
            // end up in the wrong properties.
            this.IMEI = iMEI;
            this.ICCID = iCCID;
            this.FirmwareVersion = firmwareVersion;
            this.ModelId = modelId;
        }

        /// <summary>
        /// The sales account is stored in AccountID. Only the sales region fields are set.
        /// </summary>
        public ActiveControllerData(string SalesAccount, string Region, string SalesDistrict)
        {
            // SoldTo, ShipTo and every identifier stay at their defaults here, so ContextPointId
            // is 0.
            this.AccountID = SalesAccount;
            this.Region = Region;
            this.SalesDistrict = SalesDistrict;
        }
    }
}
