// Builds a cooling-water make-up stream from a few measured ions and prints the species the
// stream calculates from them (TDS, hardness, alkalinity) in US and in metric units.
using System;
using System.Globalization;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

// Only flow, temperature and pH are set in the initializer. The ions and alkalinity are assigned
// afterwards through Conventional and Calculated.
var water = new Stream
{
    Id = "make-up",
    MassRate = new MassRate(50000, MassRate.Subunit.kilogram_per_hour),
    Temperature = new Temperature(25, Temperature.Subunit.Celsius),
    pH = 7.8,
};
water.Conventional.Ca = new Calcium(60, SpeciesSubunit.MilligramPerLiter);
water.Conventional.Mg = new Magnesium(15, SpeciesSubunit.MilligramPerLiter);
water.Conventional.Na = new Sodium(40, SpeciesSubunit.MilligramPerLiter);
water.Conventional.Cl = new Chloride(70, SpeciesSubunit.MilligramPerLiter);
water.Conventional.SO4 = new Sulfate(55, SpeciesSubunit.MilligramPerLiter);

// At pH 7.8 the alkalinity is bicarbonate: M alkalinity is HCO3 expressed as CaCO3.
water.Calculated.HCO3 = new Bicarbonate(180, SpeciesSubunit.MilligramPerLiter);
// M alkalinity is the HCO3 value read back in ppm as CaCO3. With the usual equivalent weights, 180
// × 50.04 / 61.02 is about 148.
water.Calculated.MAlkalinity = new MAlkalinity(water.Calculated.HCO3[SpeciesSubunit.PpmAsCaCO3], SpeciesSubunit.PpmAsCaCO3);

var c = water.Calculated;
var inv = CultureInfo.InvariantCulture;
Console.WriteLine($"Stream '{water.Id}': Ca, Mg, Na, Cl, SO4 and HCO3 entered as mg/L");
Console.WriteLine();
Console.WriteLine("US units");
Console.WriteLine($"  Flow        {water.MassRate.ToString("N0:pound_per_hour: a", inv)}");
Console.WriteLine($"  Temperature {water.Temperature.ToString("N1:Fahrenheit: a", inv)}");
// TDS and Hardness are read even though this program never assigns them.
Console.WriteLine($"  TDS         {c.TDS.ToString("N1:Ppm: a", inv)}");
Console.WriteLine($"  Hardness    {c.Hardness.ToString("N1:PpmAsCaCO3: a", inv)}");
Console.WriteLine($"  M alk.      {c.MAlkalinity.ToString("N1:PpmAsCaCO3: a", inv)}");
Console.WriteLine();
Console.WriteLine("Metric units");
Console.WriteLine($"  Flow        {water.MassRate.ToString("N0:kilogram_per_hour: a", inv)}");
Console.WriteLine($"  Temperature {water.Temperature.ToString("N1:Celsius: a", inv)}");
// One percent is 10,000 ppm, so four decimals are needed to show the TDS.
Console.WriteLine($"  TDS         {c.TDS.ToString("N4:Percent: a", inv)}");
Console.WriteLine($"  Hardness    {c.Hardness.ToString("N1:FrenchDegreeHardness: a", inv)} = {c.Hardness.ToString("N2:GermanDegreeHardness: a", inv)}");
Console.WriteLine($"  M alk.      {c.MAlkalinity.ToString("N1:MilligramPerLiterAsCaCO3: a", inv)}");
// A density is needed to turn the Ca value into a molar concentration. At 1000 kg/m3, 60 mg/L /
// 40.078 g/mol ≈ 1.497 mmol/L.
Console.WriteLine($"  Ca          {water.Conventional.Ca.ToMolarConcentration(new Density(1000, Density.Subunit.kilogram_per_cubic_meter))[MolarConcentration.Subunit.mole_per_liter] * 1000:N3} mmol/L");
