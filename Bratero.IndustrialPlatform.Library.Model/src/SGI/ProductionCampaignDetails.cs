/*
 * One row keyed by ProductionHour, holding an actual cleanliness factor, a status string, and
 * forecast and upper and lower limit values; every number is nullable, so a row can carry any
 * subset of them.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.SGI
{
    public class ProductionCampaignDetails
    {
        public DateTime ProductionHour { get; set; }
        public double? CleanlinessFactorActualValue { get; set; }
        public string Status { get; set; }
        public double? CleanlinessFactorForecast_10 { get; set; }
        public double? CleanlinessFactorForecast_72 { get; set; }
        public double? UpperCleanlinessFactorLimit_72 { get; set; }
        public double? LowerCleanlinessFactorLimit_72 { get; set; }
    }
}
