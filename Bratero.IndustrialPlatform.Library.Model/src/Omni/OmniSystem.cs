using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniSystem
    /// </summary>
    public class OmniSystem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmniSystem"/> class.
        /// </summary>
        public OmniSystem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniSystem"/> class.
        /// </summary>
        /// <param name="systemKey">The system key.</param>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="systemSubTypeId">The system sub type identifier.</param>
        public OmniSystem(long systemKey, string systemName, int systemSubTypeId)
        { 
            // Passing non-nullable arguments means that a system built through this constructor
            // always has a key and a sub type id. One built with the parameterless constructor has
            // both null. OmniAssetData is set by neither constructor and stays null until
            // assigned.
            SystemKey = systemKey;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
        }


        /// <summary>
        /// Gets or sets the system key.
        /// </summary>
        /// <value>
        /// The system key.
        /// </value>
        public long? SystemKey { get; set; }


        /// <summary>
        /// Gets or sets the type of the system sub.
        /// </summary>
        /// <value>
        /// The type of the system sub.
        /// </value>
        public int? SystemSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        public string? SystemName { get; set; }

        /// <summary>
        /// Gets or sets the omni asset data.
        /// </summary>
        /// <value>
        /// The omni asset data.
        /// </value>
        public IEnumerable<OmniAssetData>? OmniAssetData { get; set; }
    }
}
