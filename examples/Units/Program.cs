/*
 * Creates quantities in US subunits and prints each one in two subunits through a format string.
 * Multiplying or subtracting quantities yields the derived types, such as mass rate, temperature
 * interval and power, that the next steps need.
 */
using System;
using System.Globalization;
using Velrirel.Numerics.SI;

namespace Units
{
    /// <summary>Converts a few quantities with Velrirel.Core and does unit arithmetic with them.</summary>
    internal static class Program
    {
        private static void Main()
        {
            var ci = CultureInfo.InvariantCulture;

            var flow = new VolumeRate(250, VolumeRate.Subunit.gallon_per_minute);
            var density = new Density(62.2, Density.Subunit.pound_per_cubic_foot);
            // In each format string, the number format comes before the first colon and the
            // subunit to display in comes after it.
            Console.WriteLine("Volume flow: " + flow.ToString("N2:gallon_per_minute: a", ci) + " = " + flow.ToString("N3:cubic_meter_per_hour: a", ci));
            Console.WriteLine("Density:     " + density.ToString("N1:pound_per_cubic_foot: a", ci) + " = " + density.ToString("N1:kilogram_per_cubic_meter: a", ci));

            // mass flow = volume flow × density
            MassRate mass = flow * density;
            // 250 gpm is about 0.01577 m3/s and 62.2 lb/ft3 is about 996.3 kg/m3, so the mass flow
            // is about 15.72 kg/s, or about 124,700 lb/h.
            Console.WriteLine("Mass flow:   " + mass.ToString("N3:kilogram_per_second: a", ci) + " = " + mass.ToString("N0:pound_per_hour: a", ci));

            // heat duty = mass flow × c_p × ΔT, with ΔT taken from two temperatures
            var inlet = new Temperature(60, Temperature.Subunit.Fahrenheit);
            var outlet = new Temperature(95, Temperature.Subunit.Fahrenheit);
            // Subtracting two Temperatures gives a TemperatureInterval: 35 F of rise is about
            // 19.44 K.
            TemperatureInterval rise = outlet - inlet;
            var cp = new SpecificHeatCapacity(4.18, SpecificHeatCapacity.Subunit.kilojoule_per_kilogram_kelvin);
            // cp times the rise is taken first. 4.18 × 19.44 ≈ 81.3 kJ/kg, and multiplied by 15.72
            // kg/s that gives about 1277 kW.
            Power duty = mass * (cp * rise);
            Console.WriteLine("Temperature: " + inlet.ToString("N2:Celsius: a", ci) + " -> " + outlet.ToString("N2:Celsius: a", ci) + ", rise " + rise.ToString("N2:kelvin: a", ci));
            Console.WriteLine("Heat duty:   " + duty.ToString("N1:kilowatt: a", ci) + " = " + duty.ToString("N3:MillionBtu_IT_per_hour: a", ci));

            // The subunit marks 45 psi as a gauge reading, and the kilopascal value is labelled
            // absolute in the output.
            var gauge = new Pressure(45, Pressure.Subunit.pound_per_square_inch_g);
            Console.WriteLine("Pressure:    " + gauge.ToString("N0:pound_per_square_inch_g: a", ci) + " = " + gauge.ToString("N1:kilopascal: a", ci) + " absolute");
        }
    }
}
