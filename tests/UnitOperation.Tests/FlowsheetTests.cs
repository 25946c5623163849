/*
 * Solves whole flowsheets and single units with Solver.Solve, then checks the converged streams
 * and the errors raised on bad input. A diagram is a set of unit models wired by connectors that
 * give a stream id, its source unit and its target unit. Solve returns a task, and its result
 * reports IsSolved and any Exception. Recycle builds a shared mixer-splitter loop that later tests
 * finish with their own product route. The last three tests expect exceptions for a mixer with one
 * inlet, for mismatched target ids and for speciation without alkalinity.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.Boiler;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ReverseOsmosis;
using Bratero.Modeling.UnitOperation.Solvers;
using Velrirel.Numerics.SI;
using Xunit;
using static UnitOperation.Tests.Waters;

namespace UnitOperation.Tests
{
    public class FlowsheetTests
    {
        /// <summary>
        /// Mass rate in kg/s, used by every flow assertion here.
        /// </summary>
        private static double Kgs(Stream s) => s.MassRate[MassRate.Subunit.kilogram_per_second];

        /// <summary>
        /// The same recycle must converge under both direct substitution and Broyden.
        /// </summary>
        [Theory]
        [InlineData(SolverMethodType.DirectSubstitution)]
        [InlineData(SolverMethodType.Broyden)]
        public void MixerSplitterRecycleConverges(SolverMethodType method)
        {
            // feed -> mixer -> splitter -> 70 % product, 30 % back to the mixer.
            var feed = Water("F", 10, 25);
            var units = new UnitModel[]
            {
                new InletModel("F", feed),
                new MixerModel("M", feed.Pressure, "2"),
                new SplitterModel("S", new Dictionary<string, double> { { "P", 0.7 }, { "R", 0.3 } }),
                new OutletModel("O"),
            };
            var connectors = new Connectors(new List<Connector>
            {
                new Connector("F", "F", "M"), new Connector("R", "S", "M"), new Connector("2", "M", "S"), new Connector("P", "S", "O"),
            });

            // Result blocks until the solve task finishes.
            var diagram = Solver.Solve(units, connectors, new Option(method), new CancellationTokenSource()).Result;

            Assert.Null(diagram.Exception);
            Assert.True(diagram.IsSolved);
            var mixed = units[1].OutputStreams.Single();
            var split = units[2].OutputStreams.ToDictionary(s => s.Id);
            // Worked: at steady state the mixer flow M satisfies M = 10 + 0.3 M, so M = 10 / 0.7,
            // about 14.29 kg/s, and the 70 % product is 10 kg/s, equal to the feed.
            Assert.Equal(10 / 0.7, Kgs(mixed), 2);
            Assert.Equal(10, Kgs(split["P"]), 2);
            // Mixing and splitting do not change concentrations, so the product must keep the
            // feed's calcium, 80 ppm as CaCO3.
            Assert.Equal(80, split["P"].Conventional.Ca[SpeciesSubunit.PpmAsCaCO3], 0);
        }

        // feed -> mixer -> splitter, 30 % back to the mixer; each test routes the 70 % "P".
        private static (List<UnitModel>, List<Connector>) Recycle()
        {
            var feed = Water("F", 10, 25);
            var units = new List<UnitModel> { new InletModel("F", feed), new MixerModel("M", feed.Pressure, "2"), new SplitterModel("S", new Dictionary<string, double> { { "P", 0.7 }, { "R", 0.3 } }), new OutletModel("O") };
            // The product connector "P" is left out, so each caller routes the splitter's 70 %
            // stream itself.
            return (units, new List<Connector> { new Connector("F", "F", "M"), new Connector("R", "S", "M"), new Connector("2", "M", "S") });
        }

        [Fact]
        public void ConcentrateInARecycleSolvesWithBroyden()
        {
            // Broyden copies the diagram, the RO concentrate unit with it.
            var ro = new ConcentrateModel("RO", new ReverseOsmosisParameter { SystemType = SystemTypes.Brackish, Recovery = new Percentage(75, Percentage.Subunit.percent) });
            var (units, connectors) = Recycle();
            units.Add(ro);
            // The product goes from S to the RO unit, and the RO outlet "C" goes on to the outlet
            // O.
            connectors.AddRange(new[] { new Connector("P", "S", "RO"), new Connector("C", "RO", "O") });

            var diagram = Solver.Solve(units, new Connectors(connectors), new Option(SolverMethodType.Broyden), new CancellationTokenSource()).Result;

            Assert.Null(diagram.Exception);
            Assert.True(diagram.IsSolved);
            // The RO unit's single output must carry the whole 10 kg/s product flow.
            Assert.Equal(10, Kgs(ro.OutputStreams.Single()), 2);
        }

        [Fact]
        public void CopyOfASolvedDiagramSolvesAgain()
        {
            var (units, connectors) = Recycle();
            connectors.Add(new Connector("P", "S", "O"));
            var diagram = Solver.Solve(units, new Connectors(connectors), new Option(SolverMethodType.DirectSubstitution), new CancellationTokenSource()).Result;

            // The copy holds its own unit objects, so its splitter is found again by Id instead of
            // through the original list.
            var copy = diagram.DeepClone();
            Solver.Solve(copy, new CancellationTokenSource()).Wait();

            Assert.Null(copy.Exception);
            Assert.True(copy.IsSolved);
            Assert.Equal(10, Kgs(copy.UnitOperations.Single(u => u.Id == "S").OutputStreams.Single(s => s.Id == "P")), 2);
        }

        [Fact]
        public void SaturatedSteamTakesItsTemperatureFromThePressure()
        {
            // 10 bar steam given by its pressure and quality only.
            var steam = new Stream { Id = "ST", Pressure = new Pressure(1000, Pressure.Subunit.kilopascal), VaporFraction = 1, MassRate = new MassRate(5, MassRate.Subunit.kilogram_per_second) };

            steam.InitializeStream();

            // Water boils at about 179.9 C at 1000 kPa, so InitializeStream must fill in that
            // temperature from the pressure.
            Assert.Equal(179.9, steam.Temperature[Temperature.Subunit.Celsius], 1);
            Assert.Equal(1, steam.VaporFraction);
        }

        [Fact]
        public void BoilerDiagramGivesSteamBlowdownFuelAndCO2()
        {
            // makeup + condensate -> mixer -> boiler -> steam / blowdown.
            var steamPressure = new Pressure(1000, Pressure.Subunit.kilopascal);
            var makeup = Water("1", 10, 20);
            var condensate = Water("4", 5, 80);
            // Raising the condensate to steam pressure and calling InitializeStream again
            // recomputes its state at the new pressure.
            condensate.Pressure = steamPressure;
            condensate.InitializeStream();
            var boiler = new BoilerModel("B", new BoilerParameters("BD", "ST", steamPressure, new Percentage(100, Percentage.Subunit.percent),
                new Temperature(200, Temperature.Subunit.Celsius), 10, new Percentage(85, Percentage.Subunit.percent),
                new EnergyDensity(38, EnergyDensity.Subunit.megajoule_per_cubic_meter), new EmissionFactor(5e-8, EmissionFactor.Subunit.kilogram_per_joule)));
            var units = new UnitModel[] { new InletModel("1", makeup), new InletModel("4", condensate), new MixerModel("M", makeup.Pressure, "2"), boiler, new OutletModel("O1"), new OutletModel("O2") };
            var connectors = new Connectors(new List<Connector>
            {
                new Connector("1", "1", "M"), new Connector("4", "4", "M"), new Connector("2", "M", "B"), new Connector("BD", "B", "O1"), new Connector("ST", "B", "O2"),
            });

            var diagram = Solver.Solve(units, connectors, new Option(SolverMethodType.NumericalBFGS), new CancellationTokenSource()).Result;

            Assert.Null(diagram.Exception);
            var outs = boiler.OutputStreams.ToDictionary(s => s.Id);
            // 10 cycles: a tenth of the 15 kg/s feed leaves as blowdown.
            Assert.Equal(1.5, Kgs(outs["BD"]), 3);
            // The steam flow is 15 - 1.5 = 13.5 kg/s.
            Assert.Equal(13.5, Kgs(outs["ST"]), 3);
            Assert.Equal(1, outs["ST"].VaporFraction);
            Assert.Equal(200, outs["ST"].Temperature[Temperature.Subunit.Celsius], 1);
            // Steam at 200 C and 10 bar holds about 2828 kJ/kg; the fuel covers the heat taken up over 85 %.
            double fuelKw = boiler.FuelNeeded[Power.Subunit.kilowatt];
            Assert.InRange(fuelKw, 40000, 47000);
            // An 85 % efficiency leaves 15 % of the fuel energy as loss.
            Assert.Equal(fuelKw * 0.15, boiler.EnergyLoss[Power.Subunit.kilowatt], 3);
            // Multiplying by 1000 turns kW into W, and multiplying by 5e-8 kg/J gives CO2 in kg/s.
            Assert.Equal(fuelKw * 1000 * 5e-8, boiler.CO2Emission[MassRate.Subunit.kilogram_per_second], 6);
            // 38 MJ/m3 is 38000 kJ/m3, so kW divided by 38000 gives m3/s of fuel.
            Assert.Equal(fuelKw / 38000, boiler.FuelNeededByVolumeRate[VolumeRate.Subunit.cubic_meter_per_second], 6);
        }

        [Fact]
        public void MixerNeedsTwoInlets()
        {
            var mixer = new MixerModel("M", Stream.STANDARD_PRESSURE, "2");
            // Given a single inlet, the mixer throws, and the message names its outlet id "2".
            var ex = Assert.Throws<ArgumentNullException>(() => Solver.Solve(mixer, new[] { "2" }, new[] { Speciated(Water("F", 1, 25)) }));
            Assert.Contains("2", ex.Message);
        }

        [Fact]
        public void TargetIdsMustMatchTheUnit()
        {
            var boiler = new BoilerModel("B", new BoilerParameters("BD", "ST", new Pressure(1000, Pressure.Subunit.kilopascal), new Percentage(100, Percentage.Subunit.percent),
                new Temperature(200, Temperature.Subunit.Celsius), 10, new Percentage(85, Percentage.Subunit.percent), new EnergyDensity(38, EnergyDensity.Subunit.megajoule_per_cubic_meter)));
            // An unknown target id throws ArgumentOutOfRangeException, while a duplicate id throws
            // ArgumentException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Solver.Solve(boiler, new[] { "BD", "X" }, new[] { Speciated(Water("F", 1, 25)) }));
            Assert.Throws<ArgumentException>(() => Solver.Solve(boiler, new[] { "BD", "BD" }, new[] { Speciated(Water("F", 1, 25)) }));
        }

        [Fact]
        public void SpeciationByPhNeedsAlkalinity()
        {
            // Speciation with zero alkalinity must throw, with a non-empty message.
            var water = Water("F", 1, 25, alkalinityAsCaCO3: 0);
            var ex = Assert.Throws<InvalidOperationException>(() => Speciated(water));
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }
    }
}
