using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.AirCompressor;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Thermodynamics;
using Velrirel.Numerics.SI;
using Xunit;
using static UnitOperation.Tests.Waters;

namespace UnitOperation.Tests
{
    public class EngineeringTests
    {
        [Fact]
        public void HeatExchangerBalancesBothSides()
        {
            // 10 kg/s of 20 C cooling water takes heat from 2 kg/s of 90 C process water at 80 % transfer.
            var cooling = Speciated(Water("C", 10, 20));
            var process = Speciated(Water("P", 2, 90));
            var hx = new HeatExchangerModel("HX", "C", "CO", "P", "PO", Stream.STANDARD_PRESSURE, Stream.STANDARD_PRESSURE, new Percentage(80, Percentage.Subunit.percent));

            Solver.Solve(hx, new[] { "CO", "PO" }, new[] { cooling, process });

            var outs = hx.OutputStreams.ToDictionary(s => s.Id);
            double tCoolOut = outs["CO"].Temperature[Temperature.Subunit.Celsius];
            double tProcOut = outs["PO"].Temperature[Temperature.Subunit.Celsius];
            Assert.InRange(tCoolOut, 20, 90);
            Assert.InRange(tProcOut, 20, 90);
            double duty = hx.ActualHeatDuty[Power.Subunit.kilowatt];
            Assert.InRange(duty / (10 * 4.18 * (tCoolOut - 20)), 0.99, 1.01);
            Assert.InRange(duty / (2 * 4.19 * (90 - tProcOut)), 0.99, 1.01);
        }

        [Fact]
        public void SurfaceCondenserCondensesAtTheBackPressure()
        {
            var water = Speciated(Water("CWI", 3000, 25));
            var steam = Speciated(Water("STI", 20, 25));
            steam.Pressure = new Pressure(8, Pressure.Subunit.kilopascal);
            steam.Temperature = default;
            steam.VaporFraction = 0.9;
            steam.InitializeStream();
            var condenser = new Bratero.Modeling.UnitOperation.SurfaceCondenser.SurfaceCondenserModel("SC", new Bratero.Modeling.UnitOperation.SurfaceCondenser.SurfaceCondenserInputParameters
            {
                ActualBackPressure = new Pressure(8, Pressure.Subunit.kilopascal), CoolingWaterOutPressure = Stream.STANDARD_PRESSURE, CoolingWaterInStreamId = "CWI", CoolingWaterOutStreamId = "CWO",
                DesignCF = new Percentage(85, Percentage.Subunit.percent), DesignDuty = new Power(45, Power.Subunit.megawatt), DesignSteamFlow = new MassRate(20, MassRate.Subunit.kilogram_per_second),
                DesignBackPressure = new Pressure(8, Pressure.Subunit.kilopascal), DesignCoolingWaterTemperatureIn = new Temperature(25, Temperature.Subunit.Celsius),
                DesignWaterFlow = new VolumeRate(3, VolumeRate.Subunit.cubic_meter_per_second), NumberOfPasses = 2, NumberOfUnpluggedTubes = 10000, SteamInStreamId = "STI", CondensateOutStreamId = "CO",
                TubeOD = new Length(1.0, Length.Subunit.inch), TubeEffectiveLength = new Length(10, Length.Subunit.meter),
                TubeMetallurgy = Bratero.Modeling.Data.Entity.TubeMetallurgy.AdmiraltyMetal, TubeWallGauge = Bratero.Modeling.Data.Entity.BWG.Eighteen,
            });

            Solver.Solve(condenser, new[] { "CWO", "CO" }, new[] { water, steam });

            var outs = condenser.OutputStreams.ToDictionary(s => s.Id);
            // Saturation at 8 kPa is 41.5 C.
            Assert.Equal(41.5, outs["CO"].Temperature[Temperature.Subunit.Celsius], 0);
            Assert.Equal(0, outs["CO"].VaporFraction);
            double duty = condenser.Output.ActualHeatDuty[Power.Subunit.kilowatt];
            Assert.InRange(duty / (3000 * 4.18 * (outs["CWO"].Temperature[Temperature.Subunit.Celsius] - 25)), 0.98, 1.02);
            Assert.InRange(condenser.Output.CalculatedDesignCF[Percentage.Subunit.ratio], 0.01, 1);
        }

        [Fact]
        public void AirCompressorRejectsTheIntercoolerHeat()
        {
            var stage = new AirCompressorStage(new Pressure(101.325, Pressure.Subunit.kilopascal), new Pressure(300, Pressure.Subunit.kilopascal), new Pressure(295, Pressure.Subunit.kilopascal),
                new Temperature(25, Temperature.Subunit.Celsius), new Temperature(150, Temperature.Subunit.Celsius), new Temperature(35, Temperature.Subunit.Celsius),
                new Temperature(25, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius),
                new Area(20, Area.Subunit.square_meter), new Area(0.0005, Area.Subunit.square_meter), new HeatTransferCoefficient(150, HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin), 100, 2);
            var model = new AirCompressorModel(new AirCompressorParameters(new MassRate(2, MassRate.Subunit.kilogram_per_second), new Power(350, Power.Subunit.kilowatt),
                new List<AirCompressorStage> { stage }, new Temperature(20, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius), new Temperature(25, Temperature.Subunit.Celsius), CoolingDirection.CounterCurrent));

            Assert.Throws<Exception>(() => model.UValues().ToList());
            model.Solve();

            // Air cooled from 150 C to 35 C: about 2 kg/s * 1.01 kJ/kg.K * 115 K.
            Assert.InRange(model.TotalHeatRejected()[Power.Subunit.kilowatt], 220, 245);
            Assert.True(model.TotalCoolingWaterFlow() > VolumeRate.Zero);
            Assert.True(model.UValues().Single() > HeatTransferCoefficient.Zero);
        }

        [Fact]
        public void AirCompressorNeedsStages()
        {
            var model = new AirCompressorModel(new AirCompressorParameters(new MassRate(2, MassRate.Subunit.kilogram_per_second), new Power(350, Power.Subunit.kilowatt),
                new List<AirCompressorStage>(), new Temperature(20, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius), new Temperature(25, Temperature.Subunit.Celsius), CoolingDirection.CounterCurrent));
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() => model.Solve());
            Assert.False(string.IsNullOrEmpty(ex.ParamName));
        }

        [Theory]
        [InlineData(101.325, 300, 0.9997)]
        [InlineData(1000, 300, 0.997)]
        public void DryAirIsNearlyIdeal(double kPa, double kelvin, double compressibility)
        {
            var state = DryAirEquationOfState.SolveState(new Pressure(kPa, Pressure.Subunit.kilopascal), new Temperature(kelvin, Temperature.Subunit.kelvin));

            Assert.Equal(compressibility, state.Compressibility, 3);
            // p = Z rho R T
            Assert.Equal(kPa * 1000 / (state.Compressibility * 8.314462 * kelvin), state.AirDensity[MolarConcentration.Subunit.mole_per_cubic_meter], 1);
            Assert.InRange(state.ConstantPressureHeatCapacity[MolarHeatCapacity.Subunit.joule_per_mole_kelvin], 29, 29.7);
        }
    }
}
