// ------------------------------------------------------------------------ //
// This file was generated. Any changes you make will be lost if it is      //
// regenerated.                                                             //
// ------------------------------------------------------------------------ //
using System.CodeDom.Compiler;
using Bratero.Modeling.Data.Entity;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    public partial struct Ethane : ISpecies
    {
        /// <summary>
        /// ToTypeSubunit maps a SpeciesSubunit to this enum by name through Enum.Parse, so each
        /// member name must match a SpeciesSubunit name exactly, or parsing throws.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// The static constructor passes eleven factors in this member order, and this first
            /// position holds 1.0; mValue is itself a plain ratio, as FromDensity divides one
            /// density by another.
            /// </summary>
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            PpmAsCaCO3 = 4,
            PpbAsCaCO3 = 5,
            MilligramPerLiter = 6,
            MicrogramPerLiter = 7,
            MilligramPerLiterAsCaCO3 = 8,
            MicrogramPerLiterAsCaCO3 = 9,
            MilliEquivalentPerLiter = 10,
        }
    }
}

namespace Bratero.Modeling.Species
{
    public partial struct Ethanol : ISpecies
    {
        /// <summary>
        /// Ethanol's AvailableSubunits leaves out the four AsCaCO3 members, yet they stay here
        /// because its static constructor still builds the same eleven-factor list.
        /// </summary>
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            PpmAsCaCO3 = 4,
            PpbAsCaCO3 = 5,
            MilligramPerLiter = 6,
            MicrogramPerLiter = 7,
            MilligramPerLiterAsCaCO3 = 8,
            MicrogramPerLiterAsCaCO3 = 9,
            MilliEquivalentPerLiter = 10,
        }
    }
}

namespace Bratero.Modeling.Species
{
    public partial struct EthylAcetylene : ISpecies
    {
        /// <summary>
        /// Same member order as Ethane's, matching the factor order passed in EthylAcetylene's
        /// static constructor.
        /// </summary>
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            PpmAsCaCO3 = 4,
            PpbAsCaCO3 = 5,
            MilligramPerLiter = 6,
            MicrogramPerLiter = 7,
            MilligramPerLiterAsCaCO3 = 8,
            MicrogramPerLiterAsCaCO3 = 9,
            MilliEquivalentPerLiter = 10,
        }
    }
}
