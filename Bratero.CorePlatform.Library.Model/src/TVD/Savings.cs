using Bratero.CorePlatform.Library.Entity.TVD;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.CorePlatform.Library.Model.TVD
{
    /// <summary>
    /// A savings entry extending the stored entity with value and unit ids and the submitting
    /// application.
    /// </summary>
    public class Savings : SavingsEntity
    {

        /// <summary>
        /// Stores value id from Dim-ERoI_TypeValue
        /// </summary>
        public long ERoiValueId { get; set; }

        /// <summary>
        /// Stores Id from Dim-TVD_UnitValue.
        /// </summary>
        public long UnitValueId { get; set; }

        /// <summary>
        /// Stores the application from which the saving is submitted.
        /// </summary>
        public TotalValueDelivered_SourceApplication SourceApplication { get; set; }



    }
}
