/*
 * Pairs an account's common and additional financial-impact configuration into one object.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class FiAdminConfiguration
    {
        public FiAdminCommonConfiguration AdminCommonConfiguration { get; set; }
        public FiAdminAdditionalConfiguration FiAdminAdditionalConfiguration { get; set; }
    }
}
