using System;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    /// <summary>
    /// cmv customer asset
    /// </summary>
    public class CmvCustomerAsset
    {
        /// <summary>
        /// Celsius method variability customer asset id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// The name of the Celsius method variability customer asset
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Industrial platform context point id
        /// </summary>
        public long ContextPointId { get; set; }
                
        /// <summary>
        /// Industrial platform dag id
        /// </summary>
        public long DagId { get; set; }
    }
}
