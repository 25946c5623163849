/*
 * Holds a product's dose, density and audit fields along with its material, role, region and
 * sub-PAC links, and derives composition flags and a readable description from the material's
 * compounds. Any Has* or Description property triggers CalculateFlags once, and the resulting
 * ProductFlags is cached for the object's lifetime, so later edits to Material, ProductRole,
 * SubPAC or DescriptionOverride are not reflected. The description branches on the PAC code: "2"
 * builds labels from the sub-PAC code and per-species totals, "3" applies per-species thresholds,
 * and every other code uses priority-ordered species descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Bratero.Modeling.Data.Entity.Products
{
    public class Product
    {
        /// <summary>
        /// The PO4 total must exceed this to set HasPO4, and the same value is the PO4 cut-off in
        /// PAC3 descriptions.
        /// </summary>
        private const double MIN_PO4_LIMIT = 0.012;
        /// <summary>
        /// With zero as the limit, any positive total weight fraction sets the matching flag.
        /// </summary>
        private const double MIN_LIMIT = 0.0;
        /// <summary>
        /// Compared case-insensitively with the role name; HasIzothiazolone can only be true for
        /// this role.
        /// </summary>
        private const string BACTERICIDE = "Bactericide";

        /// <summary>
        /// Each array lists species short names, matched case-sensitively; a flag sums the
        /// WeightFraction of every compound holding any listed species.
        /// </summary>
        private static readonly string[] PO4 = new string[] { "PO4" };
        private static readonly string[] POLY_PO4 = new string[] { "HexametaPO4", "metaPO4", "P2O7", "P3O10" };
        private static readonly string[] PHOSPHONATE = new string[] { "AMP", "HEDP", "HPA", "PAPEMP", "PBTC", "TEAP" };
        private static readonly string[] ZINC = new string[] { "Zn" };
        private static readonly string[] POLYMER = new string[] { "AA", "AA_Telomer", "AA_AMPS", "HSP1", "HSP2", "Polyacrylicacid", "Polymaleicacid", "tagHCP", "tagHSP1", "tagHSP2" };
        private static readonly string[] AZOLE = new string[] { "BBT", "BZT", "TT", "BMDZ" };
        private static readonly string[] PSO = new string[] { "PSO" };
        private static readonly string[] ISOTHIAZOLONE = new string[] { "Isothiazolone", "Octylisothiazolone" };
        /// <summary>
        /// Species groups that GetPAC2Description tests against per-species totals, mostly with a
        /// 0.001 threshold.
        /// </summary>
        private static readonly string[] PAC2_TRIACT_SPECIES = new string[] { "CHA", "MORPH", "DEAE", "MEA", "MOPA", "DEHA", "DEA" };
        private static readonly string[] PAC2_NEXGUARD_SPECIES = new string[] { "NaAcSS99", "HAcSS99", "NaAcSS90", "HAcSS90", "NaKAcSS99" };
        private static readonly string[] PAC2_ALL_POLYMER_SPECIES = new string[] { "HMAc", "NaAcSS99", "HAcSS99", "NaAcSS90", "HAcSS90", "NaKAcSS99" };
        private static readonly string[] PAC2_POLYMER_EXCLUDE_SPECIES = new string[] { "PO4", "STPP", "TPPP", "H2O" };
        private static readonly string[] PAC2_TRACED_SPECIES = new string[] { "NDSA", "T3" };
        private static readonly string[] PAC2_FILIMG_AMINE = new string[] { "ODA", "EDA" };
        private static readonly string[] PAC2_PHOSPHATE = new string[] { "PO4", "P2O7", "P3O10", "HexametaPO4" };
        private static readonly string[] PAC2_CATALYZED_SULFITE = new string[] { "Co", "SO3" };

        /// <summary>
        /// Minimum total fraction a species needs before its PAC3 description is emitted; species
        /// missing from this map are always listed, and "OCl" has its own rule.
        /// </summary>
        private static readonly Dictionary<string, double> PAC3_SPECIES_LOW_THRESHOLD = new Dictionary<string, double>
        {
            { "Br", 0.005 },
            { "Sulfamate", 0.03 },
            { "Isothiazolone", 0.001 },
            { "PO4", MIN_PO4_LIMIT }
        };

        /// <summary>
        /// Null until the first read of ProductFlag, then reused.
        /// </summary>
        private ProductFlags mProductFlag;

        private object lockObject = new object();
        /// <summary>
        /// Both collections start empty so a new product never exposes null lists, though their
        /// setters still accept null.
        /// </summary>
        public Product()
        {
            ProductReference = new List<ProductReference>();
            ProductRegion = new List<ProductRegion>();
        }

        public Product(int productId, string name, decimal? metricDensity, double? minDose, double? maxDose,
            double? defaultDose, double? slugDose, string descriptionOverride, DateTime modifiedOn, string modifiedBy)
        {
            ProductId = productId;
            Name = name;
            MetricDensity = metricDensity;
            MinDose = minDose;
            MaxDose = maxDose;
            DefaultDose = defaultDose;
            SlugDose = slugDose;
            DescriptionOverride = descriptionOverride;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            ProductReference = new List<ProductReference>();
            ProductRegion = new List<ProductRegion>();
        }

        /// <summary>
        /// The setter is internal, and JsonProperty lets Json.NET still assign ProductId while
        /// deserializing.
        /// </summary>
        [JsonProperty]
        public int ProductId { get; internal set; }
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; }
        public decimal? MetricDensity { get; set; }
        public double? MinDose { get; set; }
        public double? MaxDose { get; set; }
        public double? DefaultDose { get; set; }
        public double? SlugDose { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(200)]
        public string DescriptionOverride { get; set; }
        public DateTime ModifiedOn { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(350)]
        public string ModifiedBy { get; set; }
        public DisabledApplication DisabledApplication { get; set; }
        public Material Material { get; set; }
        public List<ProductReference> ProductReference { get; set; }
        public List<ProductRegion> ProductRegion { get; set; }
        public ProductRole ProductRole { get; set; }
        public SubPAC SubPAC { get; set; }

        /// <summary>
        /// Computes the flags on first access inside the lock and returns the cached instance
        /// afterwards.
        /// </summary>
        private ProductFlags ProductFlag
        {
            get
            {
                if (mProductFlag == null)
                {
                    lock (lockObject)
                    {
                        mProductFlag = CalculateFlags(this);
                    }
                }
                return mProductFlag;
            }
        }
        public bool HasAzole { get { return ProductFlag.HasAzole; } }
        public bool HasIzothiazolone { get { return ProductFlag.HasIzothiazolone; } }
        public bool HasPhosphonate { get { return ProductFlag.HasPhosphonate; } }
        public bool HasPO4 { get { return ProductFlag.HasPO4; } }
        public bool HasPolymer { get { return ProductFlag.HasPolymer; } }
        public bool HasPolyPO4 { get { return ProductFlag.HasPolyPO4; } }
        public bool HasPSO { get { return ProductFlag.HasPSO; } }
        public bool HasZn { get { return ProductFlag.HasZn; } }
        public string Description { get { return ProductFlag.Description; } }

        /// <summary>
        /// Uses only ProductId, which Equals also requires to match, so equal products share a
        /// hash. For ProductId 5 this is 133 + 5 = 138.
        /// </summary>
        public override int GetHashCode()
        {
            return 19 * 7 + ProductId.GetHashCode();
        }

        /// <summary>
        /// Navigation properties and lists are compared by reference, so two separately loaded
        /// copies with identical data are unequal; scalar fields compare by value, and two null
        /// nullables count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Product;
            if (other == null)
                return false;

            return ReferenceEquals(SubPAC, other.SubPAC)
                && ReferenceEquals(ProductRole, other.ProductRole)
                && ReferenceEquals(ProductRegion, other.ProductRegion)
                && ReferenceEquals(ProductReference, other.ProductReference)
                && ReferenceEquals(Material, other.Material)
                && ReferenceEquals(DisabledApplication, other.DisabledApplication)
                && ProductId == other.ProductId
                && Name == other.Name
                && MetricDensity == other.MetricDensity
                && MinDose == other.MinDose
                && MaxDose == other.MaxDose
                && DefaultDose == other.DefaultDose
                && SlugDose == other.SlugDose
                && DescriptionOverride == other.DescriptionOverride
                && ModifiedOn == other.ModifiedOn
                && ModifiedBy == other.ModifiedBy;
        }

        /// <summary>
        /// The description is computed even when there are no compounds; the flags then keep their
        /// default values.
        /// </summary>
        private static ProductFlags CalculateFlags(Product product)
        {
            var flag = new ProductFlags();
            flag.Description = GetDescription(product);

            if (product.Material?.MaterialCompound == null || product.Material.MaterialCompound.Any() == false)
                return flag;

            // Pairs each compound's species list with the compound's WeightFraction in the
            // material.
            var compounds = product.Material.MaterialCompound
                .Select(cs => new { Species = cs.Compound.CompoundSpecies, Percent = cs.WeightFraction }
                );

            // Sums whole-compound weight fractions, not species mass fractions. For example,
            // compounds at 0.3 and 0.01 that both hold PO4 give 0.31, which exceeds 0.012, so
            // HasPO4 is true.
            Func<string[], double> totalPercent = (string[] species) => compounds
                .Where(s => ContainsSpecies(s.Species, species))
                .Sum(s => s.Percent);

            flag.HasIzothiazolone = product.ProductRole != null
                && product.ProductRole.Name.Equals(BACTERICIDE, StringComparison.OrdinalIgnoreCase)
                && totalPercent(ISOTHIAZOLONE) > MIN_LIMIT;

            flag.HasPO4 = totalPercent(PO4) > MIN_PO4_LIMIT;
            flag.HasAzole = totalPercent(AZOLE) > MIN_LIMIT;
            flag.HasPhosphonate = totalPercent(PHOSPHONATE) > MIN_LIMIT;
            flag.HasPolymer = totalPercent(POLYMER) > MIN_LIMIT;
            flag.HasPolyPO4 = totalPercent(POLY_PO4) > MIN_LIMIT;
            flag.HasPSO = totalPercent(PSO) > MIN_LIMIT;
            flag.HasZn = totalPercent(ZINC) > MIN_LIMIT;

            return flag;
        }
        /// <summary>
        /// True when any species of the compound has a short name in the list.
        /// </summary>
        private static bool ContainsSpecies(List<CompoundSpecies> compounds, string[] species)
        {
            return compounds.Exists(c => species.Contains(c.Species.ShortName));
        }

        #region Get Description
        /// <summary>
        /// A DescriptionOverride is returned alone unless the PAC code is "2", in which case it
        /// leads the generated labels.
        /// </summary>
        private static string GetDescription(Product product)
        {
            var description = new List<string>();

            if (!string.IsNullOrEmpty(product.DescriptionOverride))
            {
                description.Add(product.DescriptionOverride);
                // A missing SubPAC or PAC yields null here, which is not "2", so the override is
                // returned.
                if (product.SubPAC?.PAC?.Code != "2")
                    return description.First();
            }

            switch (product.SubPAC?.PAC?.Code)
            {
                case "2":
                    description.AddRange(GetPAC2Description(product));
                    break;
                case "3":
                    description.AddRange(GetPAC3Description(product));
                    break;
                default:
                    description.AddRange(GetPACDefaultDescription(product));
                    break;
            }
            // Labels are joined with ", "; an empty list gives an empty string.
            return string.Join(", ", description);
        }
        /// <summary>
        /// Collects species descriptions for the product's own PAC, where object.Equals also
        /// matches when both PACs are null. Descriptions are ordered by priority, with a missing
        /// priority treated as 10000 so it sorts last, and then by text. A key-species description,
        /// if present, replaces all the others.
        /// </summary>
        private static IEnumerable<string> GetPACDefaultDescription(Product product)
        {
            var description = new List<string>();

            // With Material or its compounds null, the lifted comparison is false and the result
            // is empty.
            if (product.Material?.MaterialCompound?.Count() > 0)
            {
                var species = product.Material.MaterialCompound
                .SelectMany(mc => mc.Compound.CompoundSpecies.SelectMany(cs => cs.Species.SpeciesDescription.Where(sd => object.Equals(sd.PAC, product.SubPAC?.PAC))
                .Select(sd => new
                {
                    ShortName = cs.Species.ShortName,
                    Description = sd.Description,
                    Priority = sd.Priority ?? 10000,
                    KeySpeciesDescription = sd.KeySpeciesDescription,
                    MassFraction = cs.MassFraction,
                    WeightFraction = mc.WeightFraction
                }))
                )
                .OrderBy(c => c.Priority)
                .ThenBy(c => c.Description);

                // The first key description in priority order wins.
                var keySpecies = species.FirstOrDefault(d => !string.IsNullOrEmpty(d.KeySpeciesDescription));
                if (keySpecies != null)
                    description.Add(keySpecies.KeySpeciesDescription);
                else
                    description.AddRange(species.GroupBy(d => d.ShortName).Select(d => d.First().Description));
            }

            // Different species can share a text, and Distinct keeps one copy.
            return description.Distinct();
        }
        /// <summary>
        /// Sub-PAC code labels come first, then composition labels, then the default descriptions;
        /// Distinct removes repeats such as a default text matching a label.
        /// </summary>
        private static IEnumerable<string> GetPAC2Description(Product product)
        {
            var description = new List<string>();

            // The codes are matched case-sensitively here, unlike PAC3, which upper-cases its
            // code.
            switch (product.SubPAC?.Code)
            {
                case "B":
                    description.Add("Internal treatment");
                    break;
                case "F":
                    description.Add("Condensate corrosion inhibitor");
                    break;
                case "G":
                    description.Add("Oxygen scavenger");
                    break;
                case "H":
                    description.Add("Multifunctional");
                    break;
                case "I":
                    description.Add("Alkalinity booster");
                    break;
            }

            // A species' total is the sum over compounds of MassFraction × WeightFraction. For
            // example, 0.5 in a compound at 0.2 plus 0.1 in a compound at 0.3 gives 0.13. Without
            // Material or its compounds only the PAC-specific default text follows the labels.
            if (product.Material?.MaterialCompound == null)
                return description.Concat(GetPACDefaultDescription(product)).Distinct();
            // Grouping by short name merges a species found in several compounds into one total.
            var totalsPerSpecies = product.Material.MaterialCompound
                        .SelectMany(mc => mc.Compound.CompoundSpecies.Select(cs => new { ShortName = cs.Species.ShortName, Percent = cs.MassFraction * mc.WeightFraction }))
                        .GroupBy(s => s.ShortName)
                        .Select(s => new { ShortName = s.Key, TotalFraction = s.Sum(t => t.Percent) });

            // Needs at least three distinct amine species, each above 0.001. With CHA at 0.002,
            // MORPH at 0.005 and DEAE at 0.0005 only two qualify, so no Tri-Act label is added and
            // the neutralizing-amine check below applies.
            if (totalsPerSpecies.Count(t => PAC2_TRIACT_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001) >= 3)
            {
                description.Add("Tri-Actᵀᴹ");
            }
            if (totalsPerSpecies.Any(t => PAC2_NEXGUARD_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001))
            {
                // NEXGUARD also needs a traced species above 0.000001.
                if (totalsPerSpecies.Any(t => PAC2_TRACED_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.000001))
                {
                    description.Add("NEXGUARDᵀᴹ");
                }
            }
            if (totalsPerSpecies.Any(t => PAC2_ALL_POLYMER_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001))
            {
                // "All polymer" is withheld when any excluded species, PO4 among them, is above
                // 0.001.
                if (!totalsPerSpecies.Any(t => PAC2_POLYMER_EXCLUDE_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001))
                {
                    description.Add("All polymer");
                }
            }
            if (totalsPerSpecies.Any(t => PAC2_FILIMG_AMINE.Contains(t.ShortName) && t.TotalFraction > 0.001))
            {
                description.Add("Filming Amine");
            }

            // This check must follow the Tri-Act check, because Tri-Act takes the place of the
            // generic neutralizing-amine label.
            if (!description.Contains("Tri-Actᵀᴹ"))
            {
                if (totalsPerSpecies.Any(t => PAC2_TRIACT_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001))
                {
                    description.Add("Neutralizing amine");
                }
            }

            if (totalsPerSpecies.Any(t => PAC2_PHOSPHATE.Contains(t.ShortName) && t.TotalFraction > 0.001))
            {
                description.Add("Phosphate");
            }

            // Every NEXGUARD species is also in the all-polymer list, so the plain "Polymer" label
            // appears only when neither more specific label was added.
            if (!description.Contains("All polymer") && !description.Contains("NEXGUARDᵀᴹ"))
            {
                if (totalsPerSpecies.Any(t => PAC2_ALL_POLYMER_SPECIES.Contains(t.ShortName) && t.TotalFraction > 0.001))
                {
                    description.Add("Polymer");
                }
            }

            // Both Co and SO3 only need to be present, at any fraction including zero; SO3 alone
            // yields "Sulfite".
            if (PAC2_CATALYZED_SULFITE.All(s => totalsPerSpecies.Any(t => t.ShortName == s)))
            {
                description.Add("Catalyzed Sulfite");
            }
            else if (totalsPerSpecies.Any(t => t.ShortName == "SO3"))
            {
                description.Add("Sulfite");
            }

            // Default PAC descriptions follow the composition labels.
            description.AddRange(GetPACDefaultDescription(product));

            return description.Distinct();
        }
        /// <summary>
        /// Sub-PAC codes E and F get no generated description. A key-species description is
        /// returned alone, and otherwise each species contributes one description subject to
        /// thresholds.
        /// </summary>
        private static IEnumerable<string> GetPAC3Description(Product product)
        {
            var description = new List<string>();

            if (product.SubPAC != null)
            {
                // Upper-casing lets "e" and "f" match too.
                var code = product.SubPAC.Code.ToUpper();
                if (code == "E" || code == "F")
                    return description;
            }

            if (product.Material?.MaterialCompound?.Count > 0)
            {
                var species = product.Material.MaterialCompound
                    .SelectMany(mc => mc.Compound.CompoundSpecies.SelectMany(cs => cs.Species.SpeciesDescription.Where(sd => object.Equals(sd.PAC, product.SubPAC?.PAC))
                    .Select(sd => new
                    {
                        ShortName = cs.Species.ShortName,
                        Description = sd.Description,
                        Priority = sd.Priority ?? 10000,
                        KeySpeciesDescription = sd.KeySpeciesDescription,
                        MassFraction = cs.MassFraction,
                        WeightFraction = mc.WeightFraction
                    }))
                    )
                    .OrderBy(c => c.Priority)
                    .ThenBy(c => c.Description);

                // A key description ends processing before any threshold is applied.
                var keySpecies = species.FirstOrDefault(d => !string.IsNullOrEmpty(d.KeySpeciesDescription));
                if (keySpecies != null)
                {
                    description.Add(keySpecies.KeySpeciesDescription);
                    return description;
                }

                // The sodium total is taken over all compounds, whether or not sodium has a
                // description for this PAC.
                double naFraction = product.Material.MaterialCompound.Sum(c => c.Compound.CompoundSpecies.Where(s => s.Species.ShortName == "Na").Sum(s => s.MassFraction * c.WeightFraction));

                foreach (var speciesGroup in species.GroupBy(d => d.ShortName))
                {
                    // The total for one species, summing mass fraction times weight fraction over
                    // its description rows.
                    double sFraction = speciesGroup.Sum(s => s.MassFraction * s.WeightFraction);

                    switch (speciesGroup.Key)
                    {
                        case "OCl":
                            // Sodium of at least half the hypochlorite total means sodium
                            // hypochlorite; for example, Na at 0.06 against OCl at 0.1 passes,
                            // since 0.06 ≥ 0.05. Otherwise calcium present at any fraction gives
                            // Ca(OCl)2.
                            if (naFraction >= (0.5 * sFraction))
                                description.Add("NaOCl");
                            else if (product.Material.MaterialCompound.Exists(cs => cs.Compound.CompoundSpecies.Exists(s => s.Species.ShortName == "Ca")))
                                description.Add("Ca(OCl)2");
                            else
                                description.Add(speciesGroup.First().Description);
                            break;
                        default:
                            // For example, Br at 0.004 is below its 0.005 threshold and is left
                            // out, while a species without a threshold is always listed.
                            if (!PAC3_SPECIES_LOW_THRESHOLD.ContainsKey(speciesGroup.Key) || sFraction >= PAC3_SPECIES_LOW_THRESHOLD[speciesGroup.Key])
                                description.Add(speciesGroup.First().Description);
                            break;
                    }
                }
            }

            return description.Distinct();
        }
        #endregion


    }
}
