using System;
using System.Text;
using Bratero.EnvisionPlatform.Library.Base.Mde;
using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Defines the <see cref="Source" />.
    /// </summary>
    public class Source : SourceEntity
    {
        /// <summary>
        /// Parameterless constructor leaves every property at its default, so SourceName is not
        /// resolved from resources here.
        /// </summary>
        public Source()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Source"/> class.
        /// </summary>
        /// <param name="sourceId">Unique identifier representing the data source type.</param>
        /// <param name="isEnabled"> Gets or sets a value indicating whether enabled.</param>
        /// <param name="sourceName">Indicates data source type name, an identifier to correspond device to data source.</param>
        /// <param name="resourceKey">The resourceKey<see cref="string"/></param>
        public Source(short sourceId, bool isEnabled, string sourceName, string resourceKey) : base(sourceId, isEnabled, sourceName, resourceKey)
        {
            // A non-blank ResourceName, set by the base constructor, takes priority and the passed
            // sourceName is ignored.
            if (!String.IsNullOrWhiteSpace(ResourceName))
            {
                // The localized lookup replaces SourceName; if the key has no entry, the resource
                // manager can return null instead of falling back to sourceName.
                SourceName = Resources.ResourceManager.GetString(ResourceName);
            }
            else
            {
                SourceName = sourceName;
            }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

    }
}
