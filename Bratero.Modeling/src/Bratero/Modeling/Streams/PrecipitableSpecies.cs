/*
 * Lists ten precipitable solids; each member's Description attribute holds its formula text, which
 * can differ from the member name.
 */
using System.ComponentModel;

namespace Bratero.Modeling.Streams
{
    public enum PrecipitableSpecies
    {
        [Description("Fe(OH)3")] FeOH3,
        [Description("FePO4")] FePO4,
        [Description("CaCO3")] CaCO3,
        [Description("Ca3PO42")] Ca3PO42,
        [Description("AlPO4")] AlPO4,
        [Description("Al(OH)3")] AlOH3,
        /// <summary>
        /// Here the description is only the element symbol S.
        /// </summary>
        [Description("S")] Sulfide,
        [Description("Mg(OH)2")] MagnesiumHydroxide,
        [Description("CaSO4")] CalciumSulfate,
        [Description("Ca(OH)2")] CalciumHydroxide
    }
}
