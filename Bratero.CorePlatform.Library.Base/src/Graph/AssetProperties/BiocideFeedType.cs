/*
 * Biocide feed modes with display text in Description attributes; the zero default is
 * Continuousfeed, not None.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph.AssetProperties
{
    public enum BiocideFeedType
    {
        [Description("Continuous feed")]
        Continuousfeed = 0,
        [Description("Slug feed")]
        Slugfeed = 1,
        [Description("None")]
        None = 2
    }
}
