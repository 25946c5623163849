/*
 * Builds Steam97 states from pressure plus temperature, quality or enthalpy, and prints one block
 * for each state. Two-phase states print quality and latent heat; other states print heat capacity
 * and speed of sound.
 */
using System;
using System.Globalization;
using Velrirel.Numerics.SI;
using Velrirel.Steam;

// Prints IAPWS-IF97 steam properties for a few states, to 6 significant digits (the library's
// gas constant, 8.3144598/18.015268, puts the 7th digit off the release's tables).
class Program
{
    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Print("region 1 (IF97 Table 5)", new Steam97(MPa(3), K(300)));
        Print("region 2 (IF97 Table 15)", new Steam97(MPa(0.0035), K(700)));
        // This pressure is the one tabulated for 500 kg/m3 at 650 K, so the printed specific
        // volume should be close to 1/500 = 0.002 m3/kg.
        Print("region 3 (IF97 Table 33, rho = 500)", new Steam97(MPa(25.5837018), K(650)));
        Print("region 5 (IF97 Table 42)", new Steam97(MPa(30), K(1500)));
        // A plain double as the second argument is the quality, so 0.5 means half vapour by mass.
        Print("saturated, 1 MPa, x = 0.5", new Steam97(MPa(1), 0.5));
        Print("from p = 1 MPa, h = 3000 kJ/kg", new Steam97(MPa(1), new SpecificEnthalpy(3000, SpecificEnthalpy.Subunit.kilojoule_per_kilogram)));
    }

    /// <summary>
    /// Each helper wraps a bare number in a quantity with the named subunit.
    /// </summary>
    static Pressure MPa(double v) => new Pressure(v, Pressure.Subunit.megapascal);
    static Temperature K(double v) => new Temperature(v, Temperature.Subunit.kelvin);

    static void Print(string title, Steam97 s)
    {
        Console.WriteLine(title + ": " + s.Phase);
        Console.WriteLine("  p = {0:G6} MPa, T = {1:G6} K", s.Pressure[Pressure.Subunit.megapascal], s.Temperature[Temperature.Subunit.kelvin]);
        Console.WriteLine("  v = {0:G6} m3/kg, h = {1:G6} kJ/kg, s = {2:G6} kJ/(kg K)",
            s.SpecificVolume[SpecificVolume.Subunit.cubic_meter_per_kilogram], s.Enthalpy[SpecificEnthalpy.Subunit.kilojoule_per_kilogram], s.Entropy[SpecificEntropy.Subunit.kilojoule_per_kilogram_kelvin]);
        // For two-phase states, cp and sonic velocity are not printed.
        if (s.Phase != Velrirel.Thermo.Phase.TwoPhase)
        {
            Console.WriteLine("  cp = {0:G6} kJ/(kg K), w = {1:G6} m/s",
                s.HeatCapacity[SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin], s.SonicVelocity[Velocity.Subunit.meter_per_second]);
        }
        else
        {
            Console.WriteLine("  x = {0:G6}, latent heat = {1:G6} kJ/kg", s.Quality, s.LatentHeat[SpecificEnthalpy.Subunit.kilojoule_per_kilogram]);
        }
    }
}
