using System;
using Bratero.Speciation;
using Velrirel.Numerics.SI;
using Xunit;

namespace Speciation.Tests
{
    public class MinEqlTests
    {
        // 25 C log K of the data: H2O = OH- + H+ -13.998, HCO3- 10.33, H2CO3 16.681; with temperature
        // they follow PHREEQC's analytic expressions (phreeqc.dat, Plummer and Busenberg 1982).
        const double PK1 = 16.681 - 10.33;
        const double PK2 = 10.33;

        static double Ratio(MinEql me, Species a, Species b) => me.GetSpeciesData((int)a) / me.GetSpeciesData((int)b);

        [Theory]
        [InlineData(25.0, 6.999)]   // pKw / 2
        [InlineData(60.0, 6.515)]   // published pKw at 60 C 13.03 (phreeqc.dat analytic), / 2
        public void PureWaterIsNeutral(double tempC, double expectedpH)
        {
            var me = new MinEql(tempC);
            Assert.Equal(expectedpH, me.SolvedpH(), 3);
        }

        [Fact]
        public void CarbonateSplitAtFixedpH()
        {
            // Low alkalinity keeps activity coefficients near 1, so the split follows pK1 and pK2.
            var me = new MinEql(25);
            me.FromAnalyticalInput(8.3, 0.1, false);
            Assert.Equal(8.3, me.SolvedpH(), 6);
            Assert.Equal(Math.Pow(10, 8.3 - PK1), Ratio(me, Species.HCO3, Species.H2CO3_II), Math.Pow(10, 8.3 - PK1) * 0.03);
            Assert.Equal(Math.Pow(10, 8.3 - PK2), Ratio(me, Species.CO3, Species.HCO3), Math.Pow(10, 8.3 - PK2) * 0.05);
        }

        [Theory]
        [InlineData(25.0, 6.35, 10.33)]
        [InlineData(60.0, 6.29, 10.14)]     // pK1 has its minimum near 60 C (Plummer and Busenberg 1982)
        [InlineData(80.0, 6.34, 10.13)]
        public void CarbonateConstantsFollowTemperature(double tempC, double pK1, double pK2)
        {
            // I ~ 1e-4: log gamma of HCO3- and CO3-- stays under 0.02.
            var me = new MinEql(tempC);
            me.FromAnalyticalInput(8.3, 0.1, false);
            Assert.Equal(pK1, 8.3 - Math.Log10(Ratio(me, Species.HCO3, Species.H2CO3_II)), 0.02);
            Assert.Equal(pK2, 8.3 - Math.Log10(Ratio(me, Species.CO3, Species.HCO3)), 0.02);
        }

        [Fact]
        public void pHReadHotConvertsTo25C()
        {
            // 021 reads the pH and alkalinity at the stream temperature, then re-solves the totals at 25 C.
            // By hand with the published constants (closed system, Davies): 0.8 meq/L read at pH 7.8 and 80 C is pH 8.13 at 25 C.
            var me = new MinEql(80);
            me.FromAnalyticalInput(7.8, 0.8, false);
            me.Temp = new Temperature(25, Temperature.Subunit.Celsius);
            Assert.Equal(8.13, me.SolvedpH(), 0.02);
        }

        [Fact]
        public void AlkalinityFixesCarbonateAndSolvedTotalsReproduceIt()
        {
            // pH 7, 1 meq/L: alk = TC (a1(7) - a1(4) + 2 a2(7)) + OH - H, a1(7) = 1/(1 + 10^(pK1-7)) -> TC = 1.23 mM
            var me = new MinEql(25);
            me.FromAnalyticalInput(7.0, 1.0, false);
            Assert.Equal(1.23e-3, me.GetComponentInputConcentration(Components.CO3), 3.5e-5);
            Assert.Equal(1e-3, me.GetMolarAlkalinity(MinEql.MAlkalinityEndpointpH)[MolarConcentration.Subunit.mole_per_liter], 1e-8);

            // Re-solved from the totals alone (proton balance), the pH comes back.
            var again = new MinEql(25);
            again.AssignInput(Components.CO3, me.GetComponentInputConcentration(Components.CO3));
            again.AssignInput(Components.H, me.GetComponentInputConcentration(Components.H));
            Assert.Equal(7.0, again.SolvedpH(), 5);
        }

        [Fact]
        public void SodiumBicarbonateSolutionSolvesTopHOfAmpholyte()
        {
            // 1 mM NaHCO3, proton total 1 mM. Proton balance H2CO3 + H = CO3 + OH:
            // [H]^2 = K1 (K2 C + Kw) / (K1 + C) -> pH 8.30 at unit activity, ~8.27 with Davies (I = 1 mM).
            var me = new MinEql(25);
            me.AssignInput(Components.Na, 1e-3);
            me.AssignInput(Components.CO3, 1e-3);
            me.AssignInput(Components.H, 1e-3);
            Assert.InRange(me.SolvedpH(), 8.25, 8.29);
        }

        [Fact]
        public void CalciteSaturationOfHardWater()
        {
            // Ca 100 mg/L, alkalinity 4 meq/L (200 mg/L as CaCO3), pH 7.5, 25 C. By hand (Davies, I ~ 0.007):
            // log a(Ca) = -2.60 - 0.15, log a(CO3) = log a(HCO3) + 7.5 - 10.33 = -2.45 - 2.83, log IAP/Ksp = 8.48 - 2.75 - 5.28 = 0.45
            var me = new MinEql(25);
            me.AssignInput(Components.Ca, 100.0 / 40078.0);
            me.FromAnalyticalInput(7.5, 4.0, false);
            double sr = me.ScalingIndexAtT(me.Temp)[(int)Species.CaCO3_VI];
            Assert.InRange(sr, 2.2, 3.2);
            // Retrograde solubility: the same water is more supersaturated when heated.
            Assert.True(me.ScalingIndexAtT(new Temperature(60, Temperature.Subunit.Celsius))[(int)Species.CaCO3_VI] > 1.5 * sr);
            // Aragonite is the less stable polymorph.
            Assert.True(me.ScalingIndexAtT(me.Temp)[(int)Species.CaCO3_VI_Aragonite] < sr);

            // 0.45 pH units lower the carbonate ion 10^0.45 times: the water is just saturated.
            var saturated = new MinEql(25);
            saturated.AssignInput(Components.Ca, 100.0 / 40078.0);
            saturated.FromAnalyticalInput(7.05, 4.0, false);
            Assert.InRange(saturated.ScalingIndexAtT(saturated.Temp)[(int)Species.CaCO3_VI], 0.8, 1.25);
        }

        [Theory]
        [InlineData(25.0, 0.51, 8.48)]
        [InlineData(80.0, 0.57, 8.99)]    // published calcite pKsp (phreeqc.dat analytic, Plummer and Busenberg 1982)
        public void PrecipitatedCalciteLeavesItsSolubilityProduct(double tempC, double daviesA, double pKsp)
        {
            var me = new MinEql(tempC);
            me.AssignInput(Components.Ca, 2e-3);
            me.FromAnalyticalInput(8.3, 4.0, false);
            me.ModifySpecies(Species.CaCO3_VI, SpeciesClass.PrecipitableSolid, MinEql.NotSupplied, MinEql.NotSupplied);
            double s = Math.Sqrt(me.IonicStrength());
            double logGamma2 = -4 * daviesA * (s / (1 + s) - 0.3 * me.IonicStrength());   // Davies, divalent ions
            Assert.Equal(-pKsp, Math.Log10(me.GetSpeciesData((int)Species.Ca) * me.GetSpeciesData((int)Species.CO3)) + 2 * logGamma2, 0.02);
        }

        [Theory]
        [InlineData(Components.Na, Components.Cl, 0.01, 0.0100)]     // 1:1 salt, no ion pair in the data
        [InlineData(Components.Mg, Components.SO4, 0.01, 0.0295)]    // 2:2 salt: 0.04 less the MgSO4 pair (K' = 10^2.25 g2^2 ~ 49 -> free 7.4 mM)
        public void IonicStrength(Components cation, Components anion, double molar, double expected)
        {
            var me = new MinEql(25);
            me.AssignInput(cation, molar);
            me.AssignInput(anion, molar);
            Assert.Equal(expected, me.IonicStrength(), 2e-4);
        }

        [Theory]
        [InlineData(-1.0)]
        [InlineData(301.0)]
        public void TemperatureOutside0To300Throws(double tempC)
        {
            Assert.Throws<MinEqlTemperatureException>(() => new MinEql(tempC));
            var me = new MinEql(25);
            Assert.Throws<MinEqlTemperatureException>(() => me.Temp = new Temperature(tempC, Temperature.Subunit.Celsius));
        }

        [Fact]
        public void NonCarbonateAlkalinityAboveReportedThrowsUnlesspHDominates()
        {
            // pH 10 alone gives 0.1 meq/L of hydroxide alkalinity, more than the 0.05 reported.
            Assert.Throws<MinEqlAlkalinityException>(() => new MinEql(25).FromAnalyticalInput(10.0, 0.05, false));

            var me = new MinEql(25);
            me.FromAnalyticalInput(10.0, 0.05, true);
            Assert.Equal(0, me.GetComponentInputConcentration(Components.CO3));
            Assert.Equal(10.0, me.SolvedpH(), 6);
        }

        [Fact]
        public void MAndPAlkalinityFixpH()
        {
            // 1 mM Na2CO3 titrates to M = 2 meq/L and P ~ 1 meq/L; solving back from M and P gives its pH.
            var water = new MinEql(25);
            water.AssignInput(Components.CO3, 1e-3);
            double pH = water.SolvedpH();
            double m = 1000 * water.GetMolarAlkalinity(MinEql.MAlkalinityEndpointpH)[MolarConcentration.Subunit.mole_per_liter];
            double p = 1000 * water.GetMolarAlkalinity(MinEql.PAlkalinityEndpointpH)[MolarConcentration.Subunit.mole_per_liter];
            Assert.Equal(2.0, m, 2);

            var me = new MinEql(25);
            me.FromAnalyticalInput(9.0, m, p, false);
            Assert.Equal(pH, me.SolvedpH(), 3);
        }

        [Fact]
        public void ForcedPrecipitationBringsSolidToSaturation()
        {
            var me = new MinEql(25);
            me.AssignInput(Components.Ca, 100.0 / 40078.0);
            me.FromAnalyticalInput(8.5, 4.0, false);
            me.ModifySpecies(Species.CaCO3_VI, SpeciesClass.PrecipitableSolid, MinEql.NotSupplied, MinEql.NotSupplied);
            Assert.True(me.GetSpeciesData((int)Species.CaCO3_VI) > 0);
            Assert.Equal(1, me.ScalingIndexAtT(me.Temp)[(int)Species.CaCO3_VI], 6);
            double precipitated = me.GetSpeciesData((int)Species.CaCO3_VI);

            // 021 passes K multiplication factors: a 10 times larger solubility product leaves more dissolved.
            me.ModifySpecies(Species.CaCO3_VI, SpeciesClass.PrecipitableSolid, StaticData.GetLogKWithKMultiplication(Species.CaCO3_VI, 10), MinEql.NotSupplied);
            Assert.InRange(me.GetSpeciesData((int)Species.CaCO3_VI), precipitated * 0.1, precipitated * 0.9);

            me.RemoveSpeciesMod(Species.CaCO3_VI);
            Assert.Equal(0, me.GetSpeciesData((int)Species.CaCO3_VI));
        }

        [Fact]
        public void ComCallSequence()
        {
            var com = new MinEqlCOM();
            com.Initialize(25, 5);
            com.AssignComponent((int)Components.Ca, 2.5e-3);
            com.FromAnalyticalInput(7.5, 4.0, false);
            Assert.True(com.Solved);
            Assert.Equal(7.5, com.SolvedpH(), 6);
            Assert.Equal(25, com.Temp, 9);
            Assert.InRange(com.IonicStrength(), 0.005, 0.01);
            int ca = com.ComponentIndex((int)Components.Ca);
            Assert.InRange(com.ComponentEquilConcentration(ca), 2.0e-3, 2.5e-3);
            Assert.InRange(com.GetSpeciesData((int)Species.HCO3), 3.5e-3, 4.0e-3);
            com.CalculateScalingIndicesAtT(25);
            com.CalculateScalingIndicesAtpH(8.5);
            Assert.True(com.GetScalingIndiceAtpH((int)Species.CaCO3_VI) > 3 * com.GetScalingIndiceAtT((int)Species.CaCO3_VI));
        }
    }
}
