/*
 * Builds the test waters and the acid product. Water fills in the given fields, fixed sodium and
 * chloride, and the mass rate, and only then initializes the stream. Speciated speciates a stream
 * in place and returns the same instance, so it can wrap a Water call or follow later species
 * edits.
 */
using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Product = Bratero.Modeling.Streams.Product;

namespace UnitOperation.Tests
{
    /// <summary>
    /// Water streams and a sulfuric-acid product as a caller builds them.
    /// </summary>
    internal static class Waters
    {
        /// <summary>
        /// Alkalinity and calcium are given as ppm as CaCO3. Sodium and chloride are always 50 ppm
        /// and 60 ppm. InitializeStream runs after every field has been set.
        /// </summary>
        public static Stream Water(string id, double kgPerSecond, double celsius, double pH = 7.5, double alkalinityAsCaCO3 = 100, double calciumAsCaCO3 = 80)
        {
            var s = new Stream { Id = id, Pressure = Stream.STANDARD_PRESSURE, Temperature = new Temperature(celsius, Temperature.Subunit.Celsius), pH = pH };
            s.Calculated.MAlkalinity = new MAlkalinity(alkalinityAsCaCO3, SpeciesSubunit.PpmAsCaCO3);
            s.Conventional.Ca = new Calcium(calciumAsCaCO3, SpeciesSubunit.PpmAsCaCO3);
            s.Conventional.Na = new Sodium(50, SpeciesSubunit.Ppm);
            s.Conventional.Cl = new Chloride(60, SpeciesSubunit.Ppm);
            s.MassRate = new MassRate(kgPerSecond, MassRate.Subunit.kilogram_per_second);
            s.InitializeStream();
            return s;
        }

        /// <summary>
        /// Returns the same stream it was given, so Speciated(Water(...)) and a separate call after
        /// setting species do the same thing.
        /// </summary>
        public static Stream Speciated(Stream s)
        {
            s.SpeciateBypH();
            return s;
        }

        /// <summary>93 % sulfuric acid (SO4 and the proton total).</summary>
        public static Product Acid()
        {
            // The fractions 0.9794 SO4 and 0.0206 H split H2SO4 by mass and sum to 1.
            var compound = new Compound
            {
                CompoundSpecies = new List<CompoundSpecies>
                {
                    new() { MassFraction = 0.9794, Species = new Bratero.Modeling.Data.Entity.Products.Species { ShortName = "SO4" } },
                    new() { MassFraction = 0.0206, Species = new Bratero.Modeling.Data.Entity.Products.Species { ShortName = "H" } },
                }
            };
            var master = new ProductMaster { ProductName = "Acid", MIN = "A1", DecryptedComponents = new[] { new MaterialCompound(0.93) { Compound = compound } } };
            // The product starts with a zero mass rate and a once-per-day frequency. The tests
            // read the dose that the dosing code reports.
            return new Product(master, MassRate.Zero, new Frequency(1, Frequency.Subunit.cycles_per_day)) { Name = "Acid" };
        }
    }
}
