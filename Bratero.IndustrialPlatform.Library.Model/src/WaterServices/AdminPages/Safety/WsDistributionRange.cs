/*
 * Describes one distribution range by id, bounds and an operator string. The bounds are nullable,
 * but the four-argument constructor always sets both to values.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsDistributionRange
    {
        public long RangeId { get; set; }
        public int? LowRange { get; set; }
        public int? HighRange { get; set; }
        public string? Operator { get; set; }
        public WsDistributionRange() { }
    
        public WsDistributionRange(long rangeId, int lowRange,int highRange,string drOperator)
        {
            RangeId= rangeId;
            LowRange= lowRange;
            HighRange= highRange;
            Operator= drOperator;
        }
    }
}
