 using Bratero.CorePlatform.Library.Base.TimeSeries;
using IndustrialBase = Bratero.IndustrialPlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;
using Base = Bratero.CorePlatform.Library.Base;

/// <summary>
/// Usage summary for one inventory item. Readings are keyed by source type.
/// </summary>
public class InventoryUsage
{
    /// <summary>
    ///  (Required) Context point id of an inventory item
    /// </summary>
    public long ContextPointId { get; set; }

    /// <summary>
    ///  (Required) Serial number of a inventory item
    /// </summary>
    public string SerialNumber { get; set; } = null!;

    /// <summary>
    ///  (Required) System name of the inventory item if assigned. Otherwise, site name
    /// </summary>
    public string SystemName { get; set; } = null!;

    /// <summary>
    ///  (Required) Product name of an inventory item
    /// </summary>
    public string ProductName { get; set; } = null!;

    /// <summary>
    ///  (Required) Capacity of the inventory item
    /// </summary>
    public double? Capacity { get; set; }

    /// <summary>
    ///  (Required) Status of the inventory item
    /// </summary>
    public string Status { get; set; } = null!;

    /// <summary>
    ///  (Optional) Readings of inventory item filtered. STUIType
    /// </summary>
    public Dictionary<Base.Graph.SourceType, List<TemporalDatum>> Readings { get; set; } = null!; //STUI Type

    /// <summary>
    /// Quantity of last refill
    /// </summary>
    public double? LastRefillQuantity { get; set; }

    /// <summary>
    /// Date time of last refill
    /// </summary>    
    public DateTime? LastRefillDateTime { get; set; }

    /// <summary>
    /// Total usage of an inventory item from the last refill date time to the current datetime
    /// </summary>
    public double? TotalUsage { get; set; }

    /// <summary>
    /// Average usage of inventory item in the period from today to a computer number of days prior
    /// </summary>
    public double? AverageUsage { get; set; }

    /// <summary>
    /// Average usage of previous days
    /// </summary>
    public double? AverageUsagePriorDays { get; set; }


    /// <summary>
    /// Default to daily
    /// </summary>
    public string UnitOfMeasure { get; set; } = "";

    /// <summary>
    ///  Type of Target used for a inventory item
    /// </summary>
    public IndustrialBase.Graph.InventoryTargetUsageType? TargetUsageTypeId { get; set; }

    /// <summary>
    /// Usage average determined with the target type
    /// </summary>
    public double? TargetUsage { get; set; }

    /// <summary>
    /// Number of slugs applied to container
    /// </summary>
    public int? NumberOfSlugs { get; set; }

    /// <summary>
    /// Defines the range within a target usage
    /// </summary>
    public double? PlusMinusTargetUsage { get; set; }

    /// <summary>
    /// Number of days before the inventory item needs refill.
    /// Based on average usage determined by target type until it will hit empty
    /// </summary>
    public DateTime? DateToEmpty { get; set; }

    /// <summary>
    /// YTD total of inventory item
    /// </summary>
    public double? YTDTotal { get; set; }

    /// <summary>
    /// Predicted annual usage
    /// </summary>
    public double? PredictedAnnualUsage { get; set; }

    /// <summary>
    /// Number of days to check chemistry status
    /// </summary>
    public int InventoryLowChemistryDaysToCheck { get; set; }

    /// <summary>
    /// Whether inventory mapped with multiple automatic data sources.
    /// </summary>
    public bool? IsMappedToMultipleAutomaticDS { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="InventoryUsage" /> class.
    /// </summary>
    /// <param name="contextPointId">The context point identifier.</param>
    /// <param name="serialNumber">The serial number.</param>
    /// <param name="systemName">Name of the system.</param>
    /// <param name="productName">Name of the product.</param>
    /// <param name="capacity">The capacity.</param>
    /// <param name="status">The status.</param>
    /// <param name="lastRefillQuantity">The last refill quantity.</param>
    /// <param name="lastRefillDateTime">The last refill date time.</param>
    /// <param name="totalUsage">The total usage.</param>
    /// <param name="averageUsage">The average usage.</param>
    /// <param name="averageUsagePriorDays">The average usage prior days.</param>
    /// <param name="targetUsage">The target usage.</param>
    /// <param name="numberOfSlugs">The number of slugs.</param>
    /// <param name="plusMinusTargetUsage">The plus minus target usage.</param>
    /// <param name="dateToEmpty">The date to empty.</param>
    /// <param name="ytdTotal">The YTD total.</param>
    /// <param name="predictedAnnualUsage">The predicted annual usage.</param>
    /// <param name="unitOfMeasure">The unit of measure.</param>
    /// <param name="readings">The readings.</param>
    /// <param name="isMappedToMultipleAutomaticDS">Whether asset with multiple chem meesurements.</param>
    public InventoryUsage(long contextPointId, string serialNumber, string systemName, string productName, double? capacity,
        string status, double? lastRefillQuantity, DateTime? lastRefillDateTime, double? totalUsage, double? averageUsage,
        double? averageUsagePriorDays, double? targetUsage, int? numberOfSlugs, double? plusMinusTargetUsage, 
        DateTime? dateToEmpty, double? ytdTotal, double? predictedAnnualUsage, string unitOfMeasure, 
        Dictionary<Base.Graph.SourceType, List<TemporalDatum>> readings, bool? isMappedToMultipleAutomaticDS)
    {
        // The constructor does not set TargetUsageTypeId or InventoryLowChemistryDaysToCheck.
        // These stay null and 0 until they are assigned.
        ContextPointId = contextPointId;
        SerialNumber = serialNumber;
        SystemName = systemName;
        ProductName = productName;
        Capacity = capacity;
        Status = status;
        Readings = readings;
        LastRefillQuantity = lastRefillQuantity;
        LastRefillDateTime = lastRefillDateTime;
        TotalUsage = totalUsage;
        AverageUsage = averageUsage;
        AverageUsagePriorDays = averageUsagePriorDays;
        TargetUsage = targetUsage;
        NumberOfSlugs = numberOfSlugs;
        PlusMinusTargetUsage = plusMinusTargetUsage;
        DateToEmpty = dateToEmpty;
        YTDTotal = ytdTotal;
        PredictedAnnualUsage = predictedAnnualUsage;
        UnitOfMeasure = unitOfMeasure;
        IsMappedToMultipleAutomaticDS = isMappedToMultipleAutomaticDS;
    }

    /// <summary>
    /// Needed for deserialization. Readings stays null here, despite its declaration.
    /// </summary>
    public InventoryUsage()
    {

    }
}
