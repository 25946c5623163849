/*
 * One sampled item of a tag source. It holds the item name and optional path, the sampling rate,
 * deadband and enable flag, the data type, measurement and unit fields, the Stui fields, and alarm
 * and recommendation markers. ParentId refers to another item by id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class DataItem
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public string ItemName { get; set; }

        public string? ItemPath { get; set; }

        public int? ItemPathLength { get; set; }

        public int SamplingRate { get; set; }

        /// <summary>
        /// Decimal rather than double, so the configured deadband keeps its exact decimal digits.
        /// </summary>
        public decimal DeadBand { get; set; }

        public bool SamplingEnabled { get; set; }

        public int? DataTypeId { get; set; }

        public string? DataTypeName { get; set; }

        public int? MeasurementId { get; set; }

        public string? Unit { get; set; }

        public string? VelrirelUnit { get; set; }

        public int? StuiTypeId { get; set; }

        public int? StuiId { get; set; }

        public string? StuiName { get; set; }

        public bool IsAlarm { get; set; }

        public IList<DataAggregatorAlarm>? Alarms { get; set; }

        public bool IsRecommendation { get; set; }

        public int? ParentId { get; set; }

        public string? TagType { get; set; }
    }
}
