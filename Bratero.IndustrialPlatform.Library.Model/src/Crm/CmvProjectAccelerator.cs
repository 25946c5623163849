using System;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    /// <summary>
    /// Accelerator credit linked to a sales-system project through CmvProjectId. The accelerator it
    /// refers to is identified by AcceleratorId.
    /// </summary>
    public class CmvProjectAccelerator
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Credit
        /// </summary>
        public double Credit { get; set; }
        /// <summary>
        /// TotalCredit
        /// </summary>
        public double TotalCredit { get; set; }
        /// <summary>
        /// AcceleratorId
        /// </summary>
        public Guid AcceleratorId { get; set; }
        /// <summary>
        /// CmvProjectId
        /// </summary>
        public Guid CmvProjectId { get; set; }

        /// <summary>
        /// Parameterless constructor leaves all ids empty and both credits at zero.
        /// </summary>
        public CmvProjectAccelerator()
        {
        }
    }
}
