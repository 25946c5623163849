/*
 * Holds a fixed lookup table of the cooling-tower actives, built once when the static class is
 * first used, with each entry a CoolingTowerActive record holding its hydrolysis rate, a
 * hydrolysis energy, chlorine, bromine and chlorine dioxide rate constants, a phosphate class, a
 * phosphorus count and an optional conversion delegate. Every Organic and Poly entry supplies a
 * delegate. The Ortho entry for PO4 and every None entry pass null, so ConvertToPO4 returns NaN
 * for them. Lookups return the struct by value, so changing a fetched entry does not change the
 * table.
 */
using System;
using System.Collections.Generic;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    /// <summary>Container class for constants</summary>
    internal static class Constants
    {
      /// <summary>
      /// Shorthand for the per-hour unit that every rate constant in the table below is expressed
      /// in.
      /// </summary>
      static Frequency.Subunit perH = Frequency.Subunit.cycles_per_hour;
      /// <summary>
      /// The hydrolysis energy of every entry below is zero joules, built with this unit. Static
      /// field initializers run in textual order, and the table reads this field and perH while it
      /// is being built. Both must therefore stay declared above DEGRADED_ACTIVES, or the table
      /// would be built before they are set.
      /// </summary>
      static Energy.Subunit J = Energy.Subunit.joule;

      /// <summary>
      /// Smallest orthophosphate level, in ppm, treated as nonzero; GetInitialOrthoPhosphate sets
      /// any back-calculated value below it, negatives included, to 0.
      /// </summary>
      public static readonly double VERY_SMALL_PO4_PPM_VALUE = 0.000001;


        /// <summary>
        /// Keyed by active name, and each key repeats the first constructor argument.
        /// GetDecompFactor looks entries up by a species ShortName, so a key must match that
        /// ShortName exactly or the active is treated as not decomposing.
        /// </summary>
        public static readonly Dictionary<string, CoolingTowerActive> DEGRADED_ACTIVES = new Dictionary<string, CoolingTowerActive>
        {

           {"AMP",new CoolingTowerActive(
                "AMP",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.05, perH),
                new Frequency(0.05, perH),
                new Frequency(0.025, perH),
                ActivePhosphate.Organic,
                3,
                delegate (double v)
                {
                  // Dividing by VERY_SMALL_PO4_PPM_VALUE (1e-6) multiplies v by 1,000,000. The
                  // formula weight is divided by 3 to match the count of 3 given above, so the
                  // result scales with v times total-organic-phosphate weight per phosphorus-share
                  // of AMP weight.
                  return v * 1.0/Constants.VERY_SMALL_PO4_PPM_VALUE  * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.AMP.FORMULA_WEIGHT / 3.0);
                }
                )},

           {"BBT",new CoolingTowerActive(
                "BBT",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

          {"Br",new CoolingTowerActive(
               "Br",
               new Frequency(0.0, perH),
               new Energy(0.0,J),
               new Frequency(0.0, perH),
               new Frequency(0.0, perH),
               new Frequency(0.0, perH),
               ActivePhosphate.None,
                0,
                null)},

            {"BMDZ",new CoolingTowerActive(
                "BMDZ",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.004, perH),
                new Frequency(0.002, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"BZT", new CoolingTowerActive(
                "BZT",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.015, perH),
                new Frequency(0.02, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"HEDP", new CoolingTowerActive(
                "HEDP",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.03, perH),
                new Frequency(0.03, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Organic,
                2,
                delegate(double v)
                {
                    // Same scaling as the other organic phosphonates, with the formula weight
                    // divided by 2 to match the count of 2 given above.
                    return v * 1.0 / Constants.VERY_SMALL_PO4_PPM_VALUE * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.HEDP.FORMULA_WEIGHT / 2.0);
                }
                )
            },

            {"HexametaPO4", new CoolingTowerActive(
                "HexametaPO4",
                new Frequency(0.0096,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Poly,
                6,
                delegate(double v)
                {
                    // Poly actives convert with their species' own Conversions table from as_PO4
                    // to as_P, not with the formula-weight expression the organic actives use.
                    return Bratero.Modeling.Species.HexametaPO4.Conversions.Convert(v, Bratero.Modeling.Species.HexametaPO4.Subunit.PpmAsPO4, Bratero.Modeling.Species.HexametaPO4.Subunit.PpmAsP);
                }
                	)},

            {"HPA", new CoolingTowerActive(
                "HPA",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.03, perH),
                new Frequency(0.03, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Organic,
                1,
                delegate(double v)
                {
                  // The divisor 1.0 matches the count of 1 given above.
                  return v * 1.0 / Constants.VERY_SMALL_PO4_PPM_VALUE * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.HPA.FORMULA_WEIGHT / 1.0);
                })},

            {"HSP1", new CoolingTowerActive(
                "HSP1",
                new Frequency(0.0029,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"HSP2", new CoolingTowerActive(
                "HSP2",
                new Frequency(0.0057,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"metaPO4",new CoolingTowerActive(
                "metaPO4",
                new Frequency(0.0096,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Poly,
                1,
                delegate(double v)
                {
                    // metaPO4 is a Poly active with a count of 1. Like HexametaPO4, it converts
                    // with its own species' Conversions table from ppm as PO4 to ppm as P. It
                    // shares the hydrolysis rate of 0.0096 per hour used by the other Poly
                    // entries, and all three of its halogen rate constants are zero.
                    return Bratero.Modeling.Species.MetaPO4.Conversions.Convert(v, Bratero.Modeling.Species.MetaPO4.Subunit.PpmAsPO4, Bratero.Modeling.Species.MetaPO4.Subunit.PpmAsP);
                }
            )},

            {"MoO4", new CoolingTowerActive(
                "MoO4",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"PO4",new CoolingTowerActive(
                "PO4",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Ortho,
                1,
                null)},

            {"PAPEMP", new CoolingTowerActive(
                "PAPEMP",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.075, perH),
                new Frequency(0.075, perH),
                new Frequency(0.0375, perH),
                ActivePhosphate.Organic,
                4,
                delegate(double v)
                {
                  // PAPEMP has a count of 4, so its formula weight is divided by 4. The expression
                  // evaluates left to right as ((v / 1e-6) * TotalOrganicPhosphate weight) /
                  // (PAPEMP weight / 4). For example, v = 0.5 gives 500,000, and the result is
                  // 2,000,000 times the ratio of total-organic-phosphate weight to PAPEMP weight.
                  // Its chlorine dioxide rate of 0.0375 per hour is half its chlorine rate, the
                  // same proportion AMP uses.
                  return v * 1.0/Constants.VERY_SMALL_PO4_PPM_VALUE * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.PAPEMP.FORMULA_WEIGHT / 4.0);
                })},

            {"PBTC", new CoolingTowerActive(
                "PBTC",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Organic,
                1,
                delegate(double v)
                {
                    // PBTC is an Organic active whose hydrolysis and halogen rate constants are
                    // all zero, but it still carries a conversion delegate. ConvertToPO4 therefore
                    // returns a number for it rather than NaN. With a count of 1, the divisor
                    // leaves PBTC's full formula weight in the denominator.
                    return v * 1.0 / Constants.VERY_SMALL_PO4_PPM_VALUE * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.PBTC.FORMULA_WEIGHT / 1.0);
                }
                )},

            {"PolyacrylicAcid", new CoolingTowerActive(
                "PolyacrylicAcid",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"P3O10",new CoolingTowerActive(
                "P3O10",
                new Frequency(0.0096,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Poly,
                3,
                delegate(double v)
                {
                    // P3O10 converts through the Polyphosphate species table, not a species named
                    // after its key. Changing that species' Conversions changes this entry's
                    // result. Its count of 3 is stored in PIons only and does not enter this
                    // conversion, because Poly entries do not use the formula-weight divisor that
                    // the Organic entries use.
                    return Bratero.Modeling.Species.Polyphosphate.Conversions.Convert(v, Bratero.Modeling.Species.Polyphosphate.Subunit.PpmAsPO4, Bratero.Modeling.Species.Polyphosphate.Subunit.PpmAsP);
                }
                )},

            {"PSO",new CoolingTowerActive(
                "PSO",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Organic,
                1,
                delegate(double v)
                {
                    // PSO follows the PBTC pattern. It has zero hydrolysis and halogen rates, a
                    // count of 1, and the organic formula-weight scaling with PSO's full formula
                    // weight as the divisor, so 1 ppm of input yields 1,000,000 times the weight
                    // ratio.
                    return v * 1.0 / Constants.VERY_SMALL_PO4_PPM_VALUE * Bratero.Modeling.Species.TotalOrganicPhosphate.FORMULA_WEIGHT / (Bratero.Modeling.Species.PSO.FORMULA_WEIGHT / 1.0);
                }
                )}, 

            {"P2O7",new CoolingTowerActive(
                "P2O7",
                new Frequency(0.0096,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.Poly,
                2,
                delegate(double v)
                {
                    // P2O7 converts through the Pyrophosphate species table, with a count of 2.
                    // All four Poly entries (HexametaPO4, metaPO4, P3O10 and P2O7) use the same
                    // hydrolysis rate of 0.0096 per hour and zero halogen rates, so they differ
                    // only in their count and in which species table does the conversion.
                    return Bratero.Modeling.Species.Pyrophosphate.Conversions.Convert(v, Bratero.Modeling.Species.Pyrophosphate.Subunit.PpmAsPO4, Bratero.Modeling.Species.Pyrophosphate.Subunit.PpmAsP);
                }
                )},

            {"tagHCP",new CoolingTowerActive(
                "tagHCP",
                new Frequency(0.002,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"tagHSP1" ,new CoolingTowerActive(
                "tagHSP1",
                new Frequency(0.0029,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"tagHSP2", new CoolingTowerActive(
                "tagHSP2",
                new Frequency(0.0057,perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"TT", new CoolingTowerActive (
                "TT",
                new Frequency(0.01,perH),
                new Energy(0.0,J),
                new Frequency(0.04, perH),
                new Frequency(0.05, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"WhiteRustInh", new CoolingTowerActive(
                "WhiteRustInh",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.02, perH),
                new Frequency(0.02, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)},

            {"Zn", new CoolingTowerActive(
                "Zn",
                new Frequency(0.0, perH),
                new Energy(0.0,J),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                new Frequency(0.0, perH),
                ActivePhosphate.None,
                0,
                null)}

        };



    }
}
