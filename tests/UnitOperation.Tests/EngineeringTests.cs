/*
 * Checks single unit models and helper calculations against hand-worked energy and mass balances.
 * Several tests build water streams with the shared Water and Speciated helpers. They pass those
 * streams to Solver.Solve along with the output stream ids the unit must produce, then read the
 * outputs back by id. The air compressor, chiller, LMTD, pH curve and dry-air tests call model or
 * helper methods directly instead. Tolerances are either decimal places in Assert.Equal or ratio
 * bands in Assert.InRange, so small differences in the property routines do not fail them.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.AirCompressor;
using Bratero.Modeling.UnitOperation.BeltPress;
using Bratero.Modeling.UnitOperation.Chiller;
using Bratero.Modeling.UnitOperation.CoolingTower;
using Bratero.Modeling.UnitOperation.ElectricArcFurnace;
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
        /// <summary>
        /// Checks that the reported duty matches each side's sensible heat, m * cp * dT. The cold
        /// side uses cp 4.18 kJ/kg.K at 10 kg/s and the hot side 4.19 at 2 kg/s; both ratios within
        /// 1 % means heat lost by one side is gained by the other.
        /// </summary>
        [Fact]
        public void HeatExchangerBalancesBothSides()
        {
            // 10 kg/s of 20 C cooling water takes heat from 2 kg/s of 90 C process water at 80 % transfer.
            var cooling = Speciated(Water("C", 10, 20));
            var process = Speciated(Water("P", 2, 90));
            // The ids pair up as cold inlet C to outlet CO and hot inlet P to outlet PO, matching
            // the streams built above and the target ids passed to Solve.
            var hx = new HeatExchangerModel("HX", "C", "CO", "P", "PO", Stream.STANDARD_PRESSURE, Stream.STANDARD_PRESSURE, new Percentage(80, Percentage.Subunit.percent));

            // Output ids come first and inlet streams second; OutputStreams is then keyed by those
            // same ids.
            Solver.Solve(hx, new[] { "CO", "PO" }, new[] { cooling, process });

            var outs = hx.OutputStreams.ToDictionary(s => s.Id);
            double tCoolOut = outs["CO"].Temperature[Temperature.Subunit.Celsius];
            double tProcOut = outs["PO"].Temperature[Temperature.Subunit.Celsius];
            // Both outlets must lie between the 20 C and 90 C inlets, since heat only moves from
            // the hot side to the cold side.
            Assert.InRange(tCoolOut, 20, 90);
            Assert.InRange(tProcOut, 20, 90);
            double duty = hx.ActualHeatDuty[Power.Subunit.kilowatt];
            // For example, a 2 K rise on the 10 kg/s cold side corresponds to 10 * 4.18 * 2 = 83.6
            // kW, which the duty must match within 1 %.
            Assert.InRange(duty / (10 * 4.18 * (tCoolOut - 20)), 0.99, 1.01);
            Assert.InRange(duty / (2 * 4.19 * (90 - tProcOut)), 0.99, 1.01);
        }

        /// <summary>
        /// The steam inlet is set by pressure and quality rather than temperature. The condensate
        /// must come out as saturated liquid at that pressure, and the cooling water must carry the
        /// whole duty.
        /// </summary>
        [Fact]
        public void SurfaceCondenserCondensesAtTheBackPressure()
        {
            var water = Speciated(Water("CWI", 3000, 25));
            var steam = Speciated(Water("STI", 20, 25));
            steam.Pressure = new Pressure(8, Pressure.Subunit.kilopascal);
            // Clearing the temperature before InitializeStream leaves the state to be set from the
            // 8 kPa pressure and the 0.9 vapour fraction, not from the 25 C that Water gave it.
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
            // A vapour fraction of exactly zero means the condensate leaves fully liquid, with no
            // steam carried through.
            Assert.Equal(0, outs["CO"].VaporFraction);
            double duty = condenser.Output.ActualHeatDuty[Power.Subunit.kilowatt];
            // The duty is checked against the cooling-water rise on 3000 kg/s, with a wider 2 %
            // band than the plain exchanger test.
            Assert.InRange(duty / (3000 * 4.18 * (outs["CWO"].Temperature[Temperature.Subunit.Celsius] - 25)), 0.98, 1.02);
            // Only the range of the calculated cleanliness factor is checked, from 0.01 to 1 as a
            // ratio, not its equality with the 85 % design value.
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

            // Asking for U-values before Solve throws, so Solve must come first. ToList forces
            // evaluation inside the lambda in case the sequence is lazy.
            Assert.Throws<Exception>(() => model.UValues().ToList());
            model.Solve();

            // Air cooled from 150 C to 35 C: about 2 kg/s * 1.01 kJ/kg.K * 115 K.
            Assert.InRange(model.TotalHeatRejected()[Power.Subunit.kilowatt], 220, 245);
            Assert.True(model.TotalCoolingWaterFlow() > VolumeRate.Zero);
            // Single() also checks that one stage yields exactly one U-value.
            Assert.True(model.UValues().Single() > HeatTransferCoefficient.Zero);
        }

        [Fact]
        public void AirCompressorNeedsStages()
        {
            // An empty stage list is accepted by the constructor. Solve then rejects it with an
            // ArgumentOutOfRangeException whose ParamName is set.
            var model = new AirCompressorModel(new AirCompressorParameters(new MassRate(2, MassRate.Subunit.kilogram_per_second), new Power(350, Power.Subunit.kilowatt),
                new List<AirCompressorStage>(), new Temperature(20, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius), new Temperature(25, Temperature.Subunit.Celsius), CoolingDirection.CounterCurrent));
            var ex = Assert.Throws<ArgumentOutOfRangeException>(() => model.Solve());
            Assert.False(string.IsNullOrEmpty(ex.ParamName));
        }

        /// <summary>
        /// The hot end is hot inlet minus cold outlet (90 - CO) and the cold end is hot outlet
        /// minus cold inlet (PO - 20). With the large hot flow the cold end stays the wider one,
        /// which exercises the LMTD with its differences in that order.
        /// </summary>
        [Fact]
        public void HeatExchangerGivesTheLmtdWhenTheColdEndIsWider()
        {
            // 10 kg/s of 90 C process water against 2 kg/s of 20 C cooling water: the process side barely cools.
            var hx = new HeatExchangerModel("HX", "C", "CO", "P", "PO", Stream.STANDARD_PRESSURE, Stream.STANDARD_PRESSURE, new Percentage(80, Percentage.Subunit.percent));

            Solver.Solve(hx, new[] { "CO", "PO" }, new[] { Speciated(Water("C", 2, 20)), Speciated(Water("P", 10, 90)) });

            var outs = hx.OutputStreams.ToDictionary(s => s.Id);
            double hotEnd = 90 - outs["CO"].Temperature[Temperature.Subunit.Celsius];
            double coldEnd = outs["PO"].Temperature[Temperature.Subunit.Celsius] - 20;
            Assert.True(coldEnd > hotEnd);
            // Log-mean of the two end differences, (cold - hot) / ln(cold / hot). It must agree to
            // two decimals with the model's LMTD.
            Assert.Equal((coldEnd - hotEnd) / Math.Log(coldEnd / hotEnd), hx.LMTD[TemperatureInterval.Subunit.Celsius], 2);
            // In this case the reported approach temperature is expected to equal the cold-end
            // difference.
            Assert.Equal(coldEnd, hx.CounterFlowApproachTemperature[TemperatureInterval.Subunit.Celsius], 2);
        }

        /// <summary>
        /// With equal end differences the log-mean formula becomes 0/0. Both helpers must still
        /// return the common 30 K difference.
        /// </summary>
        [Fact]
        public void LmtdOfEqualEndDifferencesIsThatDifference()
        {
            // Counter-current 90 -> 50 C against 20 -> 60 C: both ends are 30 K apart.
            var hot = (In: new Temperature(90, Temperature.Subunit.Celsius), Out: new Temperature(50, Temperature.Subunit.Celsius));
            var cold = (In: new Temperature(20, Temperature.Subunit.Celsius), Out: new Temperature(60, Temperature.Subunit.Celsius));

            // HXHelper and HeatExchangerModel each compute the LMTD, and both are checked against
            // the same 30 K so that the two routines agree.
            Assert.Equal(30, HXHelper.TemperatureCalculations(hot.In, hot.Out, cold.In, cold.Out, out _)[TemperatureInterval.Subunit.Celsius], 6);
            HeatExchangerModel.TemperatureCalculations(hot.In, hot.Out, cold.In, cold.Out, out _, out var lmtd);
            Assert.Equal(30, lmtd[TemperatureInterval.Subunit.Celsius], 6);
        }

        [Fact]
        public void AirCompressorIntercoolsBackToTheStageInlet()
        {
            // Two stages from 101.325 to 800 kPa with only the first inlet temperature given.
            AirCompressorStage Stage(double kPaIn, double kPaOut, Temperature tIn) => new AirCompressorStage(new Pressure(kPaIn, Pressure.Subunit.kilopascal), Pressure.Zero, new Pressure(kPaOut, Pressure.Subunit.kilopascal),
                tIn, Temperature.Zero, Temperature.Zero, new Temperature(25, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius),
                new Area(20, Area.Subunit.square_meter), new Area(0.0005, Area.Subunit.square_meter), new HeatTransferCoefficient(150, HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin), 100, 2);
            // Only the first stage has an inlet pressure and temperature, and only the second has
            // the 800 kPa pressure. The pressure between the stages and the second inlet
            // temperature start at zero.
            var stages = new List<AirCompressorStage> { Stage(101.325, 0, new Temperature(25, Temperature.Subunit.Celsius)), Stage(0, 800, Temperature.Zero) };
            var model = new AirCompressorModel(new AirCompressorParameters(new MassRate(2, MassRate.Subunit.kilogram_per_second), new Power(700, Power.Subunit.kilowatt),
                stages, new Temperature(20, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius), new Temperature(25, Temperature.Subunit.Celsius), CoolingDirection.CounterCurrent));

            // The assertions below read values back from the stage objects passed in, so Solve
            // must write its results into those same instances.
            model.Solve();

            // The intercooler brings the air back to 25 C, so both stages compress from 25 C to the same outlet temperature.
            Assert.Equal(25, stages[0].IntercoolerAirTemperatureOut[Temperature.Subunit.Celsius], 6);
            Assert.Equal(25, stages[1].CompressorTemperatureIn[Temperature.Subunit.Celsius], 6);
            Assert.Equal(stages[0].CompressorTemperatureOut[Temperature.Subunit.Celsius], stages[1].CompressorTemperatureOut[Temperature.Subunit.Celsius], 1);
        }

        /// <summary>
        /// The electrical draw must follow the compression rise of 125 K, not the heat the
        /// intercooler rejects. With co-current cooling, the approach is taken at the outlet end.
        /// </summary>
        [Fact]
        public void AirCompressorStageDrawsTheCompressionWork()
        {
            // Air compressed from 25 to 150 C, then cooled to 35 C by co-current water warming from 25 to 32 C.
            var stage = new AirCompressorStage(new Pressure(101.325, Pressure.Subunit.kilopascal), new Pressure(300, Pressure.Subunit.kilopascal), new Pressure(295, Pressure.Subunit.kilopascal),
                new Temperature(25, Temperature.Subunit.Celsius), new Temperature(150, Temperature.Subunit.Celsius), new Temperature(35, Temperature.Subunit.Celsius),
                new Temperature(25, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius),
                new Area(20, Area.Subunit.square_meter), new Area(0.0005, Area.Subunit.square_meter), new HeatTransferCoefficient(150, HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin), 100, 2);
            var model = new AirCompressorModel(new AirCompressorParameters(new MassRate(2, MassRate.Subunit.kilogram_per_second), new Power(350, Power.Subunit.kilowatt),
                new List<AirCompressorStage> { stage }, new Temperature(20, Temperature.Subunit.Celsius), new Temperature(32, Temperature.Subunit.Celsius), new Temperature(25, Temperature.Subunit.Celsius), CoolingDirection.CoCurrent));

            model.Solve();

            // About 2 kg/s * 1.006 kJ/kg.K * 125 K, not the 115 K the intercooler removes.
            Assert.InRange(model.TotalCompressorElectricalConsumption()[Power.Subunit.kilowatt] / (2 * 1.006 * 125), 0.99, 1.02);
            // Co-current: the cooled air leaves beside the warmed water.
            Assert.Equal(3, model.ApproachTemperatures().Single()[TemperatureInterval.Subunit.Celsius], 6);
        }

        [Fact]
        public void FlashTankReportsTheSaturationTemperatureAtTheFlashPressure()
        {
            // 90 C water flashed at 40 kPa, where water boils at 75.9 C.
            var tank = new Bratero.Modeling.UnitOperation.FlashTank.FlashTankModel("FT", new Bratero.Modeling.UnitOperation.FlashTank.FlashTankInputParameters
            {
                Pressure = new Pressure(40, Pressure.Subunit.kilopascal), EnergyLossRate = Percentage.Zero, SteamQuality = new Percentage(100, Percentage.Subunit.percent),
            });

            // One 10 kg/s, 90 C feed goes in, and ST and BD are the two outlet ids the tank must
            // produce.
            Solver.Solve(tank, new[] { "ST", "BD" }, new[] { Speciated(Water("F", 10, 90)) });

            // The saturation temperature only needs to match to one decimal place.
            Assert.Equal(75.9, tank.Output.SaturationTemperature[Temperature.Subunit.Celsius], 1);
        }

        /// <summary>
        /// Worked: 10 kg/s at 20000 ppm carries 0.2 kg/s of solids, and capturing 90 % puts 0.18
        /// kg/s in the cake. At 20 % solids the cake weighs 0.9 kg/s, which leaves 9.1 kg/s of
        /// water holding the other 0.02 kg/s.
        /// </summary>
        [Fact]
        public void BeltPressSendsTheUncapturedSolidsToTheWater()
        {
            // 10 kg/s of 2 % sludge, 90 % captured in a 20 % cake.
            var sludge = Speciated(Water("SL", 10, 20));
            sludge.Nonconventional.TSS = new TotalSuspendedSolids(20000, SpeciesSubunit.Ppm);
            var press = new BeltPressModel("BP", new BeltPressInputParameters
            {
                SolidsRemovalPercentage = new Percentage(90, Percentage.Subunit.percent), CakeSolids = new Percentage(20, Percentage.Subunit.percent), SludgeInStreamId = "SL",
            });

            Solver.Solve(press, new[] { "W", "C" }, new[] { sludge });

            var outs = press.OutputStreams.ToDictionary(s => s.Id);
            // Solids flow is the TSS concentration times the stream's mass rate.
            MassRate Solids(Stream s) => s.Nonconventional.TSS * s.MassRate;
            Assert.Equal(9.1, outs["W"].MassRate[MassRate.Subunit.kilogram_per_second], 6);
            Assert.Equal(0.02, Solids(outs["W"])[MassRate.Subunit.kilogram_per_second], 6);
            Assert.Equal(0.18, Solids(outs["C"])[MassRate.Subunit.kilogram_per_second], 6);
        }

        [Fact]
        public void CentrifugalChillerRatesTheEvaporatorOnTheChilledWater()
        {
            Temperature C(double celsius) => new Temperature(celsius, Temperature.Subunit.Celsius);
            var area = new Area(100, Area.Subunit.square_meter);
            // The design duty is divided by this corrected LMTD, shared by both heat exchangers,
            // when the U-value is rated.
            var corrected = new TemperatureInterval(4.5, TemperatureInterval.Subunit.Celsius);
            // The condenser's design and actual values are identical, so only the evaporator
            // figures are checked.
            var condensor = new Condensor(
                new CondensorDesign { CoolingWaterFlow = new VolumeRate(0.1, VolumeRate.Subunit.cubic_meter_per_second), CoolingWaterIn = C(29), CoolingWaterOut = C(35), RefrigerantIn = C(40), RefrigerantOut = C(37), HeatTransferArea = area, CorrectedLMTD = corrected },
                new CondensorActual { CoolingWaterFlow = new VolumeRate(0.1, VolumeRate.Subunit.cubic_meter_per_second), CoolingWaterIn = C(29), CoolingWaterOut = C(35), RefrigerantIn = C(40), RefrigerantOut = C(37) });
            // 0.1 m3/s of chilled water cooled 12 -> 7 C by refrigerant warming 3 -> 5 C.
            var evaporator = new Evaporator(
                new EvaporatorDesign { ChilledWaterFlow = new VolumeRate(0.1, VolumeRate.Subunit.cubic_meter_per_second), ChilledWaterIn = C(12), ChilledWaterOut = C(7), RefrigerantIn = C(3), RefrigerantOut = C(5), HeatTransferArea = area, CorrectedLMTD = corrected },
                new EvaporatorActual { ChilledWaterFlow = new VolumeRate(0.1, VolumeRate.Subunit.cubic_meter_per_second), ChilledWaterIn = C(12), ChilledWaterOut = C(7), RefrigerantIn = C(3), RefrigerantOut = C(5) });

            var metrics = CentrifugalChillerModel.CalculatePerformance(condensor, evaporator);

            double duty = metrics.EvaporatorHeatDuty[Power.Subunit.kilowatt];
            // Worked: 0.1 m3/s * 1000 kg/m3 * 4.19 kJ/kg.K * 5 K is about 2095 kW.
            Assert.InRange(duty / (0.1 * 1000 * 4.19 * 5), 0.99, 1.01);
            // At design the U-value is the duty over the area and the corrected LMTD.
            Assert.Equal(duty * 1000 / (100 * 4.5), metrics.EvaporatorUValue[HeatTransferCoefficient.Subunit.watt_per_square_meter_kelvin], 3);
            // Because the actual values equal the design values, the cleanliness factor must come
            // out as exactly 1.
            Assert.Equal(1, metrics.EvaporatorCleanlinessFactor, 6);
        }

        [Fact]
        public void ElectricArcFurnaceHeatsEachCircuitToItsOwnTarget()
        {
            string[] ids = { "ECA", "OG", "RF", "SW", "TR" };
            double[] targets = { 35, 40, 45, 50, 55 };
            var furnace = new ElectricArcFurnaceModel("EAF", new ElectricArcFurnaceInputParameters
            {
                ElectrodeCableArmInStreamId = "ECA", OffGasInStreamId = "OG", RoofInStreamId = "RF", SideWallInStreamId = "SW", TransformerInStreamId = "TR",
                ElectrodeCableArmCoolingWaterOutletTemperature = new Temperature(35, Temperature.Subunit.Celsius), OffGasCoolingWaterOutletTemperature = new Temperature(40, Temperature.Subunit.Celsius),
                RoofCoolingWaterOutletTemperature = new Temperature(45, Temperature.Subunit.Celsius), SideWallCoolingWaterOutletTemperature = new Temperature(50, Temperature.Subunit.Celsius),
                TransformerCoolingWaterOutletTemperature = new Temperature(55, Temperature.Subunit.Celsius),
            });

            // Each of the five circuits gets a 10 kg/s, 25 C inlet, and its outlet id is the inlet
            // id followed by "O".
            Solver.Solve(furnace, ids.Select(id => id + "O"), ids.Select(id => Speciated(Water(id, 10, 25))).ToList());

            var outs = furnace.OutputStreams.ToList();
            // Outputs are compared by position, so OutputStreams must come back in the same ECA,
            // OG, RF, SW, TR order as the ids and targets.
            for (int i = 0; i < ids.Length; i++)
            {
                Assert.Equal(targets[i], outs[i].Temperature[Temperature.Subunit.Celsius], 6);
            }
            // 10 kg/s of water warmed 10 K more on each later circuit.
            Assert.InRange((furnace.Output.RoofHeatLoad - furnace.Output.OffGasHeatLoad)[Power.Subunit.kilowatt] / (10 * 4.18 * 5), -1.01, -0.99);
        }

        [Fact]
        public void PhAlkalinityCurveFitsItsPoints()
        {
            // Two points fix the line: 7.5 at 50 and 8.5 at 300 ppm as CaCO3.
            var curve = new pHAlkalinityCurve(new[] { new pHAlkalinityPoint(7.5, new MAlkalinity(50, SpeciesSubunit.PpmAsCaCO3)), new pHAlkalinityPoint(8.5, new MAlkalinity(300, SpeciesSubunit.PpmAsCaCO3)) });
            // The fitted line is pH = slope * log10(alkalinity) + intercept. Through these two
            // points the slope is 1 / log10(6), about 1.285.
            Assert.Equal(7.5, curve.pHCurveSlope * Math.Log10(50) + curve.phCurveIntercept, 6);
            Assert.Equal(8.5, curve.pHCurveSlope * Math.Log10(300) + curve.phCurveIntercept, 6);

            // A single point still gives a line through it.
            var single = new pHAlkalinityCurve(new[] { new pHAlkalinityPoint(8, new MAlkalinity(100, SpeciesSubunit.PpmAsCaCO3)) });
            Assert.Equal(8, single.pHCurveSlope * Math.Log10(100) + single.phCurveIntercept, 6);
        }

        [Theory]
        [InlineData(101.325, 300, 0.9997)]
        [InlineData(1000, 300, 0.997)]
        public void DryAirIsNearlyIdeal(double kPa, double kelvin, double compressibility)
        {
            // Cases run at 300 K, at atmospheric pressure and at 1000 kPa, where the
            // compressibility must stay within 0.3 % of 1.
            var state = DryAirEquationOfState.SolveState(new Pressure(kPa, Pressure.Subunit.kilopascal), new Temperature(kelvin, Temperature.Subunit.kelvin));

            Assert.Equal(compressibility, state.Compressibility, 3);
            // p = Z rho R T
            Assert.Equal(kPa * 1000 / (state.Compressibility * 8.314462 * kelvin), state.AirDensity[MolarConcentration.Subunit.mole_per_cubic_meter], 1);
            // The molar heat capacity must lie near the ideal-gas value for dry air, between 29
            // and 29.7 J/mol.K.
            Assert.InRange(state.ConstantPressureHeatCapacity[MolarHeatCapacity.Subunit.joule_per_mole_kelvin], 29, 29.7);
        }
    }
}
