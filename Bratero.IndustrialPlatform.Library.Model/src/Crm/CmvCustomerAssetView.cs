using System;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    /// <summary>
    /// Cmv Customer Asset View
    /// </summary>
    public class CmvCustomerAssetView
    {
        /// <summary>
        /// Cmv Project Asset Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Cmv Project Etn
        /// </summary>
        public string Etn { get; set; }
    }
}
