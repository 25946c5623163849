/*
 * Manual (the zero default), Automatic or All, each with display text in a Description attribute.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum SourceType
    {
        [Description("Manual")]
        Manual = 0,
        [Description("Automatic")]
        Automatic = 1,
        [Description("All")]
        All = 2
    }
}
