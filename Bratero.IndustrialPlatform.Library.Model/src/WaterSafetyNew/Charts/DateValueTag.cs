/*
 * Holds one dated numeric point with a text tag. The water safety models use it both for trend
 * series and for single status readings.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts
{
    public class DateValueTag
    {
        public DateTime Date { get; set; }
        public double Value { get; set; }
        public string Tag { get; set; }

        public DateValueTag()
        {
        }

        public DateValueTag(DateTime trendDate, double trendValue, string tag)
        {
            Date = trendDate;
            Value = trendValue;
            Tag = tag;
        }
    }
} 
