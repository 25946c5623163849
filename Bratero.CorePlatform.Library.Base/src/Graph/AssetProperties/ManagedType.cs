/*
 * Management status of an asset, with NotSelected as the zero default and display text held in
 * Description attributes.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph.AssetProperties
{
    public enum ManagedType
    {
        [Description("Not Selected")]
        NotSelected = 0,
        [Description("Velrirel Managed")]
        VelrirelManaged = 1,
        [Description("Opportunity")]
        Opportunity = 2
    }
}
