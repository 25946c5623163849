/*
 * Describes one inventory item for display: its site and names, the latest and previous automatic
 * and manual readings with their times, usage figures, capacity and limits, and projected dates.
 * Nearly every numeric and date field is nullable, so null stands for "no value" rather than zero.
 * The StringLength attributes cap the text fields only when DataAnnotations validation is run on
 * the object. Plain assignment never truncates or rejects a value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class InventoryDetails
    {
        public long InventoryCpId { get; set; }

        public long SiteId { get; set; }

        [StringLength(150)]
        public string SiteName { get; set; }

        [StringLength(255)]
        public string InventoryName { get; set; }

        [StringLength(255)]
        public string CorpAccountName { get; set; }

        [StringLength(255)]
        public string TankSerialNumber { get; set; }

        [StringLength(255)]
        public string ProductName { get; set; }

        public double? LatestAutomaticReading { get; set; }

        public DateTime? LatestAutomaticReadingDateTime { get; set; }

        public double? LatestManualReading { get; set; }

        public DateTime? LatestManualReadingDateTime { get; set; }

        public double? AverageDailyUsage { get; set; }

        public DateTime? DateToEmpty { get; set; }

        [StringLength(50)]
        public string Status { get; set; }

        public double? RatedCapacity { get; set; }

        public double? LowerLimit { get; set; }

        public double? LowLowLimit { get; set; }

        /// <summary>
        /// Nullable, so null (not known) stays distinct from false.
        /// </summary>
        public bool? IsMappedToMultipleAutomaticDS { get; set; }

        public double? PercentCapacity { get; set; }

        public double? LastRefillQuantity { get; set; }

        public DateTime? LastRefillDateTime { get; set; }

        public double? YTDTotal { get; set; }

        public double? PredictedAnnualUsage { get; set; }

        public double? LatestManualPreviousReading { get; set; }

        public DateTime? ManualPreviousReadingDateTime { get; set; }

        public double? LatestAutomaticPreviousReading { get; set; }

        public DateTime? AutomaticPreviousReadingDateTime { get; set; }

        public DateTime? DateToReorder { get; set; }

        public double? TotalUsage { get; set; }

        /// <summary>
        /// Defaults to an empty string. Unlike the other text fields, it is therefore not null on a
        /// new instance unless a caller sets it to null.
        /// </summary>
        [StringLength(255)]
        public string UnitOfMeasure { get; set; } = "";
    }
}
