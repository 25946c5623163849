/*
 * Tank types, each with Description text such as "55-Gallon Drum (200 L)". Every member has an
 * explicit number from 0 to 21, and None is -1. Because MiniallSSPF is 0, an unset TankTypes field
 * reads as MiniallSSPF, not None.
 */
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public enum TankTypes
    {
        [Description("Mini - all SS PF")]
        MiniallSSPF = 0,
        [Description("Mini Plus - all SS PF")]
        MiniPlusallSSPF = 1,
        [Description("Junior - all SS PF")]
        JuniorallSSPF = 2,
        [Description("Senior - all SS PF")]
        SeniorallSSPF = 3,
        [Description("Mini Plus - Plastic PF")]
        MiniPlusPlasticPF = 4,
        [Description("Micro - all SS PF")]
        MicroallSSPF = 5,
        [Description("Custom Cube")]
        CustomCube = 6,
        [Description("Custom Vertical Cylinder")]
        CustomVerticalCylinder = 7,
        [Description("Custom / Bulk Tank")]
        CustomBulkTank = 8,
        [Description("Max - all SS PF")]
        MaxallSSPF = 9,
        [Description("Max - PE Lined PF")]
        MaxPELinedPF = 10,
        [Description("Senior - PE Lined PF")]
        SeniorPELinedPF = 11,
        [Description("Senior - Composite PF")]
        SeniorCompositePF = 12,
        [Description("Junior - PE Lined PF")]
        JuniorPELinedPF = 13,
        [Description("Junior - Plastic PF")]
        JuniorPlasticPF = 14,
        [Description("Mini Plus - PE Lined PF")]
        MiniPlusPELinedPF = 15,
        [Description("Mini - PE Lined PF")]
        MiniPELinedPF = 16,
        [Description("Micro Plus - Plastic PF")]
        MicroPlusPlasticPF = 17,
        [Description("Micro - PE Lined PF")]
        MicroPELinedPF = 18,
        /// <summary>
        /// Member names cannot begin with a digit, so "15-Gallon Drum" becomes GallonDrum15; text
        /// like this matches the Description, not the name.
        /// </summary>
        [Description("15-Gallon Drum")]
        GallonDrum15 = 19,
        [Description("55-Gallon Drum (200 L)")]
        GallonDrum200L = 20,
        [Description("None")]
        None = -1,
        /// <summary>
        /// Declared after None but numbered 21, continuing the run from 0 to 20 above, so
        /// declaration order differs from numeric order.
        /// </summary>
        [Description("Custom Tote Tank")]
        CustomToteTank = 21
    }
}
