/*
 * Holds a corporate account's extra financial-impact settings. Each text field, Highlight and
 * BestPracticeRecommendations, has a matching Enable flag, and the class keeps text and flag
 * independent, so text can exist while its flag is off.
 */
using Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiAdminAdditionalConfiguration
    {
        public string Id { get; set; }
        public long CorporateAccountCpId { get; set; }
        public string CorporateAccountName { get; set; }
        public string ConfigurationType { get; set; }
        public bool EnableLifetimeSavings { get; set; }
        public bool EnableHighlight { get; set; }
        public string Highlight { get; set; }
        public bool EnableBestPracticeRecommendations { get; set; }
        public string BestPracticeRecommendations { get; set; }
    }
}
