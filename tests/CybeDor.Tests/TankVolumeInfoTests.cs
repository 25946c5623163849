using Bratero.CybeDor.Azure.Core.Library.Base.Inventory;
using Bratero.CybeDor.Azure.Core.Library.Model.Inventory;
using Xunit;

namespace CybeDor.Tests
{
    public class TankVolumeInfoTests
    {
        // One tank whose settings serve every formula: 24 in across, 100 in long/high, a 4-20 mA
        // probe spanning 0..24 in, chart 0..1600, tare 2, density 8.
        private static TankVolumeInfo Tank(TankGeometry geometry, ProbeType probe) => new TankVolumeInfo
        {
            Geometry = geometry, ProbeType = probe, InputName = "Input 1",
            Width = 10, Height = 100, Depth = 24, CouplingDistance = 10,
            ProbeMeasureMin = 4, ProbeMeasureMax = 20, DistanceMin = 0, DistanceMax = 24, BlockingDistance = 0,
            TankMeasureMin = 0, TankMeasureMax = 1600, TankMeasureZero = 2, UsDensity = 8
        };

        [Theory]
        // 12 mA is 12 in from the probe, so the laying cylinder is half full: 100 x 144 x pi/2 in3.
        [InlineData(TankGeometry.LayingCylinder, ProbeType.Ultrasonic, 12, 99.9198)]
        [InlineData(TankGeometry.LayingOval, ProbeType.UltrasonicOil, 12, 112.9757)]
        // Wireless probes on a laying tank give the distance in inches directly.
        [InlineData(TankGeometry.LayingCylinder, ProbeType.WirelessUltrasonicOil, 12, 99.9198)]
        [InlineData(TankGeometry.VerticalCylinder, ProbeType.DifferentialPressure, 12, 271.0419)]
        [InlineData(TankGeometry.DifferentialVertical, ProbeType.DifferentialPressureOil, 12, 143.7922)]
        // Load cells ignore the geometry: (8 - tare 2) / density 8.
        [InlineData(TankGeometry.VerticalCylinder, ProbeType.Loadcell, 12, 0.75)]
        [InlineData(TankGeometry.LayingCylinder, ProbeType.WirelessLoadcell, 12, 0.75)]
        // (100 + 10 - 77) / 231 gallons per in2 over a 24 in circle, plus tare.
        [InlineData(TankGeometry.VerticalCylinder, ProbeType.WirelessUltrasonic, 77, 66.6270)]
        // Anything else scales the chart: 1600 / 16 x 8 + 0 + 2.
        [InlineData(TankGeometry.VerticalCylinder, ProbeType.Ultrasonic, 12, 802)]
        public void CalculateVolumePicksTheFormulaForGeometryAndProbe(TankGeometry geometry, ProbeType probe, double reading, double expected)
        {
            Assert.Equal(expected, Tank(geometry, probe).CalculateVolume(reading).Value, 3);
        }

        [Fact]
        public void WirelessRectangularTankUsesDepthTimesWidth()
        {
            var tank = Tank(TankGeometry.VerticalCylinder, ProbeType.WirelessUltrasonic);
            tank.ShowWidth = true;
            Assert.Equal(24 * 10 * (33.0 / 231) + 2, tank.CalculateVolume(77).Value, 6);
        }

        [Fact]
        public void DataOnlineInputAlwaysUsesTheChartScale()
        {
            var tank = Tank(TankGeometry.LayingCylinder, ProbeType.Ultrasonic);
            tank.InputName = "dataonline";
            Assert.Equal(802, tank.CalculateVolume(12).Value, 6);
        }

        [Fact]
        public void MissingSettingsGiveNoVolume()
        {
            var oval = Tank(TankGeometry.LayingOval, ProbeType.Ultrasonic);
            oval.Width = null;
            var cell = Tank(TankGeometry.VerticalCylinder, ProbeType.Loadcell);
            cell.UsDensity = null;
            var overfull = Tank(TankGeometry.LayingCylinder, ProbeType.WirelessUltrasonic);

            Assert.Null(oval.CalculateVolume(12));
            Assert.Null(cell.CalculateVolume(12));
            Assert.Null(overfull.CalculateVolume(30));
        }
    }
}
