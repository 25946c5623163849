using Bratero.EnvisionPlatform.Library.Base.Mde;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Source details
    /// </summary>
    public class SourceEntity
    {
        /// <summary>
        /// Gets or sets the source identifier.
        /// </summary>
        /// <value>
        /// The source identifier.
        /// </value>
        public short SourceId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the name of the source.
        /// </summary>
        /// <value>
        /// The name of the source.
        /// </value>
        public string SourceName { get; set; }

        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>
        /// The name of the resource.
        /// </value>
        public string ResourceName { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceEntity"/> class.
        /// </summary>
        public SourceEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceEntity"/> class.
        /// </summary>
        /// <param name="sourceId">The source unique identifier.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="sourceName">Name of the source.</param>
        /// <param name="resourceKey">The resource key.</param>
        public SourceEntity(short sourceId, bool isEnabled, string sourceName, string resourceKey)
        {
            // SourceId is a short, matching the short identifiers in ParameterEntryEntity and
            // ParameterReadingEntity.
            SourceId = sourceId;
            IsEnabled = isEnabled;
            SourceName = sourceName;
            // The resourceKey argument is stored in ResourceName.
            ResourceName = resourceKey;
        }
    }
}
