/*
 * Pairs one financial-impact project id with one asset context-point id; the constructor copies
 * both values, and there is no parameterless constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.FinancialImpact
{
    public class ProjectAssetMappingEntity
    {
        public long FinancialImpactProjectId { get; set; }
        public long AssetCpId { get; set; }

        public ProjectAssetMappingEntity(long financialImpactProjectId, long assetCpId)
        {
            FinancialImpactProjectId = financialImpactProjectId;
            AssetCpId = assetCpId;
        }
    }
}
