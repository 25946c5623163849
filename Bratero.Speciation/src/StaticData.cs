/*
 * Builds the shared lookup tables for the speciation code once, in the static constructor. These
 * are a text-to-component map, maps from scaling and precipitable species to species,
 * per-component properties parsed from resource strings, and candidate species per class
 * deserialized from embedded JSON. The component table is filled first because ReadSpecies uses it
 * to compute each candidate's molecular weight. GetLogKWithKMultiplication then searches the
 * loaded candidate lists for a species' log K.
 */
using Bratero.Modeling;
using Bratero.Modeling.Streams;
using Bratero.Speciation.Entity;
using Bratero.Speciation.Resources;
using Newtonsoft.Json;
using Component = Bratero.Speciation.Entity.Component;
using Velrirel.Numerics.SI;

namespace Bratero.Speciation
{
    public static class StaticData
    {
        static StaticData()
        {
            // Keys are text component IDs. Most match the enum member name, but Co, Cu, Ti, V and
            // TotalCO3 map to differently named members, such as Ti to TiO. A repeated key would
            // throw during type initialization.
            MinEqlIDToNameMap = new Dictionary<string, Components>
            {
                { "Al", Components.Al},
            
                { "NH3", Components.NH3 },
                { "AsO4", Components.AsO4 },
                { "Ba", Components.Ba },
                { "Be", Components.Be },
                { "BOH4", Components.BOH4 },
                { "Cd", Components.Cd },
                { "Ca", Components.Ca },
                { "Cr", Components.Cr },
                { "Co", Components.Co_2 },
                { "Cu", Components.Cu2 },
                { "Fe3", Components.Fe3 },
                { "Fe2", Components.Fe2 },
                { "Pb", Components.Pb },
                { "Li", Components.Li },
                { "Mg", Components.Mg },
                { "Mn", Components.Mn },
                { "Hg", Components.Hg },
                { "MoO4", Components.MoO4 },
                { "Ni", Components.Ni },
                { "K", Components.K },
                { "SeO3", Components.SeO3 },
                { "Ag", Components.Ag },
                { "Na", Components.Na },
                { "Sr", Components.Sr },
                { "Ti", Components.TiO }, 
                { "V", Components.HVO4 }, 
                { "Zn", Components.Zn },
                { "SiO2", Components.SiO2 },
                { "PO4", Components.PO4 },
                { "P2O7", Components.P2O7 },
                { "P3O10", Components.P3O10 },
                { "Br", Components.Br },
                { "Cl", Components.Cl },
                { "CN", Components.CN },
                { "F", Components.F },
                { "OCl", Components.OCl },
                { "NO3", Components.NO3 },
                  { "SO4", Components.SO4 },
                { "S", Components.S },
                { "SO3", Components.SO3 },
                { "SCN", Components.SCN },
                { "H", Components.H },
                { "TotalCO3", Components.CO3 },
                { "CHA", Components.CHA },
                { "DEA", Components.DEA },
                { "DEAE", Components.DEAE },
                { "MEA", Components.MEA },
                { "MOPA", Components.MOPA },
                { "MORPH", Components.Morph },
                { "DMAE", Components.DMAE },

            };

            // Pairs each scaling mineral with the Species entry used for it; forms of one formula,
            // such as the CaSO4 forms, map to distinct entries.
            ScalingIDsToSpeciesMap = new Dictionary<ScalingSpecies, Species>
            {
                { ScalingSpecies.CaCO3_Calcite, Species.CaCO3_VI },
                { ScalingSpecies.CaSO4_Anhydrite, Species.CaSO4_VIa },
                { ScalingSpecies.CaSO4_Hemihydrate, Species.CaSO4_VIc },
                { ScalingSpecies.CaSO4_Gypsum, Species.CaSO4_VI_Gypsum },
                { ScalingSpecies.CaCO3_Aragonite, Species.CaCO3_VI_Aragonite },
                { ScalingSpecies.CaF2, Species.CaF2 },
                { ScalingSpecies.CaHPO4, Species.CaHPO4_VI },
                { ScalingSpecies.Ca3PO42, Species.Ca3PO42_dj },
                { ScalingSpecies.Ca3PO42_TCP, Species.Ca3PO42_nanc },
                { ScalingSpecies.MgOH2, Species.MgOH2 },
                { ScalingSpecies.SrSO4, Species.SrSO4 },
                { ScalingSpecies.FeOH3, Species.FeOH3_VI },
                { ScalingSpecies.BaSO4, Species.BaSO4 },
                { ScalingSpecies.MgSiO3, Species.MgSiO3 },
                { ScalingSpecies.AlOH3, Species.AlOH3 },
                { ScalingSpecies.SiO2, Species.H2SiO2_VI },
                { ScalingSpecies.Enstatite, Species.MgSiO3_Enstatite },
                { ScalingSpecies.Kaolinite, Species.Al2OH2SiO22 },
                {  ScalingSpecies.Rhodonite, Species.MnSiO2},
                { ScalingSpecies.Fayalite, Species.FeSiO2 },
                { ScalingSpecies.Cobaliticollumbite, Species.Mg3PO42 },
            };
            // FeOH3, CaCO3 and AlOH3 resolve to the same Species as their scaling counterparts,
            // while Ca3PO42 maps to a plain Ca3PO42 entry rather than either scaling variant.
            PreciptableSpeciesToSpeciesMap = new Dictionary<PrecipitableSpecies, Species>
            {
                { PrecipitableSpecies.FeOH3, Species.FeOH3_VI },
                { PrecipitableSpecies.FePO4, Species.FePO4 },
                { PrecipitableSpecies.CaCO3, Species.CaCO3_VI },
                { PrecipitableSpecies.Ca3PO42, Species.Ca3PO42 },
                { PrecipitableSpecies.AlPO4, Species.AlPO4 },
                { PrecipitableSpecies.AlOH3, Species.AlOH3 },
            };
            // Must run before the ReadSpecies calls below, because ReadSpecies looks up component
            // mole weights in this table, which is null until assigned.
            MinEqlComponents = LoadComponents();
            Candidates = [];
            // Only the soluble-complex and ignore classes get lists; the null entries are skipped
            // by GetLogKWithKMultiplication. An exception while reading, such as a missing
            // resource, surfaces as a TypeInitializationException on first use of the class.
            Candidates.Add(SpeciesClass.SolubleComplex, ReadSpecies("ThermoData2"));
            Candidates.Add(SpeciesClass.FixedSpecies, null);
            Candidates.Add(SpeciesClass.DissolvablePrecipitatedSolid, null);
            Candidates.Add(SpeciesClass.PrecipitableSolid, null);
            Candidates.Add(SpeciesClass.Ignore, ReadSpecies("ThermoData6"));
        }

        /// <summary>
        /// Scans the non-null candidate lists in the dictionary's enumeration order and takes the
        /// log K of the first candidate whose ID equals the species' numeric enum value. A species
        /// listed in two classes therefore resolves to the earlier one, and an unmatched species
        /// gives log K 0.
        /// </summary>
        public static double GetLogKWithKMultiplication(Species species, double kMulitiplicationFactor)
        {
            var logK = Candidates
            .Where(item => item.Value != null)
            .SelectMany(sp =>
            {
                List<SpeciesCandidate>? candidates = sp.Value;

                if (candidates == null)
                {
                    return null;
                }

                return candidates.ToList();
            })
            .FirstOrDefault(s => s.ID.Equals((int)species))?.LogK ?? 0;

            // A factor of 1 would leave the result unchanged, and a factor of 0 would take the
            // logarithm of zero, giving negative infinity, so both return log K as found.
            if (kMulitiplicationFactor == 0 || kMulitiplicationFactor == 1)
            {
                return logK;
            }

            // The factor multiplies the solubility product 10^-logK, so the formation log K is
            // -log10(10^-logK × factor). Example: logK 2, factor 10 gives -log10(0.01 × 10) = 1.
            return -Math.Log10(Math.Pow(10, -logK) * kMulitiplicationFactor);
        }
        
        /// <summary>
        /// Loads the included candidates from the named resource and adds to each candidate's
        /// MolecularWeight. Each positive coefficient contributes coefficient times that
        /// component's mole weight, and a negative H coefficient counts as hydroxide. Zero
        /// coefficients, and negative coefficients of other components, add nothing.
        /// </summary>
        public static List<SpeciesCandidate> ReadSpecies(string thermoData)
        {
            var candidate = GetSpeciesCandidate(thermoData);

            candidate.ForEach(sc => sc.Components.ForEach(component =>
            {
                if (component.Coeff > 0)
                {
                    if (MinEqlComponents.ContainsKey(component.CompID))
                    {
                        sc.MolecularWeight += component.Coeff * MinEqlComponents[component.CompID].MoleWeight;
                    }
                }
                else if (Components.H == component.CompID)
                {
                    // add the equivalent weight of a hydroxyl for each removed hydrogen
                    sc.MolecularWeight -= component.Coeff * Bratero.Modeling.Species.Hydroxide.EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole];
                    // Example: a coefficient of -2 adds twice the hydroxide equivalent weight and
                    // sets HydroxideCoeff to 2; a second negative H entry would overwrite this
                    // value rather than add to it.
                    sc.HydroxideCoeff = -component.Coeff;
                }
            }));
            return candidate;
        }

        /// <summary>
        /// Holds an entry for every value of the Components enum, as filled by LoadComponents.
        /// </summary>
        public static Dictionary<Components, Component> MinEqlComponents { get; private set; }

        public static Dictionary<string, Components> MinEqlIDToNameMap;

        public static Dictionary<ScalingSpecies, Species> ScalingIDsToSpeciesMap;

        public static Dictionary<PrecipitableSpecies, Species> PreciptableSpeciesToSpeciesMap;

        /// <summary>
        /// A null list means no candidates were loaded for that class.
        /// </summary>
        public static Dictionary<SpeciesClass, List<SpeciesCandidate>> Candidates;

        /// <summary>
        /// Each enum member's name is the key into five resource tables: charge, short name, long
        /// name, mole weight and estimated log concentration. Numbers are parsed with the invariant
        /// culture, so a decimal point reads the same in any locale. A member missing from a
        /// numeric table makes the parse throw.
        /// </summary>
        private static Dictionary<Components, Component> LoadComponents()
        {
            Dictionary<Components, Component> components = new Dictionary<Components, Component>();

            foreach (Components comp in Enum.GetValues(typeof(Components)))
            {
                components.Add(comp, new Component(
                    int.Parse(ComponentCharge.ResourceManager.GetString(comp.ToString(), System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture), 
                    ComponentShortName.ResourceManager.GetString(comp.ToString(), System.Globalization.CultureInfo.InvariantCulture),
                    ComponentLongName.ResourceManager.GetString(comp.ToString(), System.Globalization.CultureInfo.InvariantCulture),
                    double.Parse(ComponentMoleWt.ResourceManager.GetString(comp.ToString(), System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture), 
                    double.Parse(ComponentEstLogConc.ResourceManager.GetString(comp.ToString(), System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture)));
            }

            return components;
        }

        private static List<SpeciesCandidate> GetSpeciesCandidate(string thermoData)
        {
            // The cast yields null if the resource is absent or is not a byte array, and the
            // decoding below then throws.
            var resource = Properties.Resources.ResourceManager.GetObject(thermoData) as byte[];
         
            var str = System.Text.Encoding.Default.GetString(resource);
            // Candidates whose IsIncluded flag is false are dropped here, so neither the weight
            // computation nor log K lookups see them.
            return JsonConvert.DeserializeObject<List<Entity.SpeciesCandidate>>(str).Where(sc => sc.IsIncluded).ToList();
        }
    }
}
