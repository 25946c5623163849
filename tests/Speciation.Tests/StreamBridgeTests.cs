using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Speciation;
using Velrirel.Numerics.SI;
using Xunit;

namespace Speciation.Tests
{
    public class StreamBridgeTests
    {
        [Fact]
        public void SpeciatedByPhThenByTotalsGivesSamepH()
        {
            // 021 StreamExt: an inlet is speciated from pH and alkalinity, its proton and carbonate
            // totals are written back, and later units re-speciate from those totals alone.
            var stream = new Stream();
            stream.Temperature = new Temperature(25, Temperature.Subunit.Celsius);
            stream.Calculated.Density = Density.STANDARD_WATER();
            stream.Conventional.Ca = new Calcium(100, SpeciesSubunit.MilligramPerLiter);

            var byPh = new MinEql(25);
            byPh.AssignComponentsToMinEql(stream);
            byPh.FromAnalyticalInput(7.5, 4.0, false);
            byPh.SetComponentsFromMinEql(stream);
            Assert.Equal(byPh.GetComponentInputConcentration(Components.CO3),
                stream.Conventional.TotalCO3.ToMolarConcentration(stream.Calculated.Density)[MolarConcentration.Subunit.mole_per_liter], 9);

            var byH = new MinEql(25);
            byH.AssignComponentsToMinEql(stream);
            Assert.Equal(7.5, byH.SolvedpH(), 6);
            Assert.InRange(byH.ScalingIndexAtStreamTemperature()[ScalingSpecies.CaCO3_Calcite], 2.2, 3.2);
        }

        [Fact]
        public void SilicaScaleIndexIsAmorphousSilica()
        {
            var stream = new Stream();
            stream.Temperature = new Temperature(25, Temperature.Subunit.Celsius);
            stream.Calculated.Density = Density.STANDARD_WATER();
            stream.Conventional.Mg = new Magnesium(50, SpeciesSubunit.MilligramPerLiter);
            stream.Conventional.SiO2 = new Silica(120, SpeciesSubunit.MilligramPerLiter);
            var me = new MinEql(25);
            me.AssignComponentsToMinEql(stream);
            me.FromAnalyticalInput(7.0, 2.0, false);

            // 2 mmol/L of silica against amorphous silica's log K of -2.71: saturated, ratio ≈ 1.
            Assert.InRange(me.ScalingIndexAtStreamTemperature()[ScalingSpecies.SiO2], 0.8, 1.25);
        }
    }
}
