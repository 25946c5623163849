/*
 * Lists the products used for sludge generation, each tagged with a Description attribute holding
 * its display text. C# identifiers can't begin with a digit or contain spaces, commas or hyphens,
 * so each name starts with an underscore and replaces such characters with underscores. This makes
 * the Description, not the member name, the text to show or match. Values are implicit and rise by
 * one per member, so each member's value depends on its position.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the products used in sludge generation.
    /// </summary>
    public enum SludgeGenerationProducts
    {
        /// <summary>
        /// Numbering starts at 1, so the enum's default value 0 names no member; for example _36 is
        /// 2 and _2490 is 3.
        /// </summary>
        [Description("2")]
        _2 = 1,

        [Description("36")]
        _36,

        [Description("2490")]
        _2490,

        [Description("2495")]
        _2495,

        [Description("2953")]
        _2953,

        [Description("4954")]
        _4954,

        [Description("5381")]
        _5381,

        [Description("7014")]
        _7014,

        [Description("7134")]
        _7134,

        [Description("7135")]
        _7135,

        [Description("7735")]
        _7735,

        [Description("8100")]
        _8100,

        [Description("8105")]
        _8105,

        [Description("8117")]
        _8117,

        [Description("8130")]
        _8130,

        [Description("8131")]
        _8131,

        [Description("8133")]
        _8133,

        [Description("8136")]
        _8136,

        [Description("8140")]
        _8140,

        [Description("8155")]
        _8155,

        [Description("8156")]
        _8156,

        [Description("8157")]
        _8157,

        [Description("8158")]
        _8158,

        [Description("8159")]
        _8159,

        [Description("8176")]
        _8176,

        [Description("8177")]
        _8177,

        [Description("8180")]
        _8180,

        [Description("8185")]
        _8185,

        [Description("8186")]
        _8186,

        [Description("8187")]
        _8187,

        [Description("8190")]
        _8190,

        [Description("71257")]
        _71257,

        [Description("71259")]
        _71259,

        [Description("71264")]
        _71264,

        /// <summary>
        /// From here a suffix in the Description is joined to the code by an underscore in the
        /// identifier, so "8102 PLUS" becomes _8102_PLUS.
        /// </summary>
        [Description("8102 PLUS")]
        _8102_PLUS,

        [Description("8103 PLUS")]
        _8103_PLUS,

        [Description("8108 PLUS")]
        _8108_PLUS,

        [Description("8131 PLUS")]
        _8131_PLUS,

        /// <summary>
        /// This single value stands for two codes, and its Description lists both, separated by a
        /// comma.
        /// </summary>
        [Description("8134, 8138")]
        _8134_8138,

        [Description("8187, 1503")]
        _8187_1503,

        [Description("8799 LS")]
        _8799_LS,

        [Description("8799 PLUS")]
        _8799_PLUS,

        [Description("Alum(dry)")]
        _Alum_dry,

        [Description("ALUMINEX 1")]
        _ALUMINEX_1,

        [Description("ALUMINEX 2")]
        _ALUMINEX_2,

        [Description("ALUMINEX 3")]
        _ALUMINEX_3,

        [Description("ALUMINEX 4")]
        _ALUMINEX_4,

        [Description("ALUMINEX 5")]
        _ALUMINEX_5,

        [Description("CFL")]
        _CFL,

        [Description("CGR431")]
        _CGR431,

        [Description("CGR705")]
        _CGR705,

        [Description("CGR720")]
        _CGR720,

        /// <summary>
        /// The identifier has an underscore after the letters that the Description lacks. Replacing
        /// underscores with spaces therefore does not turn names into Descriptions.
        /// </summary>
        [Description("DT9470")]
        _DT_9470,

        [Description("DT9472")]
        _DT_9472,

        [Description("DVP1C002")]
        _DVP1C002,

        [Description("DVS1C006")]
        _DVS1C006,

        [Description("DVS1C007")]
        _DVS1C007,

        [Description("EC6036A")]
        _EC6036A,

        [Description("GR305")]
        _GR_305,

        [Description("GR308")]
        _GR_308,

        /// <summary>
        /// The Description uses a hyphen here where the identifier has an underscore.
        /// </summary>
        [Description("GR-401")]
        _GR_401,

        [Description("GR-410")]
        _GR_410,

        [Description("GR-411")]
        _GR_411,

        [Description("GR-430")]
        _GR_430,

        [Description("GR-691")]
        _GR_691,

        [Description("KL-10")]
        _KL_10,

        [Description("Liquid Alum R-3046")]
        _Liquid_Alum_R_3046,

        [Description("LS")]
        _LS,

        [Description("MMD-70017")]
        _MMD_70017,

        [Description("OS8")]
        _OS8,

        [Description("OSX")]
        _OSX,

        [Description("PK9512")]
        _PK9512,

        [Description("PK9513")]
        _PK9513,

        [Description("PK9516")]
        _PK9516,

        [Description("TP-225HS")]
        _TP_225HS,

        [Description("WT-2230")]
        _WT_2230,

        [Description("Ferric Chloride Liquid")]
        _Ferric_Chloride_Liquid,

        /// <summary>
        /// The identifier ends in lowercase "liquid" while the Description capitalizes it.
        /// </summary>
        [Description("Aluminum Chloride Liquid")]
        _Aluminum_Chloride_liquid,

        /// <summary>
        /// Adding a product after this member keeps existing values. Inserting one earlier shifts
        /// the value of every member below it.
        /// </summary>
        [Description("N-8121plus")]
        _N_8121plus,
    }
}
