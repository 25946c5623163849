using Bratero.IndustrialPlatform.Library.Entity.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Entity.WaterServices.FinancialImpact
{
    /// <summary>
    /// One financial row of a raw financial impact ingestion record: the columns of a financial
    /// impact project financial.
    /// </summary>
    public class FiIngestionProjectFinancialEntity : ProjectFinancialEntity
    {
    }
}
