/*
 * Lists fifteen tube materials numbered 0 to 14, each with a Description label for display.
 * Because the first member is 0, an unset value reads as 70-30 Cu-Ni rather than as no material.
 * Member names do not always match labels: MetallurgyType316SS is labelled Type 316/317 SS and
 * MetallurgyTitaniumgrades is labelled Titanium grades 1 & 2, so show the label, not ToString.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Omni
{
    public enum TubeMetallurgyType
    {
        [Description("70 - 30 Cu - Ni")]
        Metallurgy7030CuNi = 0,

        [Description("90-10 Cu-Ni")]
        Metallurgy9010CuNi = 1,

        [Description("Admiralty Metal")]
        MetallurgyAdmiraltyMetal = 2,

        [Description("Aluminum Brass")]
        MetallurgyAluminumBrass = 3,

        [Description("Aluminum Bronze")]
        MetallurgyAluminumBronze = 4,

        [Description("Arsenical Copper")]
        MetallurgyArsenicalCopper = 5,

        [Description("Cold-Rolled Low Carbon Steel")]
        MetallurgyColdRolledLowCarbonSteel = 6,

        [Description("Copper Iron 194 (Olin 194)")]
        MetallurgyCopperIronIn194 = 7,

        [Description("Titanium grades 1 & 2")]
        MetallurgyTitaniumgrades = 8,

        [Description("Type 304 SS")]
        MetallurgyType304SS = 9,

        [Description("Type 316/317 SS")]
        MetallurgyType316SS = 10,

        [Description("UNS N08367 (AL6XN)")]
        MetallurgyUNSN08367AL6XN = 11,

        [Description("UNS S43035 (TP439)")]
        MetallurgyUNSS43035TP439 = 12,

        [Description("UNS S44660 (Sea-Cure)")]
        MetallurgyUNSS44660SeaCure = 13,

        [Description("UNS S44735 (AL29-4C)")]
        MetallurgyUNSS44735AL294C = 14
    }
}
