/*
 * Manually entered data sources; values match the same-named members of ContextPointCommonSubType,
 * and zero matches no member.
 */
using System.ComponentModel;
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ManualDataSourceType
    {
        [Description("LIMS")]
        Lims = 1,
        /// <summary>
        /// The display text "E-DATA" differs from the member name Mde.
        /// </summary>
        [Description("E-DATA")]
        Mde = 2,
        Transcendance = 3,
        InventoryDelivery = 9,
        [Description("Partner Data")]
        PartnerData = 65,
        [Description("Downstream E-Data")]
        DownstreamEData = 66,
        Synlab = 10,
        Eurofins = 11
    }
}
