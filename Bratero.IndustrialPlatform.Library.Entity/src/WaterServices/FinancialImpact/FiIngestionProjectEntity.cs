using Bratero.IndustrialPlatform.Library.Entity.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Entity.WaterServices.FinancialImpact
{
    /// <summary>
    /// The project properties of one raw financial impact ingestion record: the columns of a
    /// financial impact project.
    /// </summary>
    public class FiIngestionProjectEntity : ProjectEntity
    {
    }
}
