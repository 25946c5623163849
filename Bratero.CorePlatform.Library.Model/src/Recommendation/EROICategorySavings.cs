/*
 * Carries one savings entry, its category and source ids and the unit strings for its figures;
 * every property starts with a default value.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class EROICategorySavings
    {
        public EroiValueType EroiValueType { get; set; } = EroiValueType.Process_AlkalinityExhaust;
        public double AnnualSavings { get; set; } = 1234.34;
        public double UnitAmount { get; set; } = 987.32;
        public int SavingCategoryTypeID { get; set; } = 2;
        /// <summary>
        /// Unit names for UnitAmount and AnnualSavings, kept as unchecked strings.
        /// </summary>
        public string DataCaptureUnitForAmount { get; set; } = "SI.VolumeRate.gallon_per_year";
        public string DataCaptureUnitForSavings { get; set; } = "USD";
        public int SourceApplication { get; set; } = 2;
    }
}
