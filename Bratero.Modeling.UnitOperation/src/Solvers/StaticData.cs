/*
 * Name lists that Diagram uses to choose convergence parameters: stream properties, conventional
 * species taken from the speciation map's keys, and nonconventional species. Diagram removes the
 * exclude list from each of them when its type is initialized.
 */
using Bratero.Speciation;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    internal static class StaticData
    {
        /// <summary>
        /// Any name here is filtered out of all three lists below, whichever list contains it.
        /// </summary>
        public static readonly IReadOnlyCollection<string> ConvergenceExclude = new List<string> { "Pressure", "Temperature", "pH", "VolumeRate", "VaporFraction", "PO4", "NH3" };

        public static readonly IReadOnlyCollection<string> ConvergenceNonconventional = new List<string> { "BZT", "TT", "EDTA", "HEDP", "PSO", "WhiteRustInh", "Sulfamate", "HexametaPO4", "PBTC", "Isothiazolone", "PolymaleicAcid", "PolyacrylicAcid", "Octylisothiazolone", "TEAP", "PAPEMP", "metaPO4", "Chlorite", "Chlorate", "BBT", "HPA", "Glutaraldehyde", "SiO2Inhibitor_2", "DODMAC", "DDDMAC", "TBR_991", "TBR_960", "DBNPA", "Bioreporter", "Biodispersant", "DABDMAC", "BCDMH", "HMDTMP", "AMP", "tagHCP" };

        /// <summary>
        /// The keys are copied once, when this class is initialized, so later changes to the
        /// speciation map are not seen here.
        /// </summary>
        public static readonly IReadOnlyCollection<string> ConvergenceConventional = Bratero.Speciation.StaticData.MinEqlIDToNameMap.Keys.ToList();

        public static readonly IReadOnlyCollection<string> ConvergenceStream = new List<string> { "MassRate", "SpecificEnthalpy" };
    }
}
