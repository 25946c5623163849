/*
 * Boiler classifications with NotSelected as the zero default; member names carry pressure ranges
 * in psig, while Description attributes carry shorter display labels.
 */
using System;

using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Graph.AssetProperties
{    
    public enum BoilerClassificationType
    {
        [Description("Not Selected")]
        NotSelected = 0,
        /// <summary>
        /// Values line up with AssetCategoryType shifted by one: Institutional is 1 here and 0
        /// there, so casting an int from one type to the other changes the category.
        /// </summary>
        [Description("Institutional")]
        InstitutionalBoiler_10_300_Psig = 1,
        [Description("Industrial_Light Pressure")]
        IndustrialLowPressureBoilers_50_300_Psig = 2,
        [Description("Industrial_ Medium Pressure")]
        IndustrialMediumPressureBoilers_300_1000_Psig = 3,
        [Description("Utility with Single Drum")]
        UtilityPowerBoilers_1000Plus_Psig = 4
    }
}
