using System.Collections.Generic;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Xunit;
using EntitySpecies = Bratero.Modeling.Data.Entity.Products.Species;
using CompoundSpecies = Bratero.Modeling.Data.Entity.Products.CompoundSpecies;

namespace Species.Tests
{
    public class SpeciesMathTests
    {
        static readonly Density Water = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);

        [Fact]
        public void MassFractionAndMolarConcentrationConvertAtDensity()
        {
            // 40.078 mg/L of calcium in 1000 kg/m3 water is 1 mmol/L.
            var ca = new Calcium(40.078, SpeciesSubunit.MilligramPerLiter);
            var mc = ca.ToMolarConcentration(Water);
            Assert.Equal(1e-3, mc[MolarConcentration.Subunit.mole_per_liter], 9);

            // The same molarity in a denser liquid is a smaller mass fraction.
            var back = Calcium.FromMolarConcentration(mc, new Density(1250, Density.Subunit.kilogram_per_cubic_meter));
            Assert.Equal(40.078 / 1.25, back[SpeciesSubunit.Ppm], 6);

            // Glutaraldehyde, C5H8O2, is 100.116 g/mol.
            Assert.Equal(1e-3, new Glutaraldehyde(100.116, SpeciesSubunit.MilligramPerLiter).ToMolarConcentration(Water)[MolarConcentration.Subunit.mole_per_liter], 6);
        }

        [Theory]
        [InlineData(100, SpeciesSubunit.Ppm, 1000, 0.1)]
        [InlineData(50, SpeciesSubunit.PpmAsCaCO3, 2000, 0.040043)]
        public void SpeciesTimesMassRateGivesSpeciesFlow(double value, SpeciesSubunit unit, double kgPerHour, double expected)
        {
            var flow = new Calcium(value, unit) * new MassRate(kgPerHour, MassRate.Subunit.kilogram_per_hour);
            Assert.Equal(expected, flow[MassRate.Subunit.kilogram_per_hour], 5);
            Assert.Equal(flow, new MassRate(kgPerHour, MassRate.Subunit.kilogram_per_hour) * new Calcium(value, unit));
        }

        [Fact]
        public void FerrousPlusFerricIsTotalIron()
        {
            var fe = new FerrousIron(2, SpeciesSubunit.Ppm) + new FerricIron(3, SpeciesSubunit.Ppm);
            Assert.Equal(5, fe[SpeciesSubunit.Ppm], 9);
            // Total iron is counted as Fe, 55.845 g/mol.
            Assert.Equal(5 / 55.845 * 1e-3, fe.ToMolarConcentration(Water)[MolarConcentration.Subunit.mole_per_liter], 9);
        }

        [Fact]
        public void CompoundSpeciesConvertsBetweenBases()
        {
            // Sulfite oxidised to sulfate (as the cooling tower does): equal charges, so the molar ratio.
            var so3 = new CompoundSpecies { MassFraction = 0.3, Species = new EntitySpecies { ShortName = "SO3" } };
            var so4 = so3.Convert(Sulfite.Zero, Sulfate.Zero);
            Assert.Equal("SO4", so4.Species.ShortName);
            Assert.Equal(0.3 * 96.0626 / 80.056, so4.MassFraction, 3);
            Assert.Equal(0.3, so4.Convert(Sulfate.Zero, Sulfite.Zero).MassFraction, 12);

            // Acetate to TOC uses the carbon mass of acetate (2 C per 59.04 g/mol).
            var ac = new CompoundSpecies { MassFraction = 0.5, Species = new EntitySpecies { ShortName = "Ac" } };
            Assert.Equal(0.5 * 24.02162737 / 59.04402, ac.Convert(Acetate.Zero, TotalOrganicCarbon.Zero).MassFraction, 4);

            // Hydroxide becomes negative hydrogen; species of other bases are copied unchanged.
            var list = new List<CompoundSpecies> { new CompoundSpecies { MassFraction = 0.017, Species = new EntitySpecies { ShortName = "OH" } }, ac };
            var converted = CompoundSpeciesExt.Convert(list, Hydroxide.Zero, Hydrogen.Zero);
            Assert.True(converted[0].MassFraction < 0);
            Assert.Equal(0.5, converted[1].MassFraction);
            Assert.NotSame(ac, converted[1]);
        }
    }
}
