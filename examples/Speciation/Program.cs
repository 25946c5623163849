/*
 * Turns a water analysis into molar amounts and passes them, together with pH and alkalinity, to a
 * MinEql solver set up at 25 C. Each component is assigned first, and only then does
 * FromAnalyticalInput solve. Every later read comes from that solved state, and the second
 * ScalingIndexAtT call reuses it at 50 C. The saturation ratios at both temperatures are printed
 * side by side.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Bratero.Speciation;
using Velrirel.Numerics.SI;

namespace SpeciationExample
{
    /// <summary>
    /// Speciates a cooling-tower make-up water from its analysis (mg/L, pH, alkalinity) and prints
    /// pH, ionic strength, the main carbonate species and the saturation ratios of the scaling
    /// minerals at 25 C and at a 50 C heat-exchanger skin.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Each row pairs a component with its mg/L and its molar mass, which the loop below
            // needs.
            var analysis = new (Components id, double mgPerL, double gPerMol)[]
            {
                (Components.Ca, 80, 40.078), (Components.Mg, 24, 24.305), (Components.Na, 46, 22.990),
                (Components.K, 4, 39.098), (Components.Cl, 71, 35.453), (Components.SO4, 96, 96.06),
                (Components.SiO2, 20, 60.084), (Components.F, 1, 18.998), (Components.PO4, 0.5, 94.971),
            };
            const double pH = 7.8, alkalinityMeqPerL = 3.0;

            var me = new MinEql(25);
            // mg/L divided by 1000 gives g/L, and dividing by g/mol gives mol/L. For example, Ca:
            // 80 / 1000 / 40.078 ≈ 0.002 mol/L.
            foreach (var a in analysis)
                me.AssignInput(a.id, a.mgPerL / 1000 / a.gPerMol);
            me.FromAnalyticalInput(pH, alkalinityMeqPerL, false);

            Console.WriteLine($"Water at 25 C: pH {pH}, alkalinity {alkalinityMeqPerL} meq/L");
            Console.WriteLine($"  solved pH          {me.SolvedpH():F3}");
            Console.WriteLine($"  ionic strength     {me.IonicStrength():F5} mol/L");
            // Total carbonate is not in the analysis; it is read back from the CO3 component input
            // after the solve, then multiplied by 1000 to give mmol/L.
            Console.WriteLine($"  total carbonate    {me.GetComponentInputConcentration(Components.CO3) * 1000:F3} mmol/L");
            foreach (var s in new[] { Species.HCO3, Species.CO3, Species.H2CO3_II, Species.CaHCO3, Species.CaCO3_II, Species.CaSO4_II, Species.MgSO4 })
                Console.WriteLine($"  {s,-12} {me.GetMolarConcentration(s)[MolarConcentration.Subunit.mole_per_liter] * 1000:F4} mmol/L");
            // Recomputes M alkalinity at MAlkalinityEndpointpH, so it can be compared with the 3.0
            // meq/L that was given.
            Console.WriteLine($"  M alkalinity back  {me.GetMolarAlkalinity(MinEql.MAlkalinityEndpointpH)[MolarConcentration.Subunit.mole_per_liter] * 1000:F3} meq/L");

            // Both dictionaries are keyed by the species value cast to int.
            Dictionary<int, double> at25 = me.ScalingIndexAtT(me.Temp);
            Dictionary<int, double> at50 = me.ScalingIndexAtT(new Temperature(50, Temperature.Subunit.Celsius));
            Console.WriteLine($"{"Saturation ratios IAP/Ksp",-50}{"25 C",9}  {"50 C",9}");
            foreach (var entry in StaticData.ScalingIDsToSpeciesMap)
            {
                // Species with no ratio at 25 C are skipped. The 50 C lookup uses the indexer, so
                // it assumes the same keys are present at 50 C.
                if (at25.TryGetValue((int)entry.Value, out double sr))
                    Console.WriteLine($"  {entry.Key,-26} {entry.Value,-20} {sr,9:G3}  {at50[(int)entry.Value],9:G3}");
            }
        }
    }
}
