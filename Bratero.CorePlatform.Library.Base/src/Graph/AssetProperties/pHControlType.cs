/*
 * Ways pH is controlled, with NopHControl as the zero default and each member's display text held
 * in its Description attribute.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph.AssetProperties
{
    public enum pHControlType
    {
        [Description("No pH control")]
        NopHControl = 0,
        [Description("pH control via 3D TRASAR")]
        pHControlVia3dTrasar = 1,
        [Description("pH control via external controller")]
        pHControlViaExternalController = 2
    }
}
