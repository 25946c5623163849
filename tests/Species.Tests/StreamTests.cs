/*
 * Exercises the stream model: arithmetic on the conventional and nonconventional species sets,
 * species that are calculated from others, deep cloning, turning a product master into a makeup
 * stream, and connector graph ordering. Streams are built through the Water helper or by hand.
 * Values are read back in a chosen subunit and compared with hand-worked figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Xunit;
using EntitySpecies = Bratero.Modeling.Data.Entity.Products.Species;
using ModelProduct = Bratero.Modeling.Streams.Product;
using Stream = Bratero.Modeling.Streams.Stream;

namespace Species.Tests
{
    public class StreamTests
    {
        /// <summary>
        /// Returns a new stream on every call, so a test can change one without touching another.
        /// TSS is always 5 ppm.
        /// </summary>
        static Stream Water(double caPpm, double clPpm)
        {
            var s = new Stream();
            s.Conventional.Ca = new Calcium(caPpm, SpeciesSubunit.Ppm);
            s.Conventional.Cl = new Chloride(clPpm, SpeciesSubunit.Ppm);
            s.Nonconventional.TSS = new TotalSuspendedSolids(5, SpeciesSubunit.Ppm);
            return s;
        }

        [Fact]
        public void SpeciesSetsAddScaleAndSum()
        {
            var a = Water(40, 70).Conventional;
            var b = Water(10, 30).Conventional;
            // Worked values: 40 + 10 = 50, 40 - 10 = 30, 40 × 0.5 = 20 and 40 / 2 = 20 ppm of
            // calcium.
            Assert.Equal(50, (a + b).Ca[SpeciesSubunit.Ppm], 9);
            Assert.Equal(30, (a - b).Ca[SpeciesSubunit.Ppm], 9);
            Assert.Equal(20, (a * 0.5).Ca[SpeciesSubunit.Ppm], 9);
            Assert.Equal(20, (a / 2).Ca[SpeciesSubunit.Ppm], 9);
            // Per-species factors: only the named species is scaled.
            var scaled = a * new Dictionary<string, double> { { "Ca", 0.25 } };
            // 40 × 0.25 = 10 ppm of calcium, while chloride, which has no factor, stays at 70.
            Assert.Equal(10, scaled.Ca[SpeciesSubunit.Ppm], 9);
            Assert.Equal(70, scaled.Cl[SpeciesSubunit.Ppm], 9);
            // Sum over a sequence of sets adds member-wise: 70 + 30 = 100 ppm chloride, and below
            // 5 + 5 = 10 ppm TSS.
            Assert.Equal(100, new[] { a, b }.Sum().Cl[SpeciesSubunit.Ppm], 9);
            Assert.Equal(10, new[] { Water(1, 1).Nonconventional, Water(1, 1).Nonconventional }.Sum().TSS[SpeciesSubunit.Ppm], 9);
        }

        [Fact]
        public void HmdtmpCountsItsFourPhosphorusAsPO4()
        {
            // 484.17 ppm of HMDTMP is 1 mmol/kg; each molecule carries four phosphonate groups.
            var s = new Stream();
            s.Nonconventional.HMDTMP = new HMDTMP(484.17004, SpeciesSubunit.Ppm);
            // At 1 mmol/kg with four phosphorus atoms per molecule, the PO4 equivalent is 4
            // mmol/kg. In ppm as PO4 that is 4 times the molar mass of PO4.
            Assert.Equal(4 * Orthophosphate.Zero.Weight[MolarMass.Subunit.gram_per_mole], s.Calculated.TotalOrganicPO4[SpeciesSubunit.PpmAsPO4], 6);
            // The same amount as a mass fraction is the ppm figure times 1e-6.
            Assert.Equal(4 * Orthophosphate.Zero.Weight[MolarMass.Subunit.gram_per_mole] * 1e-6, s.Calculated.TotalOrganicPO4[SpeciesSubunit.MassFraction], 9);

            // Unspecified organic phosphate is set by name as a mass fraction and read in ppm as PO4.
            s.Nonconventional.SetValueByName("uOrgPO4", 2e-6);
            // A mass fraction of 2e-6 reads as 2 ppm as PO4.
            Assert.Equal(2, s.Nonconventional.uOrgPO4[SpeciesSubunit.PpmAsPO4], 9);
        }

        [Fact]
        public void DeepCloneIsEqualAndIndependent()
        {
            var s = Water(40, 70);
            s.SaturationIndices[ScalingSpecies.CaCO3_Calcite] = 1.2;
            // Sets entries in both dictionaries so the clone's copies of them can be checked for
            // independence.
            s.Conventional.PrecipitatedSpecies[20310] = 3;
            var c = s.DeepClone();
            // Compares the species sets by value, not by reference.
            Assert.Equal(s.Conventional, c.Conventional);
            Assert.Equal(1.2, c.SaturationIndices[ScalingSpecies.CaCO3_Calcite]);
            Assert.Equal(5, c.Calculated.TotalTSS[SpeciesSubunit.Ppm], 9);

            c.Conventional.Ca = new Calcium(1, SpeciesSubunit.Ppm);
            c.SaturationIndices[ScalingSpecies.CaCO3_Calcite] = 0;
            c.Conventional.PrecipitatedSpecies[20310] = 0;
            // The original keeps its calcium, saturation index and precipitated entry after the
            // clone's copies change.
            Assert.Equal(40, s.Conventional.Ca[SpeciesSubunit.Ppm], 9);
            Assert.Equal(1.2, s.SaturationIndices[ScalingSpecies.CaCO3_Calcite]);
            Assert.Equal(3, s.Conventional.PrecipitatedSpecies[20310]);
            // The clone's calculated species follow the clone's own ions.
            Assert.Equal(1 * 50.0435 / 20.039, c.Calculated.Hardness[SpeciesSubunit.PpmAsCaCO3], 3);
            Assert.NotNull(s.ToString());
        }

        [Fact]
        public void ProductBecomesStreamMakeup()
        {
            // 30 % of a compound that is 60 % Ca and 40 % CO3 (carried as total carbonate).
            var compound = new Compound
            {
                CompoundSpecies = new List<CompoundSpecies>
                {
                    new CompoundSpecies { MassFraction = 0.6, Species = new EntitySpecies { ShortName = "Ca" } },
                    new CompoundSpecies { MassFraction = 0.4, Species = new EntitySpecies { ShortName = "CO3" } },
                }
            };
            // One material compound makes up 0.3 of the product, and that fraction scales each
            // compound species below.
            var master = new ProductMaster { ProductName = "P-1", MIN = "M1", DecryptedComponents = new[] { new MaterialCompound(0.3) { Compound = compound } } };
            var product = new ModelProduct(master, new MassRate(10, MassRate.Subunit.kilogram_per_hour), new Frequency(1, Frequency.Subunit.cycles_per_day));

            // The callback runs on the new stream, here to set its temperature.
            var stream = product.GetStream("feed", s => s.Temperature = new Temperature(40, Temperature.Subunit.Celsius));
            Assert.Equal(StreamType.Product, stream.Type);
            // 0.3 × 0.6 = 0.18 calcium. Next, 0.3 × 0.4 = 0.12, stored as total carbonate.
            Assert.Equal(0.18, stream.Conventional.Ca[SpeciesSubunit.MassFraction], 12);
            Assert.Equal(0.12, stream.Conventional.TotalCO3[SpeciesSubunit.MassFraction], 12);
            Assert.Equal(40, stream.Temperature[Temperature.Subunit.Celsius], 9);
            Assert.Equal(10, stream.MassRate[MassRate.Subunit.kilogram_per_hour], 9);

            // A dosage scales the stream's mass rate by its mass fraction.
            var dosed = new ModelProduct(master, new Dosage(20000, SpeciesSubunit.Ppm), new Frequency(1, Frequency.Subunit.cycles_per_day));
            // 20000 ppm is a mass fraction of 0.02, and 0.02 × 100 kg/h gives a 2 kg/h stream.
            Assert.Equal(2, dosed.GetStream("d", new MassRate(100, MassRate.Subunit.kilogram_per_hour), s => { }).MassRate[MassRate.Subunit.kilogram_per_hour], 9);
        }

        [Fact]
        public void PrecedenceAndTearsOnRecycle()
        {
            // feed -> mix -> tank -> split -> out, with split -> mix as a recycle.
            var diagram = new Connectors
            {
                new Connector("c1", "feed", "mix"),
                new Connector("c2", "mix", "tank"),
                new Connector("c3", "tank", "split"),
                new Connector("c4", "split", "mix"),
                new Connector("c5", "split", "out"),
            };
            // Fills the diagram's Precedence groups and ConnectionTears in place.
            Connectors.CalculatePrecedenceAndTears(diagram);

            // The only cycle is mix → tank → split → mix, so exactly one connector is torn.
            Assert.Single(diagram.ConnectionTears);
            var order = diagram.Precedence.SelectMany(g => g).ToList();
            // Every node is placed, possibly in more than one group. Distinct and sorting compare
            // the set of nodes, not their order.
            Assert.Equal(new[] { "feed", "mix", "out", "split", "tank" }, order.Distinct().OrderBy(n => n));
            Assert.Equal("feed", order[0]);
            // The checks on order cover only feed coming first and tank, split and out keeping the
            // flow's direction.
            Assert.True(order.IndexOf("tank") < order.IndexOf("split") && order.IndexOf("split") < order.IndexOf("out"));
            var tear = diagram.Single(c => c.Id == diagram.ConnectionTears.Single());
            Assert.NotEmpty(tear.AncestorNodes);
        }

        [Fact]
        public void DuplicateConnectorIdsAreRejected()
        {
            // Both connectors share the id c1. ThrowsAny also accepts any type derived from
            // ArgumentException.
            var diagram = new Connectors { new Connector("c1", "a", "b"), new Connector("c1", "b", "c") };
            Assert.ThrowsAny<ArgumentException>(() => Connectors.CalculatePrecedenceAndTears(diagram));
        }
    }
}
