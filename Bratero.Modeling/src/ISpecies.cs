namespace Bratero.Modeling.Species
{
    using System;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Interface for species.
    /// </summary>
    public interface ISpecies : System.IFormattable
    {
        /// <summary>
        /// Gets the molar weight of the species.
        /// </summary>
        /// <value>
        /// The molar weight of the species.
        /// </value>
        MolarMass Weight { get; }
        
        /// <summary>
        /// Gets the equivalent weight of the species.
        /// </summary>
        /// <value>
        /// The equivalent weight of the species.
        /// </value>
        MolarMass EquivalentWeight { get; }
        
        /// <summary>
        /// Gets the charge of species, if it's an ion.
        /// </summary>
        /// <value>
        /// The charge of the species.
        /// </value>
        int Charge { get; }
        
        /// <summary>
        /// Gets the full name of the species.
        /// </summary>
        /// <value>
        /// The name of the species.
        /// </value>
        string Name { get; }
        
        /// <summary>
        /// Gets the short name of the species.
        /// </summary>
        /// <value>
        /// The name of the short.
        /// </value>
        string ShortName { get; }
        
        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        SpeciesType Type { get; }
        
        /// <summary>
        /// Gets the available subunits.
        /// </summary>
        /// <value>
        /// The available subunits.
        /// </value>
        SpeciesSubunit AvailableSubunits { get; }

        /// <summary>
        /// Gets the <see cref="System.Double"/> store species concentrations in the specified subunit.
        /// </summary>
        /// <value>
        /// The concentration in specified subunit.
        /// </value>
        double this[SpeciesSubunit subunit] { get; }

        /// <summary>
        /// Gets the abbreviation based on subunit.
        /// </summary>
        /// <param name="subunit">The subunit to retrieve the abbreviation for.</param>
        /// <returns>The abbreviation for the specified subunit.</returns>
        string Abbreviation(SpeciesSubunit subunit);

        /// <summary>
        /// Gets the description for the species and subunit.
        /// </summary>
        /// <param name="subunit">The subunit to retrieve the description for.</param>
        /// <returns>The description for the specified subunit.</returns>
        string Description(SpeciesSubunit subunit);

        /// <summary>
        /// Converts species mass fractions into molar concentration with respect to specified solvent.
        /// </summary>
        /// <param name="solvent">The solvent object to use for conversion.</param>
        /// <returns>The concentration for the species with respect to new solvent.</returns>
        MolarConcentration ToMolarConcentration(Density solvent);

        /// <summary>
        /// Converts species molar concentration base on specified solvent into mass fraction.
        /// </summary>
        /// <param name="concentration">The concentration of species.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>The concentration for the species with respect to weight fraction.</returns>
        ISpecies FromMolarConcentration(MolarConcentration concentration, Density solvent);

        /// <summary>
        /// Converts the specified solvent of species to the specified solvent.
        /// </summary>
        /// <param name="substanceDensity">The material density of substance existing the solvent.</param>
        /// <returns>The concentration for the species with respect to specified solvent.</returns>
        Density ToDensity(Density substanceDensity);

        /// <summary>
        /// Converts from the specified solvent to the solvent of solvent.
        /// </summary>
        /// <param name="speciesDensity">The material density of species.</param>
        /// <param name="substanceDensity">The material density of substance.</param>
        /// <returns>The concentration for the species with respect to specified solvent.</returns>
        ISpecies FromDensity(Density speciesDensity, Density substanceDensity);

        /// <summary>
        /// Applies the scaling factor to all mass fractions in the species.
        /// </summary>
        /// <param name="factor">The scaling factor.</param>
        /// <returns>The scaled ISpecies.</returns>
        ISpecies ApplyFactor(double factor);
    }

    /// <summary>
    /// The species subunit enumerator.
    /// </summary>
    [Flags]
    public enum SpeciesSubunit : long
    {
        /// <summary>
        /// Mass fraction subunit.
        /// </summary>
        MassFraction = 0,

        /// <summary>
        /// Percentage subunit.
        /// </summary>
        Percent = 1 << 0,

        /// <summary>
        /// PPM subunit.
        /// </summary>
        Ppm = 1 << 1,

        /// <summary>
        /// PPB subunit.
        /// </summary>
        Ppb = 1 << 2,

        /// <summary>
        /// PPM as CaCO3 subunit.
        /// </summary>
        PpmAsCaCO3 = 1 << 3,

        /// <summary>
        /// PPM as N subunit.
        /// </summary>
        PpmAsN = 1 << 4,

        /// <summary>
        /// PPM as P subunit.
        /// </summary>
        PpmAsP = 1 << 5,

        /// <summary>
        /// PPM as PO43- subunit.
        /// </summary>
        PpmAsPO4 = 1 << 6,

        /// <summary>
        /// PPM as NH3 subunit.
        /// </summary>
        PpmAsNH3 = 1 << 7,

        /// <summary>
        /// PPM as Cl2 subunit.
        /// </summary>
        PpmAsCl2 = 1 << 8,

        /// <summary>
        /// PPB as CaCO3 subunit.
        /// </summary>
        PpbAsCaCO3 = 1 << 9,

        /// <summary>
        /// PPM as Mo subunit.
        /// </summary>
        PpmAsMo = 1 << 10,

        /// <summary>
        /// mg/L subunit.
        /// </summary>
        MilligramPerLiter = 1 << 11,

        /// <summary>
        /// µg/L subunit.
        /// </summary>
        MicrogramPerLiter = 1 << 12,

        /// <summary>
        /// mg/L as CaCO3 subunit.
        /// </summary>
        MilligramPerLiterAsCaCO3 = 1 << 13,

        /// <summary>
        /// µg/L as CaCO3 subunit.
        /// </summary>
        MicrogramPerLiterAsCaCO3 = 1 << 14,

        /// <summary>
        /// mg/L as N subunit.
        /// </summary>
        MilligramPerLiterAsN = 1 << 15,

        /// <summary>
        /// mg/L as P subunit.
        /// </summary>
        MilligramPerLiterAsP = 1 << 16,

        /// <summary>
        /// PPM as MoO4 subunit.
        /// </summary>
        PpmAsMoO4 = 1 << 17,

        /// <summary>
        /// PPB as MoO4 subunit.
        /// </summary>
        PpbAsMoO4 = 1 << 18,

        /// <summary>
        /// mg/L as PO4 subunit.
        /// </summary>
        MilligramPerLiterAsPO4 = 1 << 19,

        /// <summary>
        /// µg/L as PO4 subunit.
        /// </summary>
        MicrogramPerLiterAsPO4 = 1 << 20,

        /// <summary>
        /// French degree of hardness.
        /// </summary>
        FrenchDegreeHardness = 1 << 21,

        /// <summary>
        /// German degree of hardness.
        /// </summary>
        GermanDegreeHardness = 1 << 22,

        /// <summary>
        /// mg/L for seawater - Conversion differences between seawater and process water- CR1421-98
        /// </summary>
        MilligramPerLiter_SeaWater = 1 << 23,

        /// <summary>
        /// mg/L as CaCO3 for seawater - Conversion differences between seawater and process water- CR1421-98
        /// </summary>
        MilligramPerLiterAsCaCO3_SeaWater = 1 << 24,

        /// <summary>
        /// mg/L as PO4 for seawater - Conversion differences between seawater and process water- CR1421-98
        /// </summary>
        MilligramPerLiterAsPO4_SeaWater = 1 << 25,

        /// <summary>
        /// mg/L as P for seawater - Conversion differences between seawater and process water- CR1421-98
        /// </summary>
        MilligramPerLiterAsP_SeaWater = 1 << 26,

        /// <summary>
        /// mg/L as N for seawater - Conversion differences between seawater and process water- CR1421-98
        /// </summary>
        MilligramPerLiterAsN_SeaWater = 1 << 27,

        /// <summary>
        /// meq/L subunit.
        /// </summary>
        MilliEquivalentPerLiter = 1L << 28,

        /// <summary>
        /// Parts per thousand subunit.
        /// </summary>
        PartsPerThousand = 1L << 29,

        /// <summary>
        /// PPB as N subunit.
        /// </summary>
        PpbAsN = 1L << 30,

        /// <summary>
        /// PPB as NH3 subunit.
        /// </summary>
        PpbAsNH3 = 1L << 31,

        /// <summary>
        /// mg/L as NH3 subunit.
        /// </summary>
        MilligramPerLiterAsNH3 = 1L << 32,

        /// <summary>
        /// µg/L as N subunit.
        /// </summary>
        MicrogramPerLiterAsN = 1L << 33,

        /// <summary>
        /// µg/L as NH3 subunit.
        /// </summary>
        MicrogramPerLiterAsNH3 = 1L << 34,

        /// <summary>
        /// mmol per kg of water subunit.
        /// </summary>
        MilliMolePerKGH2O = 1L << 35,

        /// <summary>
        /// mmol per mol of water subunit.
        /// </summary>
        MilliMolePerMoleH2O = 1L << 36,

        /// <summary>
        /// mmol per 100 mol of water subunit.
        /// </summary>
        MilliMolePerHundredMoleH2O = 1L << 37,

        /// <summary>
        /// All subunits available.
        /// </summary>
        All = MassFraction | Percent | Ppm | Ppb | PpmAsCaCO3 | PpmAsN | PpmAsP | PpmAsPO4 | PpmAsNH3 |
              PpmAsCl2 | PpbAsCaCO3 | PpmAsMo | MilligramPerLiter | MicrogramPerLiter | MilligramPerLiterAsCaCO3 | MicrogramPerLiterAsCaCO3 |
              MilligramPerLiterAsN | MilligramPerLiterAsP | PpmAsMoO4 | PpbAsMoO4 | MilligramPerLiterAsPO4 | MicrogramPerLiterAsPO4 |
              FrenchDegreeHardness | GermanDegreeHardness | MilligramPerLiter_SeaWater | MilligramPerLiterAsCaCO3_SeaWater | MilligramPerLiterAsPO4_SeaWater | MilligramPerLiterAsP_SeaWater | MilligramPerLiterAsN_SeaWater |
              MilliEquivalentPerLiter | PartsPerThousand | PpbAsN | PpbAsNH3 | MilligramPerLiterAsNH3 | MicrogramPerLiterAsN | MicrogramPerLiterAsNH3 | MilliMolePerKGH2O | MilliMolePerMoleH2O | MilliMolePerHundredMoleH2O
    }

    /// <summary>
    /// The species type enumerator.
    /// </summary>
    /// <remarks>This enumerator was troublesome in the future to use in CybeDor so converted the value from plural ("Cations", "Anions")
    /// to singular noun. This removed any conflict.
    /// </remarks>
    public enum SpeciesType
    {
        /// <summary>
        /// Null value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Anion water species.
        /// </summary>
        Anion = 1,

        /// <summary>
        /// Cation water species.
        /// </summary>
        Cation = 2,

        /// <summary>
        /// Volatile water species.
        /// </summary>
        Volatile = 3,

        /// <summary>
        /// Other water species.
        /// </summary>
        Other = 4,

        /// <summary>
        /// Solid water species.
        /// </summary>
        Solid = 5,
    }
}
