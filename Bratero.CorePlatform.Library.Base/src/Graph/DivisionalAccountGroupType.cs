/*
 * Divisional account groups coded 0 to 10, with All as the zero default; Description attributes
 * hold the display names.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum DivisionalAccountGroupType
    {
        [Description("All")]
        All = 0,
        /// <summary>
        /// The display text differs from the member name, so matching on the Description must use
        /// "Velrirel Water", not CybeDor.
        /// </summary>
        [Description("Velrirel Water")]
        CybeDor = 1,
        [Description("Institutional")]
        Institutional = 2,
        /// <summary>
        /// Likewise, Energy displays as "Energy Services" and Speciality uses its own display
        /// spelling below.
        /// </summary>
        [Description("Energy Services")]
        Energy = 3,
        [Description("Food & Beverage")]
        FoodAndBeverage = 4,
        [Description("Healthcare")]
        Healthcare = 5,
        [Description("Speciality & Services")]
        SpecialityAndServices = 6,
        [Description("Textile Care")]
        TextileCare = 7,
        [Description("Paper")]
        Paper = 8,
        [Description("Other Divisions")]
        OtherDivisions = 9,
        [Description("Life Sciences")]
        LifeSciences = 10
    }
}
