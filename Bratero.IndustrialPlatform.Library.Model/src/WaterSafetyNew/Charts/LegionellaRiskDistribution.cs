/*
 * Records the high, medium and low percentage shares for one date.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts
{
    public class LegionellaRiskDistribution
    {
        public double PercentageHigh { get; set; }
        public double PercentageMed { get; set; }
        public double PercentageLow { get; set; }
        public DateTime DistributionDate { get; set; }

        public LegionellaRiskDistribution()
        {

        }

        /// <summary>
        /// The three percentages are stored as given. Nothing checks that they sum to 100 or lie
        /// between 0 and 100.
        /// </summary>
        public LegionellaRiskDistribution(double percentageHigh, double percentageMed, double percentageLow, DateTime date)
        {
            PercentageHigh = percentageHigh;
            PercentageMed = percentageMed;
            PercentageLow = percentageLow;
            DistributionDate = date;
        }
    }
} 
