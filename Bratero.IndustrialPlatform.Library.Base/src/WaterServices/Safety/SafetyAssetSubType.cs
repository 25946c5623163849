/*
 * Lists safety asset subtypes numbered 1 to 14, so the default value 0 names no member. Each
 * member carries a Description with display text, often spaced or parenthesized, that differs from
 * the member name.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Safety
{
    /// <summary>
    /// Repersents the Safety asset type
    /// </summary>
    public enum SafetyAssetSubType
    {
        [Description("AccountInfo")]
        AccountInfo = 1,
        [Description("Overview")]
        Overview = 2,
        [Description("Clarifier")]
        Clarifier = 3,
        [Description("Steam Trap")]
        SteamTrap = 4,
        /// <summary>
        /// The circular and rectangular flotation variants are separate members (5 and 8) whose
        /// Description text differs only in the shape in parentheses.
        /// </summary>
        [Description("Dissolved Air Flotation (circular)")]
        DissolvedAirFlotationCircular = 5,
        [Description("Evaporative Condenser")]
        EvaporativeCondenser = 6,
        [Description("Boiler")]
        Boiler = 7,
        [Description("Dissolved Air Flotation (rectangular)")]
        DissolvedAirFlotationRectangular = 8,
        [Description("Cartridge Filter")]
        CartridgeFilter = 9,
        [Description("Dissolved Air Flotation PO4(rectangular)")]
        DissolvedAirFlotationPO4Rectangular = 10,
        [Description("Cooling Tower")]
        CoolingTower = 11,
        [Description("Condensate")]
        Condensate = 12,
        [Description("Dissolved Air Flotation PO4(circular)")]
        DissolvedAirFlotationPO4Circular = 13,
        /// <summary>
        /// Matching by Description must use "Feedwater tank" exactly, since it differs from the
        /// member name Feedwatertank.
        /// </summary>
        [Description("Feedwater tank")]
        Feedwatertank = 14


    }

}
