/*
 * Three independent boolean flags, one per level, each false until set.
 */
namespace Bratero.IndustrialPlatform.Library.Model.BatchCalculation.Compliance
{
    public class FrequencyDetails
    {
        public bool IsCorporateComplaint { get; set; }
        public bool IsIndustryComplaint { get; set; }
        public bool IsLegislativeComplaint { get; set; }
    }
}
