using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.Data.Entity
{
    /// <summary>
    /// Enumerated System types used in Velrirel Water system UI
    /// </summary>
    public enum SystemTypes
    {
        /// <summary>
        /// Brackish system
        /// </summary>
        [Display(Name = "Brackish")]
        Brackish,
        /// <summary>
        /// Seawater system
        /// </summary>
        [Display(Name = "Seawater")]
        Seawater,
        /// <summary>
        /// Second pass Seawater system
        /// </summary>
        [Display(Name = "2nd Pass Seawater")]
        SecondPassSeawater,
        /// <summary>
        /// CWI system (its concentrate checks treat a calcium-free feed apart)
        /// </summary>
        [Display(Name = "CWI")]
        CWI,
        /// <summary>
        /// High-silica brackish system
        /// </summary>
        [Display(Name = "High Silica")]
        HighSilica
    }

    /// <summary>
    /// Enumerated Tube Metallurgy used in Velrirel Water systems.
    /// </summary>

    public enum TubeMetallurgy
    {
        /// <summary>
        /// 70-30 Cu-Ni
        /// </summary>
        [Display(Name = "70-30 Cu-Ni")]
        Cu_Ni_70_30 = 1,
        /// <summary>
        /// 90-10 Cu-Ni
        /// </summary>
        [Display(Name = "90-10 Cu-Ni")]
        Cu_Ni_90_10 = 2,
        /// <summary>
        /// Admiralty Metal
        /// </summary>
        [Display(Name = "Admiralty Metal")]
        AdmiraltyMetal = 3,
        /// <summary>
        /// Aluminium Brass
        /// </summary>
        [Display(Name = "Aluminium Brass")]
        AluminiumBrass = 4,
        /// <summary>
        /// Aluminium Bronze
        /// </summary>
        [Display(Name = "Aluminium Bronze")]
        AluminiumBronze = 5,
        /// <summary>
        /// Arsenical Copper
        /// </summary>
        [Display(Name = "Arsenical Copper")]
        ArsenicalCopper = 6,
        /// <summary>
        /// Cold-Rolled Low Carbon Steel
        /// </summary>
        [Display(Name = "Cold-Rolled Low Carbon Steel")]
        ColdRolledLowCarbonSteel = 7,
        /// <summary>
        /// Copper Iron 194 (Olin 194)
        /// </summary>
        [Display(Name = "Copper Iron 194 (Olin 194)")]
        CopperIron194 = 8,
        /// <summary>
        /// Titanium Grades 1 & 2
        /// </summary>
        [Display(Name = "Titanium grades 1&2")]
        TitaniumGrades1And2 = 9,
        /// <summary>
        /// 304 Stainless Steel
        /// </summary>
        [Display(Name = "Type 304 SS")]
        Type304SS = 10,
        /// <summary>
        /// 316 Stainless Steel
        /// </summary>
        [Display(Name = "Type 316/317 SS")]
        Type316_317SS = 11,
        /// <summary>
        /// 6XN Stainless Steel
        /// </summary>
        [Display(Name = "UNS N08367(AL6XN)")]
        UNS_N08367 = 12,
        /// <summary>
        /// 439 Stainless Steel
        /// </summary>
        [Display(Name = "UNS S43035 (TP439)")]
        UNS_S43035 = 13,
        /// <summary>
        /// Sea Cure Stainless Steel
        /// </summary>
        [Display(Name = "UNS S44660 (Sea-Cure)")]
        UNS_S44660 = 14,
        /// <summary>
        /// UNS S44735 (AL29-4C)
        /// </summary>
        [Display(Name = "UNS S44735 (AL29-4C)")]
        UNS_S44735 = 15
    }
}
