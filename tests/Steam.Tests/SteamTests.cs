/*
 * Checks the Steam97 water and steam model, its Saturation functions and the Transport functions
 * against reference values and against their own round trips. The helpers build pressures and
 * temperatures, and Rel measures each result's relative error against a fixed tolerance. Steam97
 * is built either from a pair of properties or from a property and a quality. The tests then
 * re-solve the same state through SetState from every other pair, step it with Add, or push it out
 * of range. The Transport functions take density and temperature directly and are tested apart
 * from Steam97.
 */
using System;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using Velrirel.Thermo;
using Xunit;

namespace Steam.Tests
{
    public class SteamTests
    {
        // The tables give nine digits.
        private const double Tol = 1E-08;

        private static Pressure MPa(double v) => new Pressure(v, Pressure.Subunit.megapascal);
        private static Temperature K(double v) => new Temperature(v, Temperature.Subunit.kelvin);
        /// <summary>
        /// Relative error as |actual / expected − 1|; for example, 1.00000002 against 1 gives 2E-08
        /// and fails Tol. An expected value of zero would give Infinity or NaN, and either fails
        /// every `&lt; tolerance` check, so every expected value in the data is nonzero.
        /// </summary>
        private static double Rel(double actual, double expected) => Math.Abs(actual / expected - 1);

        // IF97 Tables 5 (region 1), 15 (region 2) and 42 (region 5): T, p, v, h, s, cp, w.
        [Theory]
        [InlineData(300, 3, 0.100215168e-2, 0.115331273e3, 0.392294792, 0.417301218e1, 0.150773921e4)]
        [InlineData(300, 80, 0.971180894e-3, 0.184142828e3, 0.368563852, 0.401008987e1, 0.163469054e4)]
        [InlineData(500, 3, 0.120241800e-2, 0.975542239e3, 0.258041912e1, 0.465580682e1, 0.124071337e4)]
        [InlineData(300, 0.0035, 0.394913866e2, 0.254991145e4, 0.852238967e1, 0.191300162e1, 0.427920172e3)]
        [InlineData(700, 0.0035, 0.923015898e2, 0.333568375e4, 0.101749996e2, 0.208141274e1, 0.644289068e3)]
        [InlineData(700, 30, 0.542946619e-2, 0.263149474e4, 0.517540298e1, 0.103505092e2, 0.480386523e3)]
        [InlineData(1500, 0.5, 0.138455090e1, 0.521976855e4, 0.965408875e1, 0.261609445e1, 0.917068690e3)]
        [InlineData(1500, 30, 0.230761299e-1, 0.516723514e4, 0.772970133e1, 0.272724317e1, 0.928548002e3)]
        [InlineData(2000, 30, 0.311385219e-1, 0.657122604e4, 0.853640523e1, 0.288569882e1, 0.106736948e4)]
        public void Regions125_MatchIF97VerificationValues(double t, double p, double v, double h, double s, double cp, double w)
        {
            // Each property is read in the table's own subunit, so the indexer's conversion is
            // part of what is checked. All five properties must come within Tol.
            var steam = new Steam97(MPa(p), K(t));
            Assert.True(Rel(steam.SpecificVolume[SpecificVolume.Subunit.cubic_meter_per_kilogram], v) < Tol);
            Assert.True(Rel(steam.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram], h) < Tol);
            Assert.True(Rel(steam.Entropy[SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin], s) < Tol);
            Assert.True(Rel(steam.HeatCapacity[SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin], cp) < Tol);
            Assert.True(Rel(steam.SonicVelocity[Velocity.Subunit.meter_per_second], w) < Tol);
        }

        // IF97 Table 33 gives p from (rho, T); Steam97 goes back from (p, T) through v(p, T).
        [Theory]
        [InlineData(650, 500, 0.255837018e2, 0.186343019e4, 0.405427273e1, 0.502005554e3)]
        [InlineData(650, 200, 0.222930643e2, 0.237512401e4, 0.485438792e1, 0.383444594e3)]
        [InlineData(750, 500, 0.783095639e2, 0.225868845e4, 0.446971906e1, 0.760696041e3)]
        public void Region3_MatchesIF97VerificationValues(double t, double rho, double p, double h, double s, double w)
        {
            var steam = new Steam97(MPa(p), K(t));
            // Density is taken as 1 / v because Steam97 only exposes SpecificVolume. The tolerance
            // here is 1E-07, ten times Tol.
            Assert.True(Rel(1 / steam.SpecificVolume[SpecificVolume.Subunit.cubic_meter_per_kilogram], rho) < 1E-07);
            Assert.True(Rel(steam.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram], h) < 1E-07);
            Assert.True(Rel(steam.Entropy[SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin], s) < 1E-07);
            Assert.True(Rel(steam.SonicVelocity[Velocity.Subunit.meter_per_second], w) < 1E-07);
        }

        // IF97 Tables 35 and 36.
        [Theory]
        [InlineData(300, 0.353658941e-2)]
        [InlineData(500, 0.263889776e1)]
        [InlineData(600, 0.123443146e2)]
        public void Saturation_PressureFromTemperature(double t, double p)
        {
            // A fresh Saturation is made for each call, so the test relies on no state carried
            // between calls.
            Assert.True(Rel(new Saturation().Pressure(K(t))[Pressure.Subunit.megapascal], p) < 1E-08);
        }

        [Theory]
        [InlineData(0.1, 0.372755919e3)]
        [InlineData(1, 0.453035632e3)]
        [InlineData(10, 0.584149488e3)]
        public void Saturation_TemperatureFromPressure(double p, double t)
        {
            // This is the inverse of the previous test; the 1 MPa row is reused below as the
            // saturation temperature for the two-phase state.
            Assert.True(Rel(new Saturation().Temperature(MPa(p))[Temperature.Subunit.kelvin], t) < 1E-08);
        }

        // One state in each of regions 1, 2 and 3 (region 5 lies above the solvers' span). In the
        // liquid, s and v hardly change with p, so (T, s) and (T, v) fix p only loosely.
        [Theory]
        [InlineData(10, 450, 0.05)]
        [InlineData(1, 600, 1E-04)]
        [InlineData(25, 650, 1E-04)]
        public void SinglePhase_EverySetStatePairReturnsTheState(double p, double t, double ptol)
        {
            // r is the reference state and s a blank model that each SetState overwrites in turn.
            // Every pair must give back r's temperature or pressure on its own, without help from
            // the pair before it.
            var r = new Steam97(MPa(p), K(t));
            var s = new Steam97();
            s.SetState(r.Pressure, r.Enthalpy);
            Assert.True(Rel(s.Temperature[Temperature.Subunit.kelvin], t) < 1E-05);
            s.SetState(r.Pressure, r.Entropy);
            Assert.True(Rel(s.Temperature[Temperature.Subunit.kelvin], t) < 1E-05);
            s.SetState(r.Pressure, r.SpecificVolume);
            Assert.True(Rel(s.Temperature[Temperature.Subunit.kelvin], t) < 1E-05);
            s.SetState(r.Temperature, r.SpecificVolume);
            // Pressure from (T, v) and (T, s) is held only to ptol. At 10 MPa and 450 K this is
            // 0.05, or 0.5 MPa, while the vapour and region 3 rows use 1E-04.
            Assert.True(Rel(s.Pressure[Pressure.Subunit.megapascal], p) < ptol);
            s.SetState(r.Temperature, r.Entropy);
            Assert.True(Rel(s.Pressure[Pressure.Subunit.megapascal], p) < ptol);
            // Only the phase from the last pair, (T, s), is compared.
            Assert.Equal(r.Phase, s.Phase);
        }

        [Fact]
        public void TwoPhase_EverySetStatePairReturnsTheQuality()
        {
            // The double argument is a quality, so the state lies on the saturation line. Its
            // temperature must match the 1 MPa saturation temperature used in
            // Saturation_TemperatureFromPressure.
            var r = new Steam97(MPa(1), 0.4);
            Assert.Equal(Phase.TwoPhase, r.Phase);
            Assert.True(Rel(r.Temperature[Temperature.Subunit.kelvin], 0.453035632e3) < 1E-08);
            // The same quality at the saturation temperature must give the same enthalpy as the
            // (p, quality) construction.
            var s = new Steam97(r.Temperature, 0.4);
            Assert.True(Rel(s.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram], r.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram]) < 1E-09);
            s.SetState(r.Pressure, r.Enthalpy);
            // Assert.Equal with an int rounds both values to 5 decimals, so a quality between
            // 0.399995 and 0.400005 passes.
            Assert.Equal(0.4, s.Quality, 5);
            s.SetState(r.Pressure, r.Entropy);
            Assert.Equal(0.4, s.Quality, 5);
            s.SetState(r.Pressure, r.SpecificVolume);
            Assert.Equal(0.4, s.Quality, 5);
            s.SetState(r.Temperature, r.Enthalpy);
            Assert.Equal(0.4, s.Quality, 5);
            s.SetState(r.Temperature, r.Entropy);
            Assert.Equal(0.4, s.Quality, 5);
            s.SetState(r.Temperature, r.SpecificVolume);
            Assert.Equal(0.4, s.Quality, 5);
            // After solving from (T, v), the pressure must also come back to 1 MPa within 1E-06.
            Assert.True(Rel(s.Pressure[Pressure.Subunit.megapascal], 1) < 1E-06);
        }

        [Fact]
        public void Add_StepsOnePropertyHoldingAnother()
        {
            var s = new Steam97(MPa(1), K(500));
            // Add steps temperature by 20 K while the named Constraint property, pressure, stays
            // fixed. The result must equal a fresh 1 MPa, 520 K state.
            s.Add(new TemperatureInterval(20, TemperatureInterval.Subunit.kelvin), Constraint.Pressure);
            var r = new Steam97(MPa(1), K(520));
            Assert.True(Rel(s.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram], r.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram]) < 1E-12);

            // Back down by the enthalpy difference at constant pressure.
            s.Add(new Steam97(MPa(1), K(500)).Enthalpy - r.Enthalpy, Constraint.Pressure);
            // The enthalpy difference is negative, so this step goes back down; it is held only to
            // 1E-05 in temperature, against 1E-12 for the step up.
            Assert.True(Rel(s.Temperature[Temperature.Subunit.kelvin], 500) < 1E-05);

            var wet = new Steam97(MPa(1), 0.4);
            // A plain double is added to the quality: 0.4 + 0.3 = 0.7, checked to 9 decimals.
            wet.Add(0.3, Constraint.Pressure);
            Assert.Equal(0.7, wet.Quality, 9);
            // Both failures throw GalroRiaException. One is a temperature step at fixed enthalpy
            // on a wet state; the other is a quality step on the single-phase 500 K state.
            Assert.Throws<GalroRiaException>(() => wet.Add(new TemperatureInterval(1, TemperatureInterval.Subunit.kelvin), Constraint.Enthalpy));
            Assert.Throws<GalroRiaException>(() => s.Add(0.1, Constraint.Pressure));
        }

        [Fact]
        public void OutsideTheValidRange_ThrowsOrMarksInvalid()
        {
            // Both 150 MPa and 2500 K are refused at construction. The message prefix shows the
            // failure comes from checking the final state.
            var ex = Assert.Throws<GalroRiaException>(() => new Steam97(MPa(150), K(500)));
            Assert.StartsWith("Steam final state invalid", ex.Message);
            Assert.Throws<GalroRiaException>(() => new Steam97(MPa(1), K(2500)));

            // With ExceptionOnInvalid off, SetState returns without throwing and flags the state
            // instead. Reading a property such as Viscosity still throws.
            var s = new Steam97 { ExceptionOnInvalid = false };
            s.SetState(MPa(60), K(1500));
            Assert.False(s.IsValid);
            Assert.Equal(Phase.Unknown, s.Phase);
            Assert.Throws<GalroRiaException>(() => s.Viscosity);
        }

        // IAPWS R12-08 Table 4 (viscosity) and R15-11 Table 4 (conductivity without the critical
        // enhancement) at 298.15 K and 998 kg/m3; R1-76 (surface tension) at 300 K; the R8-97
        // dielectric constant of water at 25 C and 0.1 MPa (997.047 kg/m3), about 78.41.
        [Fact]
        public void Transport_GivesTheIapwsCheckValues()
        {
            var t = new Velrirel.Steam.Transport.Transport();
            var d = new Density(998, Density.Subunit.kilogram_per_cubic_meter);
            // Viscosity and conductivity need density and temperature, surface tension only
            // temperature. Dielectric returns a bare double, so it has no subunit indexer.
            Assert.True(Rel(t.Viscosity(d, K(298.15))[Viscosity.Subunit.pascal_second], 889.735100e-6) < 1E-08);
            Assert.True(Rel(t.ThermalConductivity(d, K(298.15))[ThermalConductivity.Subunit.watt_per_meter_kelvin], 0.607712868) < 1E-08);
            Assert.True(Rel(t.SurfaceTension(K(300))[SurfaceTension.Subunit.millinewton_per_meter], 71.68596) < 1E-06);
            Assert.True(Rel(t.Dielectric(new Density(997.047, Density.Subunit.kilogram_per_cubic_meter), K(298.15)), 78.408497) < 1E-06);
        }
    }
}
