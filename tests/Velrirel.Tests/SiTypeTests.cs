/*
 * Checks the SI quantity types. A reflection-driven theory visits every value type in
 * Velrirel.Numerics.SI that nests a Subunit enum. For each subunit it round-trips a value through
 * the constructor, the indexer, formatting and parsing. The facts then check hand-worked values
 * for temperature offsets, selected conversion factors, gauge pressure, temperature intervals,
 * cross-type operators, Scalar dimension checks, and Sum and the geometric Mean. Every floating
 * comparison goes through Close, whose tolerance is relative for large values and never drops
 * below 1e-9 near zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Xunit;

namespace Velrirel.Tests
{
    public class SiTypeTests
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Types are found by namespace and by having a nested Subunit enum, then sorted by name so
        /// the theory cases keep a stable order.
        /// </summary>
        public static IEnumerable<object[]> SiTypes() =>
            typeof(Density).Assembly.GetTypes()
                .Where(t => t.IsValueType && t.Namespace == "Velrirel.Numerics.SI" && t.GetNestedType("Subunit") != null)
                .OrderBy(t => t.Name)
                .Select(t => new object[] { t.Name });

        static void Close(double expected, double actual, string what)
        {
            // For example, an expected value of 101325 allows about 1.01e-4, while an expected
            // value of 0 allows 1e-9.
            var tol = 1e-9 * Math.Max(1.0, Math.Abs(expected));
            // The "R" format prints every digit of both values in the failure message.
            Assert.True(Math.Abs(expected - actual) <= tol, $"{what}: expected {expected:R}, got {actual:R}");
        }

        /// <summary>
        /// Every SI type initializes (a factor count that does not match its enum throws here), converts
        /// each subunit to base and back, and formats and parses "G12:subunit: a" with its abbreviation.
        /// </summary>
        [Theory]
        [MemberData(nameof(SiTypes))]
        public void EverySubunitConvertsFormatsAndParses(string typeName)
        {
            // The theory passes only the type name, so the type is resolved here from the same
            // assembly as Density.
            var type = typeof(Density).Assembly.GetType("Velrirel.Numerics.SI." + typeName);
            var subunitType = type.GetNestedType("Subunit");
            var conversions = (IConversion)type.GetField("Conversions", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            // The test looks up the constructor taking a double and a subunit, the subunit
            // indexer, the two-argument ToString, and the static three-argument Parse.
            var ctor = type.GetConstructor(new[] { typeof(double), subunitType });
            var indexer = type.GetProperty("Item", new[] { subunitType });
            var toString = type.GetMethod("ToString", new[] { typeof(string), typeof(IFormatProvider) });
            var parse = type.GetMethod("Parse", new[] { typeof(string), typeof(string), typeof(IFormatProvider) });
            var names = Enum.GetNames(subunitType);
            // Creating a default instance and reading Name triggers the type's static setup, so a
            // broken type fails here, before the loop.
            Assert.NotNull((string)type.GetProperty("Name").GetValue(Activator.CreateInstance(type)));

            // Converting i back to the enum relies on the Subunit values running from 0 to count −
            // 1 in declaration order.
            for (var i = 0; i < names.Length; ++i)
            {
                var subunit = Enum.ToObject(subunitType, i);
                var what = typeName + "." + names[i];
                var x = ctor.Invoke(new object[] { 2.5, subunit });
                // Reading the value back in the same subunit must return 2.5.
                Close(2.5, (double)indexer.GetValue(x, new[] { subunit }), what + " round trip");

                // For meter, for example, the format is "G12:meter: a", and the text must come out
                // as "2.5 " followed by that subunit's abbreviation.
                var format = "G12:" + names[i] + ": a";
                var text = (string)toString.Invoke(x, new object[] { format, Inv });
                var abbreviation = conversions.Abbreviation(i);
                Assert.False(string.IsNullOrEmpty(abbreviation), what + " has no abbreviation");
                Assert.False(string.IsNullOrEmpty(conversions.Description(i)), what + " has no description");
                Assert.Equal("2.5 " + abbreviation, text);
                // Parse is static, so it is invoked with a null target and the same format and
                // culture.
                var back = parse.Invoke(null, new object[] { text, format, Inv });
                Close(2.5, (double)indexer.GetValue(back, new[] { subunit }), what + " parse");
            }
        }

        /// <summary>
        /// The cases are 100 C as 373.15 K, 212 F and 671.67 R; −40 C, where Celsius and Fahrenheit
        /// meet; 32 F as freezing; and 0 R as absolute zero.
        /// </summary>
        [Theory]
        [InlineData(100.0, Temperature.Subunit.Celsius, 373.15, 212.0, 671.67)]
        [InlineData(-40.0, Temperature.Subunit.Celsius, 233.15, -40.0, 419.67)]
        [InlineData(32.0, Temperature.Subunit.Fahrenheit, 273.15, 32.0, 491.67)]
        [InlineData(0.0, Temperature.Subunit.Rankine, 0.0, -459.67, 0.0)]
        public void TemperatureConvertsWithOffsets(double value, Temperature.Subunit unit, double kelvin, double fahrenheit, double rankine)
        {
            var t = new Temperature(value, unit);
            Close(kelvin, t[Temperature.Subunit.kelvin], "K");
            Close(fahrenheit, t[Temperature.Subunit.Fahrenheit], "°F");
            Close(rankine, t[Temperature.Subunit.Rankine], "°R");
            // Celsius is checked as the kelvin value minus 273.15.
            Close(kelvin - 273.15, t[Temperature.Subunit.Celsius], "°C");
        }

        [Fact]
        public void SubunitFactorsMatchTheNistTables()
        {
            // 1 µmho/cm is 1e-6 S over 1e-2 m, which is 1e-4 S/m.
            Close(1E-4, new ConductivityElectrolytic(1, ConductivityElectrolytic.Subunit.micromho_per_centimeter)[ConductivityElectrolytic.Subunit.Siemens_per_meter], "µmho/cm");
            Close(518.8732, new ThermalConductivity(1, ThermalConductivity.Subunit.Btu_th_inch_per_second_square_foot_Fahrenheit)[ThermalConductivity.Subunit.watt_per_meter_kelvin], "Btu_th·in/(s·ft²·°F)");
            Close(0.1762280, new ThermalInsulance(1, ThermalInsulance.Subunit.Fahrenheit_hour_square_foot_per_Btu_th)[ThermalInsulance.Subunit.square_meter_kelvin_per_watt], "°F·h·ft²/Btu_th");
        }

        [Fact]
        public void ASuffixFormatTakesANumberFormatProvider()
        {
            var nfi = NumberFormatInfo.InvariantInfo;
            // The provider is a NumberFormatInfo rather than a CultureInfo.
            var text = new Length(2.5, Length.Subunit.meter).ToString("G12:meter: a", nfi);
            Assert.Equal("2.5 " + Length.Conversions.Abbreviation(Length.Subunit.meter), text);
            Assert.True(Length.TryParse(text, "G12:meter: a", nfi, out var back));
            Close(2.5, back[Length.Subunit.meter], "parse");
        }

        [Fact]
        public void GaugePressureAddsOneAtmosphere()
        {
            // 0 psig is one atmosphere absolute, or 101325 Pa.
            Close(101325.0, new Pressure(0, Pressure.Subunit.pound_per_square_inch_g)[Pressure.Subunit.pascal], "0 psig");
            // 2.01325 bar absolute minus 1.01325 gives 1 barg.
            Close(1.0, new Pressure(2.01325, Pressure.Subunit.bar)[Pressure.Subunit.bar_g], "barg");
            // One atmosphere over 6894.757293168 Pa per psi is about 14.696 psia.
            Close(101325.0 / 6894.757293168, Pressure.ISAPressure[Pressure.Subunit.pound_per_square_inch_a], "psia");
        }

        [Fact]
        public void TemperatureDifferencesAreIntervals()
        {
            var hot = new Temperature(80, Temperature.Subunit.Celsius);
            var cold = new Temperature(20, Temperature.Subunit.Celsius);
            // Subtracting one temperature from another yields an interval: 60 C of difference is
            // 60 × 1.8, which is 108 F.
            TemperatureInterval dt = hot - cold;
            Close(108.0, dt[TemperatureInterval.Subunit.Fahrenheit], "ΔT °F");
            Close(80.0, (cold + dt)[Temperature.Subunit.Celsius], "T + ΔT");
            Close(20.0, (hot - dt)[Temperature.Subunit.Celsius], "T - ΔT");
            Close(50.0, Temperature.Average(hot, cold)[Temperature.Subunit.Celsius], "average");
            Close(0.0, Temperature.FreezingPoint[Temperature.Subunit.Celsius], "freezing point");
        }

        [Fact]
        public void CrossTypeOperatorsGiveHandValues()
        {
            // 36 m³/h of water at 1000 kg/m³ is 10 kg/s.
            MassRate m = new VolumeRate(36, VolumeRate.Subunit.cubic_meter_per_hour) * Density.STANDARD_WATER();
            Close(10.0, m[MassRate.Subunit.kilogram_per_second], "V·ρ");
            // m / ρ is 0.01 m3/s, or 36 m3/h, and dividing by 1000 gives 0.036.
            Close(0.036, (m / new Density(1000, Density.Subunit.kilogram_per_cubic_meter))[VolumeRate.Subunit.cubic_meter_per_hour] / 1000, "m/ρ");
            // 10 kg/s × 2500 kJ/kg = 25 MW.
            Power q = m * new SpecificEnthalpy(2500, SpecificEnthalpy.Subunit.kilojoule_per_kilogram);
            Close(25.0, q[Power.Subunit.megawatt], "m·h");
            // 4.18 kJ/kg × 1000 kg/m³ = 4.18 MPa (J/m³ = Pa).
            Pressure p = new SpecificEnthalpy(4.18, SpecificEnthalpy.Subunit.kilojoule_per_kilogram) * Density.STANDARD_WATER();
            Close(4.18, p[Pressure.Subunit.megapascal], "h·ρ");
            // 1000 kg/m³ of water (18.015 g/mol) is 55.51 kmol/m³.
            MolarConcentration c = Density.STANDARD_WATER() / new MolarMass(18.015, MolarMass.Subunit.gram_per_mole);
            Close(1000.0 / 18.015, c[MolarConcentration.Subunit.mole_per_liter], "ρ/M");
            // The explicit cast inverts specific volume: 1 / 0.001 gives 1000 kg/m3.
            Close(1000.0, ((Density)new SpecificVolume(0.001, SpecificVolume.Subunit.cubic_meter_per_kilogram))[Density.Subunit.kilogram_per_cubic_meter], "1/v");
            // 0.25² gives 0.0625 m², returned as an Area.
            Close(0.0625, Length.Square(new Length(0.25, Length.Subunit.meter))[Area.Subunit.square_meter], "square");
            // 3 m3 / 0.1 m3/s gives 30 s.
            Close(30.0, (new Volume(3, Volume.Subunit.cubic_meter) / new VolumeRate(0.1, VolumeRate.Subunit.cubic_meter_per_second))[Time.Subunit.second], "V/Q");
        }

        [Fact]
        public void ScalarKeepsDimensions()
        {
            // As Scalars, 2 kg/m3 × 3 m3/s gives 6 with mass-rate dimensions, so the cast back to
            // MassRate succeeds.
            var s = (Scalar)new Density(2, Density.Subunit.kilogram_per_cubic_meter) * (Scalar)new VolumeRate(3, VolumeRate.Subunit.cubic_meter_per_second);
            Close(6.0, ((MassRate)s)[MassRate.Subunit.kilogram_per_second], "ρ·Q as scalar");
            // Casting a mass Scalar to Length, or adding Scalars of different dimensions, must
            // throw ArgumentException.
            Assert.Throws<ArgumentException>(() => (Length)(Scalar)new Mass(1, Mass.Subunit.kilogram));
            Assert.Throws<ArgumentException>(() => (Scalar)new Mass(1, Mass.Subunit.kilogram) + (Scalar)new Length(1, Length.Subunit.meter));
            // The dimensions are seven exponents, and fractional values are allowed.
            Assert.Equal(new Dimensions(3.5, -0.5, 0, 0, 0, 0, 0), HeatExchangerFouling_CFactor.Dimensions);
        }

        [Fact]
        public void SumAddsAndMeanIsGeometric()
        {
            var rates = new[] { new MassRate(1, MassRate.Subunit.kilogram_per_second), new MassRate(4, MassRate.Subunit.kilogram_per_second) };
            Close(5.0, rates.Sum()[MassRate.Subunit.kilogram_per_second], "sum");
            // The mean is geometric: √(1 × 4) gives 2, while a negative value throws.
            Close(2.0, rates.Mean()[MassRate.Subunit.kilogram_per_second], "geometric mean");
            Assert.Throws<ArgumentOutOfRangeException>(() => new[] { new MassRate(-1, MassRate.Subunit.kilogram_per_second) }.Mean());
        }

        [Fact]
        public void MeanOfManyAtmosphericPressuresIsFinite()
        {
            var p = Enumerable.Repeat(new Pressure(101325, Pressure.Subunit.pascal), 100).ToArray();
            // Multiplying the hundred values directly would reach about 1e500, beyond the double
            // range. The mean must still come back as 101325.
            Close(101325.0, p.Mean()[Pressure.Subunit.pascal], "mean of 100 atmospheres");
        }
    }
}
