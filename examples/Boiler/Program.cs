// Solves a small boiler flowsheet with the unit-operation library (021):
// makeup water and returned condensate are mixed and fed to a boiler that makes
// 10 bar steam at 200 C and rejects blowdown at 10 cycles of concentration.
using System.Globalization;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.Boiler;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Solvers;
using Velrirel.Numerics.SI;

// Makes invariant culture the default for threads that have not set their own culture, so the
// decimal points printed after the await below do not depend on the machine locale.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
// 1000 kPa is the 10 bar steam pressure; the condensate stream and the boiler parameters both use
// this same value.
var steamPressure = new Pressure(1000, Pressure.Subunit.kilopascal);

// Both inlets share one water analysis and differ only in flow, temperature and pressure. Ca, Mg
// and M alkalinity are entered as ppm as CaCO3, while Na, Cl and SO4 are entered as plain ppm.
// InitializeStream is called only after every species and the mass rate have been assigned.
Stream Water(double kgPerSecond, double celsius, Pressure pressure)
{
    var s = new Stream { Pressure = pressure, Temperature = new Temperature(celsius, Temperature.Subunit.Celsius), pH = 7.8 };
    s.Calculated.MAlkalinity = new MAlkalinity(120, SpeciesSubunit.PpmAsCaCO3);
    s.Conventional.Ca = new Calcium(60, SpeciesSubunit.PpmAsCaCO3);
    s.Conventional.Mg = new Magnesium(30, SpeciesSubunit.PpmAsCaCO3);
    s.Conventional.Na = new Sodium(40, SpeciesSubunit.Ppm);
    s.Conventional.Cl = new Chloride(45, SpeciesSubunit.Ppm);
    s.Conventional.SO4 = new Sulfate(30, SpeciesSubunit.Ppm);
    s.MassRate = new MassRate(kgPerSecond, MassRate.Subunit.kilogram_per_second);
    s.InitializeStream();
    return s;
}

// Makeup at 10 kg/s and 20 C and condensate at 5 kg/s and 80 C together bring 15 kg/s into the
// mixer.
var makeup = Water(10, 20, Stream.STANDARD_PRESSURE);
var condensate = Water(5, 80, steamPressure);
// "Blowdown" and "Steam" are the same ids that the two connectors leaving the boiler use. The
// model is kept in its own variable so that its results can be read after the solve.
var boiler = new BoilerModel("Boiler", new BoilerParameters("Blowdown", "Steam", steamPressure,
    new Percentage(100, Percentage.Subunit.percent), new Temperature(200, Temperature.Subunit.Celsius), 10,
    new Percentage(85, Percentage.Subunit.percent),
    new EnergyDensity(37.3, EnergyDensity.Subunit.megajoule_per_cubic_meter),      // natural gas
    new EmissionFactor(5.0e-8, EmissionFactor.Subunit.kilogram_per_joule)));     // 50 kg CO2 per GJ

// The print loop below walks this array, so the output rows appear in this order.
var units = new UnitModel[]
{
    new InletModel("Makeup", makeup),
    new InletModel("Condensate", condensate),
    new MixerModel("Mixer", makeup.Pressure, "Feedwater"),
    boiler,
    new OutletModel("Steam header"),
    new OutletModel("Drain"),
};
// Each connector gives a stream id, then the source unit's name, then the destination unit's name,
// which are the names given to the models above.
var connectors = new Connectors(new List<Connector>
{
    new Connector("Makeup", "Makeup", "Mixer"),
    new Connector("Condensate", "Condensate", "Mixer"),
    new Connector("Feedwater", "Mixer", "Boiler"),
    new Connector("Steam", "Boiler", "Steam header"),
    new Connector("Blowdown", "Boiler", "Drain"),
});

// The token source is never cancelled here, so the solve ends only when the solver stops. The next
// line reads any error from diagram.Exception.
var diagram = await Solver.Solve(units, connectors, new Option(SolverMethodType.DirectSubstitution), new CancellationTokenSource());
Console.WriteLine($"Diagram solved: {diagram.IsSolved} after {diagram.Attempts} pass(es){(diagram.Exception != null ? ", error: " + diagram.Exception.Message : "")}");
Console.WriteLine();
Console.WriteLine($"{"Stream",-12} {"kg/s",8} {"T C",8} {"P kPa",8} {"vapor",6} {"pH",6} {"Ca ppm",8} {"Cl ppm",8}");
foreach (var unit in units)
{
    // A unit whose OutputStreams is null adds no rows.
    foreach (var s in unit.OutputStreams ?? Enumerable.Empty<Stream>())
    {
        Console.WriteLine($"{s.Id,-12} {s.MassRate[MassRate.Subunit.kilogram_per_second],8:F3} {s.Temperature[Temperature.Subunit.Celsius],8:F1} " +
            $"{s.Pressure[Pressure.Subunit.kilopascal],8:F0} {s.VaporFraction,6:F2} {s.pH,6:F2} " +
            $"{s.Conventional.Ca[SpeciesSubunit.PpmAsCaCO3],8:F1} {s.Conventional.Cl[SpeciesSubunit.Ppm],8:F1}");
    }
}
Console.WriteLine();
// These boiler figures are read after the solve has finished.
Console.WriteLine($"Fuel needed     {boiler.FuelNeeded[Power.Subunit.kilowatt],12:F0} kW");
Console.WriteLine($"Fuel volume     {boiler.FuelNeededByVolumeRate[VolumeRate.Subunit.cubic_meter_per_hour],12:F1} m3/h");
Console.WriteLine($"Energy loss     {boiler.EnergyLoss[Power.Subunit.kilowatt],12:F0} kW");
Console.WriteLine($"CO2 emission    {boiler.CO2Emission[MassRate.Subunit.kilogram_per_hour],12:F1} kg/h");
Console.WriteLine($"Saturation T    {boiler.SteamSaturatedTemperature[Temperature.Subunit.Celsius],12:F1} C");
Console.WriteLine($"Superheat       {boiler.SteamSuperheat[TemperatureInterval.Subunit.kelvin],12:F1} K");
// Units whose Messages is null are skipped through the empty fallback.
foreach (var m in units.SelectMany(u => u.Messages ?? Enumerable.Empty<Message>()))
    Console.WriteLine($"Message: {m}");
