using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Species;
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;
using System;
using System.Threading.Tasks;

namespace Bratero.Modeling.Streams
{
    /// <summary>
    /// A <c>Product</c> is a representation of various product materials containing
    /// different compounds at different weight fractions and volumes.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Filled once from the entity's decrypted components; DeepClone and CombinePurate hand
        /// this list over by reference rather than copying it.
        /// </summary>
        private List<MaterialCompound> components;

        private Product() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Product" /> class.
        /// </summary>
        /// <param name="productEntity">The product entity.</param>
        /// <param name="massRate">The mass rate.</param>
        /// <param name="dosage">The dosage.</param>
        /// <param name="dosageFrequency">The dosage frequency.</param>
        private Product(ProductMaster productEntity, MassRate massRate, Dosage dosage, Frequency dosageFrequency)
        {
            // The mass rate or the dosage stays zero depending on which public constructor was
            // used; GetStream treats a non-zero dosage as a mass fraction multiplier.
            MIN = productEntity.MIN;
            Name = productEntity.ProductName;
            MassRate = massRate;
            // This is overwritten immediately by the next assignment, so only the passed dosage
            // takes effect.
            Dosage = Dosage.Zero;
            Dosage = dosage;
            components = productEntity.DecryptedComponents.ToList();
            DegradationFactor = GetDegradationType(productEntity);
            DosageFrequency = dosageFrequency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Product" /> class.
        /// </summary>
        /// <param name="productEntity">The product entity.</param>
        /// <param name="massRate">The mass rate.</param>
        /// <param name="dosageFrequency">The dosage frequency.</param>
        public Product(ProductMaster productEntity, MassRate massRate, Frequency dosageFrequency)
          : this(productEntity, massRate, Dosage.Zero, dosageFrequency)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Product" /> class.
        /// </summary>
        /// <param name="productEntity">The product entity.</param>
        /// <param name="dosage">The dosage.</param>
        /// <param name="dosageFrequency">The dosage frequency.</param>
        [CLSCompliant(false)]
        public Product(ProductMaster productEntity, Dosage dosage, Frequency dosageFrequency)
            : this(productEntity, MassRate.Zero, dosage, dosageFrequency) { }

        /// <value>Short identification code.</value>
        public string MIN { get; set; }
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <value>Product Mass Rate.</value>
        public MassRate MassRate { get; set; }
        /// <value>Used to determine dosage in the Modeling model.</value>
        public Dosage Dosage { get; set; }
        /// <summary>
        /// Gets or sets the type of the degradation.
        /// </summary>
        /// <value>The type of the degradation.</value>
        public DegradationFactors DegradationFactor { get; set; }
        /// <summary>
        /// Gets or sets the dosage frequency.
        /// </summary>
        /// <value>The dosage frequency.</value>
        public Frequency DosageFrequency { get; set; }
        /// <summary>
        /// Gets or sets the conventional.
        /// </summary>
        /// <value>The conventional.</value>
        internal ConventionalSpecies Conventional { get; set; }
        /// <summary>
        /// Gets or sets the nonconventional.
        /// </summary>
        /// <value>The nonconventional.</value>
        internal NonconventionalSpecies Nonconventional { get; set; }
        /// <summary>
        /// Gets the components.
        /// </summary>
        /// <value>The components.</value>
        internal IEnumerable<MaterialCompound> Components { get { return components; } }

        /// <summary>
        /// Species sets are cloned, but the components list is shared with the source, and
        /// DegradationFactor is not copied, so the clone falls back to the enum default.
        /// </summary>
        internal Product DeepClone()
        {
            return new Product
            {
                MIN = MIN,
                Name = Name,
                MassRate = MassRate,
                Dosage = Dosage,
                components = components,
                Conventional = Conventional?.DeepClone(),
                Nonconventional = Nonconventional?.DeepClone(),
                DosageFrequency = DosageFrequency
            };
        }

        /// <summary>
        /// get <see cref="Stream" /> object.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="streamInitializer">The stream initializer.</param>
        /// <returns>The <see cref="Stream" /> object.</returns>
        internal Stream GetStream(string id, Action<Stream> streamInitializer)
        {
            // Delegates with the product's own mass rate; any dosage scaling happens in the
            // overload.
            return GetStream(id, MassRate, streamInitializer);
        }

        /// <summary>
        /// get <see cref="Stream" /> object.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="massRate">The mass rate.</param>
        /// <param name="streamInitializer">The stream initializer.</param>
        /// <returns>The <see cref="Stream" /> object.</returns>
        internal Stream GetStream(string id, MassRate massRate, Action<Stream> streamInitializer)
        {
            // With a dosage set, the rate is scaled by its mass fraction. For example, a rate of
            // 100 with a dosage of 0.02 gives a stream rate of 2.
            if (Dosage != Dosage.Zero)
                massRate *= Dosage[SpeciesSubunit.MassFraction];
            // Composition is computed lazily and only when either species set is null, so a
            // product already composed keeps its cached values.
            GetComposition(this);
            // The stream shares the product's species instances rather than copies, so changes
            // made through one are visible through the other.
            Stream _stream = new Stream
            {
                Id = id,
                Type = StreamType.Product,
                ProductName = Name,
                MassRate = massRate,
                Pressure = Stream.STANDARD_PRESSURE,
                Temperature = Stream.STANDARD_TEMPERATURE,
                Conventional = Conventional,
                Nonconventional = Nonconventional,
                Calculated = new CalculatedSpecies(Conventional, Nonconventional)
            };

            // Runs after the standard fields are set, so the initializer can override any of them.
            streamInitializer(_stream);

            return _stream;
        }
        /// <summary>
        /// Gets the composition.
        /// </summary>
        /// <param name="products">The products.</param>
        internal static void GetComposition(params Product[] products)
        {
            // The query is lazy and is evaluated twice, once by Any and once by foreach. Assigning
            // both sets inside the loop does not remove the current item from the ongoing
            // enumeration.
            var query = products.Where(p => p.Conventional == null || p.Nonconventional == null);
            if (query.Any())
            {

                var taskList = new List<Task>();
                foreach (var item in query)
                {
                    // Both sets are reset even if only one was null, so a partially cached
                    // composition is rebuilt from scratch.
                    item.Conventional = new ConventionalSpecies();
                    item.Nonconventional = new NonconventionalSpecies();
                    item.components.ForEach(c => {
                        // Compounds recorded under one ion name are first re-expressed as their
                        // related totals before they are accumulated.
                        var translated = c.Compound.CompoundSpecies.Select(s => Product.Translate(s));
                        foreach (var s in translated)
                        {
                            // A species' share of the product equals its fraction in the compound
                            // times the compound's weight fraction. For example, 0.6 × 0.3 gives
                            // 0.18.
                            var massFraction = s.MassFraction * c.WeightFraction;
                            var shortName = s.Species.ShortName;
                            // Contributions add onto what is already there, so several compounds
                            // that supply the same species sum. Names found in neither list are
                            // dropped.
                            if (ConventionalSpecies.SPECIES.Contains(shortName))
                            {
                                item.Conventional.SetValueByName(shortName, massFraction + item.Conventional[shortName][SpeciesSubunit.MassFraction]);
                            }
                            else if (NonconventionalSpecies.SPECIES.Contains(shortName))
                            {
                                item.Nonconventional.SetValueByName(shortName, massFraction + item.Nonconventional[shortName][SpeciesSubunit.MassFraction]);
                            }
                        }
                    });
                }

                // Nothing is ever added to this list, so the wait returns immediately and all the
                // work above runs synchronously.
                Task.WaitAll(taskList.ToArray());
            }
        }

        /// <summary>
        /// Gets the type of the degradation.
        /// </summary>
        /// <param name="productEntity">The product entity.</param>
        /// <returns>
        /// DegradationFactors.
        /// </returns>
        private static DegradationFactors GetDegradationType(ProductMaster productEntity)
        {
            // The order sets the precedence: bromine wins over chlorine dioxide, which wins over
            // chlorine, when more than one factor is positive.
            if (productEntity.BrEquivalenceFactor > 0m)
                return DegradationFactors.Bromine;
            if (productEntity.ClO2EquivalenceFactor > 0m)
                return DegradationFactors.ChlorineDioxide;
            if (productEntity.Cl2EquivalenceFactor > 0m)
                return DegradationFactors.Chlorine;
            return DegradationFactors.None;
        }

        /// <summary>
        /// Translates the specified species.
        /// </summary>
        /// <param name="species">The species.</param>
        /// <returns>CompoundSpecies.</returns>
        private static CompoundSpecies Translate(CompoundSpecies species)
        {
            switch (species.Species.ShortName)
            {
                // This species is acuutlly the component "Na2CO3"
                case "CO3":
                    return species.Convert(Carbonate.Zero, TotalCarbonate.Zero);
                // This species is acuutlly the component "NaOH"
                case "OH":
                    return species.Convert(Hydroxide.Zero, Hydrogen.Zero);
                // This species is acuutlly the components "AMINOTRIS ACETATE" and "GLYCOLIC ACID"
                case "HPO3":
                // HPO3 falls through to the Ac case and is converted exactly like acetate.
                case "Ac":
                    return species.Convert(Acetate.Zero, TotalOrganicCarbon.Zero);
                // This species is acuutlly the components "SODIUM HYDROGEN SILICATE" "CAS:1344-09-8 Silicic acid, sodium salt"
                case "SiO3":
                    return species.Convert(Silicate.Zero, Silica.Zero);
                // This species is the component "TRISODIUM CITRATE"
                case "Citrate":
                    return species.Convert(Citrate.Zero, TotalOrganicCarbon.Zero);
                default:
                    return species;

            }
        }

        /// <summary>
        /// Clears the composition.
        /// </summary>
        /// <param name="products">The products.</param>
        internal static void ClearComposition(IEnumerable<Product> products)
        {
            // Setting both sets to null forces the next GetComposition or GetStream call to
            // recompute them.
            foreach (var p in products)
            {
                p.Nonconventional = null;
                p.Conventional = null;
            }
        }

        /// <summary>
        /// equations for combining the products when using ChlorineDioxideGenerationType.Purate
        /// </summary>
        /// <param name="generatorEfficiency">The generator efficiency.</param>
        /// <param name="acidEfficiency">The acid efficiency.</param>
        /// <param name="acidStoichiometry">The acid stoichiometry.</param>
        /// <param name="clO2ReactionEfficiency">The cl o2 reaction efficiency.</param>
        /// <param name="massRateClO2Generated">The mass rate cl o2 generated.</param>
        /// <param name="products">The products.</param>
        /// <returns>IEnumerableProduct.</returns>
        public static IEnumerable<Product> Combine(double generatorEfficiency, double acidEfficiency, double acidStoichiometry, double clO2ReactionEfficiency, MassRate massRateClO2Generated, params Product[] products)
        {
            // If a MIN appears more than once, the last match is kept and the earlier ones are
            // dropped from the output.
            Product puratePrecursor = null, purateAcid = null;
            foreach (var p in products)
            {
                if (p.MIN == PURATE_ACID_MIN)
                {
                    purateAcid = p;
                    continue;
                }
                if (p.MIN == PURATE_PRECURSOR_MIN)
                {
                    puratePrecursor = p;
                    continue;
                }
                // The iterator is lazy, so nothing is filtered until the result is enumerated, and
                // enumerating it twice repeats the work.
                yield return p;
            }

            // When only one of the pair is present, that product is swallowed rather than passed
            // through, because it is never yielded.
            if (puratePrecursor != null && purateAcid != null)
                yield return CombinePurate(puratePrecursor, purateAcid, generatorEfficiency, acidEfficiency, acidStoichiometry, clO2ReactionEfficiency, massRateClO2Generated);
        }

        /// <summary>
        /// Combines the purate precursor and the purate acid into a single product.
        /// </summary>
        /// <param name="puratePrecursor">The purate precursor.</param>
        /// <param name="purateAcid">The purate acid.</param>
        /// <param name="generatorEfficiency">The generator efficiency.</param>
        /// <param name="acidEfficiency">The acid efficiency.</param>
        /// <param name="acidStoichiometry">The acid stoichiometry.</param>
        /// <param name="clO2ReactionEfficiency">The cl o2 reaction efficiency.</param>
        /// <param name="massRateClO2Generated">The mass rate cl o2 generated.</param>
        /// <returns>Product.</returns>
        private static Product CombinePurate(Product puratePrecursor, Product purateAcid, double generatorEfficiency, double acidEfficiency, double acidStoichiometry, double clO2ReactionEfficiency, MassRate massRateClO2Generated)
        {
            MaterialCompound puratePrecursorWater = null, puratePrecursorNaCLO3 = null, purateAcidWater = null, purateAcidH2SO4 = null, puratePrecursorH2O2 = null;
            // Compounds are matched by code, and the last match wins. An absent compound falls
            // back to a zero weight fraction below.
            foreach (var c in puratePrecursor.Components)
            {
                if (c.Compound.Code.Equals(H2O_COMPID))
                {
                    puratePrecursorWater = c;
                    continue;
                }
                if (c.Compound.Code.Equals(H2O2_COMPID))
                {
                    puratePrecursorH2O2 = c;
                    continue;
                }
                if (c.Compound.Code.Equals(NaClO3_COMPID))
                {
                    puratePrecursorNaCLO3 = c;
                    continue;
                }
            }
            foreach (var c in purateAcid.Components)
            {
                if (c.Compound.Code.Equals(H2O_COMPID))
                {
                    purateAcidWater = c;
                    continue;
                }
                if (c.Compound.Code.Equals(H2SO4_COMPID))
                {
                    purateAcidH2SO4 = c;
                    continue;
                }
            }
            var FF_H2O_purate = puratePrecursorWater?.WeightFraction ?? 0;
            var FF_H2O_acid = purateAcidWater?.WeightFraction ?? 0;
            var FF_H2O2_purate = puratePrecursorH2O2?.WeightFraction ?? 0;
            var FF_H2SO4_acid = purateAcidH2SO4?.WeightFraction ?? 0;
            var FF_NaCLO3_purate = puratePrecursorNaCLO3?.WeightFraction ?? 0;
            // Peroxide mass is converted to a water-equivalent mass through the ratio of the two
            // formula weights and added to both water feeds.
            MassRate MassRate_H2O = puratePrecursor.MassRate * (FF_H2O_purate + FF_H2O2_purate * (H2O_FORMULA_WEIGHT / H2O2_FORMULA_WEIGHT)) + purateAcid.MassRate * FF_H2O_acid;
            // Acid left over after the generator consumes it: acid feed minus stoichiometry ×
            // chlorate fed × efficiency × (H2SO4/NaClO3 weight ratio). This value can go negative.
            MassRate MassRate_H2SO4 = purateAcid.MassRate * FF_H2SO4_acid - acidStoichiometry * puratePrecursor.MassRate * FF_NaCLO3_purate * generatorEfficiency * (H2SO4_FORMULA_WEIGHT / NaClO3_FORMULA_WEIGHT);
            // Sulfate salt produced is scaled from the same consumed chlorate by the Na2SO4/NaClO3
            // weight ratio.
            MassRate MassRate_Na2SO4 = acidStoichiometry * puratePrecursor.MassRate * FF_NaCLO3_purate * generatorEfficiency * (Na2SO4_FORMULA_WEIGHT / NaClO3_FORMULA_WEIGHT);
            // HCl is derived from the ClO2 rate by weight ratio, using the chlorite formula weight
            // as ClO2.
            MassRate MassRate_HCL = massRateClO2Generated * clO2ReactionEfficiency * (HCl_FORMULA_WEIGHT / ClO2_FORMULA_WEIGHT);
            // All fractions below divide by this total, so together they sum to 1. A zero total
            // would make every fraction undefined.
            MassRate massRateTotal = MassRate_H2O + MassRate_H2SO4 + MassRate_Na2SO4 + MassRate_HCL;
            var compounds = new List<MaterialCompound>();
            // One water entry is added, using whichever feed supplied a water compound, precursor
            // first.
            if (puratePrecursorWater != null || purateAcidWater != null)
            {
                compounds.Add(new MaterialCompound(MassRate_H2O / massRateTotal) { Compound = puratePrecursorWater?.Compound ?? purateAcidWater?.Compound });
            }
            if (purateAcidH2SO4 != null)
            {
                compounds.Add(new MaterialCompound(MassRate_H2SO4 / massRateTotal) { Compound = purateAcidH2SO4.Compound });
            }
            // The sulfate salt and HCl entries are always added, built here with per-species mass
            // fractions derived from formula weights.
            compounds.Add(new MaterialCompound(MassRate_Na2SO4 / massRateTotal)
            {
                Compound = new Compound(0, Na2SO4_COMPID, string.Empty, 0, false)
                {
                    CompoundSpecies = new List<CompoundSpecies>() { 
                        new CompoundSpecies(2, Sodium.FORMULA_WEIGHT*2/Na2SO4_FORMULA_WEIGHT){Species = new Data.Entity.Products.Species(0, "Na", null, null, null) },
                        new CompoundSpecies(1, Sulfate.FORMULA_WEIGHT/Na2SO4_FORMULA_WEIGHT){Species = new Data.Entity.Products.Species(0, "SO4", null, null, null) }
                    }
                }
            });
            compounds.Add(new MaterialCompound(MassRate_HCL / massRateTotal)
            {
                Compound = new Compound(0, HCL_COMPID, string.Empty, 0, false)
                {
                    CompoundSpecies = new List<CompoundSpecies>() { 
                        new CompoundSpecies(1, Hydrogen.FORMULA_WEIGHT/HCl_FORMULA_WEIGHT){Species = new Data.Entity.Products.Species(0, "H", null, null, null) },
                        new CompoundSpecies(1, Chloride.FORMULA_WEIGHT/HCl_FORMULA_WEIGHT){Species = new Data.Entity.Products.Species(0, "Cl", null, null, null) }
                    }
                }
            });
            // Species sets are left null, so the composition is computed from these new components
            // on first use.
            return new Product
            {
                MIN = puratePrecursor.MIN,
                Name = puratePrecursor.Name,
                MassRate = massRateTotal,
                Dosage = Dosage.Zero,
                components = compounds,
                DegradationFactor = puratePrecursor.DegradationFactor
            };
        }

        /// <summary>
        /// These codes are compared against Compound.Code to pick out the individual feed
        /// compounds.
        /// </summary>
        private const string H2O_COMPID = "I0096",
            H2O2_COMPID = "I0178",
            H2SO4_COMPID = "I0094",
            NaClO3_COMPID = "I0162",
            Na2SO4_COMPID = "I0086",
            HCL_COMPID = "I0029";

        /// <summary>
        /// The purate precursor MIN
        /// </summary>
        private const string PURATE_PRECURSOR_MIN = "R-52974";
        /// <summary>
        /// The purate acid MIN
        /// </summary>
        private const string PURATE_ACID_MIN = "L16B7";
        /// <summary>
        /// The purate MINs
        /// </summary>
        private static List<string> PURATE_MIN = new List<string> { PURATE_PRECURSOR_MIN, PURATE_ACID_MIN };

        /// <summary>
        /// Formula weight of hydrogen oxide
        /// </summary>
        public static MolarMass H2O_FORMULA_WEIGHT = Hydrogen.FORMULA_WEIGHT + Hydroxide.FORMULA_WEIGHT;
        /// <summary>
        /// Formula weight of hydrogen peroxide
        /// </summary>
        public static MolarMass H2O2_FORMULA_WEIGHT = Hydroxide.FORMULA_WEIGHT * 2;
        /// <summary>
        /// Formula weight for NaClO3
        /// </summary>
        public static MolarMass NaClO3_FORMULA_WEIGHT = Sodium.FORMULA_WEIGHT + Chlorate.FORMULA_WEIGHT;
        /// <summary>
        /// Formula weight for H2SO4
        /// </summary>
        public static MolarMass H2SO4_FORMULA_WEIGHT = HydrogenSulfate.FORMULA_WEIGHT;
        /// <summary>
        /// Formula weight Na2SO4
        /// </summary>
        public static MolarMass Na2SO4_FORMULA_WEIGHT = Sodium.FORMULA_WEIGHT * 2 + Sulfate.FORMULA_WEIGHT;
        /// <summary>
        /// Formula weight
        /// </summary>
        public static MolarMass HCl_FORMULA_WEIGHT = HydrogenChloride.FORMULA_WEIGHT;
        /// <summary>
        /// Formula Weight
        /// </summary>
        public static MolarMass ClO2_FORMULA_WEIGHT = Chlorite.FORMULA_WEIGHT;
    }

}
