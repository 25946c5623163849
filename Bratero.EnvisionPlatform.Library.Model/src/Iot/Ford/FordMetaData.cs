/*
 * Context point metadata in two layers. FordMetaDataDocDb extends DocumentDbBase with water cost,
 * water usage, meter type and a usage-measurement flag, and FordMetaData adds ContextPointId on
 * top. The full constructor fills the base through its constructor, so the same id ends up in both
 * CurrentContextPointId and ContextPointId.
 */
using System.ComponentModel.DataAnnotations;
using Bratero.CybeDor.Azure.Core.Library.Base;

namespace Bratero.EnvisionPlatform.Library.Model.Iot.Ford
{
    public class FordMetaData : FordMetaDataDocDb
    {
        public FordMetaData() { }

        public FordMetaData(long contextPointId, double? waterCost, double? waterUsage, bool isWaterUsageMeasurement, string meterTypeName) : base(contextPointId, waterCost, waterUsage, isWaterUsageMeasurement, meterTypeName)
        {
            // Set again here because ContextPointId is a separate property from the base's
            // CurrentContextPointId; the parameterless constructors leave both at 0.
            ContextPointId = contextPointId;
        }

        [Display(Name = "Context Point ID")]
        public long ContextPointId { get; set; }
    }

    public class FordMetaDataDocDb : DocumentDbBase
    {
        public FordMetaDataDocDb() { }

        public FordMetaDataDocDb(long contextPointId, double? waterCost, double? waterUsage, bool isWaterUsageMeasurement, string meterTypeName)
        {
            CurrentContextPointId = contextPointId;
            WaterCost = waterCost;
            WaterUsage = waterUsage;
            MeterTypeName = meterTypeName;
            IsWaterUsageMeasurement = isWaterUsageMeasurement;
        }

        [Display(Name = "Context Point ID")]
        public long CurrentContextPointId { get; set; }

        [Display(Name = "Water Cost")]
        public double? WaterCost { get; set; }

        [Display(Name = "Water Usage")]
        public double? WaterUsage { get; set; }

        /// <summary>
        /// The "Flow" default holds only after the parameterless constructor; the full constructor
        /// overwrites it with its argument, even when that argument is null.
        /// </summary>
        [Display(Name = "Meter Type")]
        public string MeterTypeName { get; set; } = "Flow";

        [Display(Name = "Is Water Usage Measurement")]
        public bool IsWaterUsageMeasurement { get; set; }
    }
}
