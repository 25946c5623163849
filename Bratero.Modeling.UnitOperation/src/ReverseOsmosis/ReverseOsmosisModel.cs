/*
 * Simulates a reverse osmosis unit on the first inlet stream. Solve clones and speciates the feed
 * and may dose a pH product, whose mass rate CalcDosage finds by iteration. It then mixes in the
 * other products, splits the feed into permeate and concentrate with per-species fractions,
 * re-speciates both, and fills Output with flows, dosages and product recommendations. Solve
 * creates Output and mHelper partway through, so CalcDosage and GetSpeciesSplitFractions rely on
 * being called after them. The static helpers score silica and calcium phosphate scaling from a
 * concentrate stream.
 */
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;
using Species = Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis;

        public class ReverseOsmosisModel : UnitModel
        {
            /// <summary>
            /// Built in Solve only after pH dosing, from the dosed feed. GetSpeciesSplitFractions
            /// reads its Splits, so calling that method before Solve reaches this assignment would
            /// fail.
            /// </summary>
            ReverseOsmosisComponentSplitterHelper mHelper;
            /// <summary>
            /// The outer loop in CalcDosage increments before its work and tests with &lt;=, so it
            /// runs up to 41 passes before throwing.
            /// </summary>
            private const int MAX_ITERATION = 40;
            /// <summary>
            /// Dead band in pH units used by IspHAdjustmentRequired; a feed within 0.1 of the
            /// setpoint is not dosed.
            /// </summary>
            private const double Tolerance = 0.1;
            /// <summary>
            /// Relative step (0.3%) applied to the pH product mass rate to estimate the slope of
            /// mixed pH against product flow.
            /// </summary>
            private const double PH_INCREMENT = 0.003;
            private ReverseOsmosisParameter mParameters { get; set; }

            public ReverseOsmosisModel(UnitModel original) : base(original)
            {
                // The source must be a ReverseOsmosisModel, otherwise the null-forgiving cast
                // fails on access; only the parameter object is carried over, not mHelper or
                // Output.
                mParameters = (original as ReverseOsmosisModel)!.mParameters;
            }

            public ReverseOsmosisModel(string unitOpId, ReverseOsmosisParameter parameter, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
            {
                ControlLoops = controlLoops;
                mParameters = parameter;
            }

            public ReverseOsmosisModelOutput Output { get; set; }

            /// <summary>
            /// Maps each supported pH-active species to the short names that identify it inside a
            /// product's compounds. Both acid entries list "H", so a compound species named "H"
            /// matches an acid key, and IsAcidic returns true for either acid.
            /// </summary>
            private static readonly Dictionary<ISpecies, List<string>> pH_ACTIVES = new Dictionary<ISpecies, List<string>>
            {
                {HydrogenChloride.Zero, new List<string>{"H","Cl"}},
                {HydrogenSulfate.Zero, new List<string>{"H","SO4"}},
                {SodiumHydroxide.Zero, new List<string>{"Na","OH"}}
            };
            /// <summary>
            /// Placeholder rate used only to build the pH product stream; CalcDosage replaces it
            /// with a tiny fraction of the feed rate before any calculation.
            /// </summary>
            private static readonly MassRate InitialMassRate = new MassRate(1, MassRate.Subunit.kilogram_per_second);
            protected internal override UnitModel DeepClone()
            {
                return new ReverseOsmosisModel(this);
            }

            protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Streams.Stream> inStreams)
            {
                ClearOutput();

                ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

                // Only the first inlet is used; any further inlet streams are ignored.
                var feedStream = inStreams.FirstOrDefault().DeepClone();
                feedStream.SpeciateStream();

                // Verify that the appropriate products are present 
                var messages = new List<Message>();

                // Must be created before CalcDosage runs, because CalcDosage writes Converged and
                // Iterations into it.
                Output = new ReverseOsmosisModelOutput();

                // With no pH product named, the feed goes to the split undosed and every product
                // counts as a remaining product below.
                if (!string.IsNullOrEmpty(mParameters.pHProductName))
                {
                    var pHProduct = Products.FirstOrDefault(x => x.Name.Equals(mParameters.pHProductName));

                    // Check if dosed product and current pH setpoint values are conformity.
                    bool isAcidicProduct = IsAcidic(GetpHActiveComponent(pHProduct));

                    // When this returns false, an info or warning message is already queued and
                    // the feed keeps its own pH.
                    if (IspHAdjustmentRequired(feedStream, isAcidicProduct, messages))
                    {
                        var stream = pHProduct.GetStream(Id, InitialMassRate, st => st.Initialize(false));
                        stream = CalcDosage(stream, feedStream, mParameters.pHSetpoint);
                        // Dosage is product mass rate over feed mass rate, e.g. 0.02 kg/s of acid
                        // into 10 kg/s of feed gives 0.002.
                        pHProduct.Dosage = new Dosage(stream.MassRate / feedStream.MassRate);
                        pHProduct.MassRate = stream.MassRate;

                        Output.pHProductDosage = pHProduct.Dosage;
                        Output.pHProductUsage = pHProduct.MassRate;

                        feedStream = UnitModel.MixProducts(feedStream, new List<Product> { pHProduct }, ProductStreams);
                    }
                }

                //Re-speciate to populate FreeH and FreeOH values required to solve this unit properly.
                feedStream.ROSpeciateByH();
                // Snapshot taken after pH dosing but before the remaining products are added;
                // usage and recommendation figures below scale from this snapshot's flow.
                Output.FeedStream = feedStream.DeepClone();

                // Dynamically scaled depending on user-population of pH values.
                mHelper = new ReverseOsmosisComponentSplitterHelper(mParameters.AverageSaltPassage, mParameters.Recovery, feedStream);

                // All remaining products that are not the pH products need to be mixed into the feed prior to calculation.
                var remainingProducts = Products.Where(x => !x.Name.Equals(mParameters.pHProductName));
                // Products are matched by name, so a null or empty pH product name leaves every
                // product in this set.
                if (remainingProducts.Any())
                {
                    feedStream = UnitModel.MixProducts(feedStream, remainingProducts, ProductStreams);
                }

                // Default fraction of a species that reaches permeate: salt passage times
                // recovery. For example, 2% passage and 75% recovery give 0.015 to permeate and
                // 0.985 to concentrate; retentateSplit is then 0.25.
                var permeateSplit = mParameters.AverageSaltPassage[Percentage.Subunit.ratio] * mParameters.Recovery[Percentage.Subunit.ratio];
                var retentateSplit = 1 - mParameters.Recovery[Percentage.Subunit.ratio];

                // Species the helper knows get its own fractions; all others fall back to the
                // salt-passage default pair built here.
                var splitFractions = GetSpeciesSplitFractions(feedStream, new double[] { permeateSplit, 1 - permeateSplit });

                // The first array gives the overall split by recovery (0.75 to permeate, 0.25 to
                // concentrate in the example), while the dictionary gives the split for each
                // species.
                var permeateAndConcentrate = UnitModel.ComponentSplitter(feedStream, new double[] { mParameters.Recovery[Percentage.Subunit.ratio], retentateSplit }, splitFractions);
                var targetStream = targetStreamIds.ToList();
                var splitStreams = permeateAndConcentrate.ToList();

                // Species Compositions are not calculated in Component Splitter, so must explicitly speciate.
                var permeateStream = splitStreams[0];
                // targetStreamIds must hold at least two ids: the first names the permeate, the
                // second the concentrate.
                permeateStream.Id = targetStream[0];
                permeateStream.ROSpeciateByH();
                Output.PermeateFlowRate = permeateStream.VolumeRate;

                var retentateStream = splitStreams[1];
                retentateStream.Id = targetStream[1];
                retentateStream.ROSpeciateByH();

                // Check for dosage warnings after potential errors are manifest in main speciation routine.
                var dosageWarnings = GetDosageWarnings(feedStream);

                // Any warning skips dosage curves and recommendations, leaving RecommendedProducts
                // and DefaultProductDosage unset on Output.
                if(dosageWarnings.Any())
                {
                    messages.AddRange(dosageWarnings);
                }
                else
                {                 
                    // The dosage curves are driven by the concentrate composition and recovery,
                    // not by the feed.
                    var dosageCurves = new ReverseOsmosisDosageCurves(mParameters.SystemType, retentateStream, mParameters.Recovery);

                    // Calculate total dosage.
                    var totalDosage = dosageCurves.CalcTotalDosage("PC-1638T");

                    // Total dosage converted to usage.
                    var totalUsage = totalDosage * Output.FeedStream.MassRate;
                    // The system type is passed as the recommended product category along with the
                    // computed dosage and usage.
                    var recommendedProduct = mParameters.SystemType;

                    // Given calculated dosage and system type, determine recommended product.
                    var recommenedProducts = ROProductRecommendationHelper.GetRecommenedProduct(retentateStream, recommendedProduct, totalDosage, totalUsage, Output.FeedStream.VolumeRate);

                    Output.RecommendedProducts = recommenedProducts;
                    Output.DefaultProductDosage = dosageCurves.CalcTotalDosage(recommenedProducts.DefaultProduct);
                    
                }
                Output.ConcentrateFlowRate = retentateStream.VolumeRate;
                // Default salt fraction kept in concentrate divided by concentrate share of flow,
                // e.g. 0.985 / 0.25 = 3.94.
                Output.ConcentrationFactor = new Percentage((1.0 - permeateSplit) / retentateSplit);
                // Permeate is first and concentrate second, matching the order of targetStreamIds.
                OutputStreams = splitStreams;
                Messages = messages;
            }

            /// <summary>
            /// Decides whether dosing can move the feed toward the setpoint. With setpoint 7.0: a
            /// feed at 7.05 is within tolerance (info); an acid with a feed at 6.5 would need pH
            /// raised (warning); a caustic with a feed at 7.5 would need pH lowered (warning).
            /// Every other case returns true.
            /// </summary>
            private bool IspHAdjustmentRequired(Streams.Stream feedStream, bool isAcidicProduct, List<Message> messages)
            {
                if (Math.Abs(mParameters.pHSetpoint - feedStream.pH) < Tolerance)
                {
                    messages.Add(new Message(MessageType.Info, string.Format(ErrorStrings.pHAdjustmentNotRequired, mParameters.DisplayName, mParameters.pHSetpoint)));
                    return false;
                }
                if (isAcidicProduct && mParameters.pHSetpoint - Tolerance > feedStream.pH)
                {
                    messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.AcidFeedNotRequired, mParameters.DisplayName, feedStream.pH, mParameters.pHSetpoint)));
                    return false;
                }
                if (!isAcidicProduct && mParameters.pHSetpoint + Tolerance < feedStream.pH)
                {
                    messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.CausticFeedNotRequired, mParameters.DisplayName, feedStream.pH, mParameters.pHSetpoint)));
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Finds the pH product mass rate that brings the mixed stream within 0.01 pH of the
            /// setpoint, by Newton steps on a finite-difference slope. It starts at 1e-8 of the
            /// feed rate and returns the converged product stream. It throws after the pass limit,
            /// having recorded Converged false.
            /// </summary>
            private Streams.Stream CalcDosage(Streams.Stream phProductStream, Streams.Stream feedStream, double pHSetPoint)
            {
                // Calculate the dosage so that the resulting pH (of the whole stream) will hit the target,
                // iterating on the mass rate of the pH product.
                phProductStream.MassRate = 0.00000001 * feedStream.MassRate;

                var iterations = 0;

                while (iterations <= MAX_ITERATION)
                {
                    iterations++;
                    var mixedStream = UnitModel.Mix(new List<Streams.Stream> { feedStream, phProductStream });
                    mixedStream.SpeciateByH();

                    // pH of feed mixed with the current guess; the step below aims to move this
                    // value to the setpoint.
                    var initialpH = mixedStream.pH;

                    // tweak the mass rate by 1.003
                    var tweakedPhProductStream = phProductStream.DeepClone();
                    tweakedPhProductStream.MassRate *= (1 + PH_INCREMENT);
                    var tweakedMixedStream = UnitModel.Mix(new List<Streams.Stream> { feedStream, tweakedPhProductStream });
                    tweakedMixedStream.SpeciateByH();

                    // Slope of mixed pH per kg/s of product, from the guess and the guess raised
                    // by 0.3%.
                    var gradient = (tweakedMixedStream.pH - initialpH) / (tweakedPhProductStream.MassRate[MassRate.Subunit.kilogram_per_second] - phProductStream.MassRate[MassRate.Subunit.kilogram_per_second]);
                    // Newton step: the pH gap divided by the slope, e.g. gap -1.0 with slope -50
                    // per kg/s gives +0.02 kg/s.
                    var deltaPhProductMassRate = new MassRate((pHSetPoint - initialpH) / gradient);
                    var nextPhProductMassRate = deltaPhProductMassRate + phProductStream.MassRate;

                    var nextPhProduct = phProductStream.DeepClone();
                    nextPhProduct.MassRate = nextPhProductMassRate;

                    var nextMixedStream = UnitModel.Mix(new List<Streams.Stream> { feedStream, nextPhProduct });
                    nextMixedStream.SpeciateByH();

                    var mixedpH = nextMixedStream.pH;
                    // The trial stream returned is the one at the stepped rate; the working stream
                    // has not been updated yet.
                    if (Math.Abs(pHSetPoint - mixedpH) < 0.01)
                    {
                        Output.Converged = true;
                        Output.Iterations = iterations;
                        return nextPhProduct;
                    }

                    // The stepped pH lies past the setpoint as seen from the feed, e.g. feed 8.0,
                    // setpoint 7.0, mixed 6.6: 1.4 > 1.0. The step is then halved (1/2, 1/4, ...)
                    // from the old rate until the mixed pH no longer overshoots, and the next pass
                    // starts from that rate.
                    if (Math.Abs(feedStream.pH - mixedpH) > Math.Abs(feedStream.pH - pHSetPoint))
                    {
                        var start = phProductStream.MassRate;
                        var iteratorCount = 1;
                        while (Math.Abs(feedStream.pH - mixedpH) > Math.Abs(feedStream.pH - pHSetPoint))
                        {
                            phProductStream.MassRate = start + deltaPhProductMassRate / Math.Pow(2, iteratorCount);
                            var mixed = UnitModel.Mix(new List<Streams.Stream> { feedStream, phProductStream });
                            mixed.SpeciateByH();
                            mixedpH = mixed.pH;
                            iteratorCount++;
                        }
                    }
                    else
                    {
                        // No overshoot: take the full Newton step and iterate again.
                        phProductStream.MassRate = nextPhProductMassRate;
                    }
                }
                Output.Converged = false;
                Output.Iterations = iterations;
                throw new Exception(string.Format(ErrorStrings.FailedToReachTargetpH, pHSetPoint, phProductStream.ProductName));
            }

            private (MassRate nextPhProductMassRate, double mixedpH) GetAdjustpHProduct(Streams.Stream pHProduct, Streams.Stream feedStream, double currentMixedpH, double pHSetPoint)
            {
                var currentPhProductFlow = pHProduct.MassRate;
                pHProduct.MassRate *= 1.003;
                var tweakedMixedStream = UnitModel.Mix(new List<Streams.Stream> { pHProduct, feedStream });
                tweakedMixedStream.SpeciateByH();
                var nextPhProductFlow = currentPhProductFlow - ((currentMixedpH - pHSetPoint) / (tweakedMixedStream.pH - currentMixedpH) * (pHProduct.MassRate - currentPhProductFlow));
                pHProduct.MassRate = nextPhProductFlow;
                var mixedMixedStream = UnitModel.Mix(new List<Streams.Stream> { pHProduct, feedStream });
                mixedMixedStream.SpeciateByH();

                var feedToFinal = Math.Abs(feedStream.pH - pHSetPoint);
                var finalToMixed = Math.Abs(feedStream.pH - mixedMixedStream.pH);
                var setpointToMixed = Math.Abs(pHSetPoint - mixedMixedStream.pH);

                if (nextPhProductFlow < MassRate.Zero || (feedToFinal < finalToMixed && setpointToMixed > 0.01))
                {
                    pHProduct.MassRate = nextPhProductFlow / 2;
                    mixedMixedStream = UnitModel.Mix(new List<Streams.Stream> { pHProduct, feedStream });
                    mixedMixedStream.SpeciateByH();
                    return (pHProduct.MassRate, mixedMixedStream.pH);
                }
                else
                {
                    return (nextPhProductFlow, mixedMixedStream.pH);
                }
            }

            /// <summary>
            /// Keys are species short names over conventional and nonconventional species together;
            /// ToDictionary throws if two species share a short name.
            /// </summary>
            private Dictionary<string, double[]> GetSpeciesSplitFractions(Streams.Stream stream, double[] defaultSplitFraction)
            {
                return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName,
                                                                                                              s => mHelper.Splits.ContainsKey(s.ShortName)? mHelper.Splits[s.ShortName] : defaultSplitFraction);
            }

            /// <summary>
            /// Scans every compound species of every component and returns the first pH_ACTIVES key
            /// whose name list contains that species' short name. A product with no such match
            /// cannot be used for pH control and raises ArgumentOutOfRangeException.
            /// </summary>
            private static ISpecies GetpHActiveComponent(Product product)
            {
                // A Product will have multiple ingredients with Compound lists. A pH Product should have one
                // species var that matches the pH_ACTIVES shortnames.
                
                foreach(var component in product.Components)
                {
                    foreach(var compoundSpecie in component.Compound.CompoundSpecies)
                    {
                        var species = pH_ACTIVES.Keys.FirstOrDefault(k => pH_ACTIVES[k].Contains(compoundSpecie.Species.ShortName));
                        if(species != null)
                        {
                            return species;
                        }
                    }
                }

                throw new ArgumentOutOfRangeException(string.Format(ErrorStrings.ProductNotSupportedForpHControl, product.Name));
            }

            /// <summary>
            /// Classifies by the species short name; any name other than the three listed throws.
            /// </summary>
            private static bool IsAcidic(ISpecies active)
            {
                switch(active.ShortName)
                {
                    case "HCl":
                    case "H2SO4":
                        return true;
                    case "NaOH":
                        return false;
                    default:
                        throw new InvalidOperationException(ErrorStrings.InvalidpHActives);
                }
            }

    #region Static
    public static double GetSiO2CorrectedSI(Streams.Stream concentrate)
    {
        // T is the Celsius temperature plus 75, not an absolute temperature.
        var tC = concentrate.Temperature[Temperature.Subunit.Celsius];
        var T = 75 + tC;

        // pH is clamped to [6.5, 10.0] before the polynomial, so a concentrate at pH 12 is scored
        // as pH 10.
        var pH = Math.Min(Math.Max(concentrate.pH, 6.5), 10.0);

        // Correction factor as a cubic in pH; at pH 7 it evaluates to about 0.966.
        var f = 0.069571 * Math.Pow(pH, 3) - 1.51827 * Math.Pow(pH, 2) + 11.17228 * pH - 26.70832;

        // SiO2 in ppm scaled by the factor and divided by T, e.g. 100 ppm at 25 °C and pH 7 gives
        // 100 × 0.966 / 100 ≈ 0.97.
        return concentrate.Conventional.SiO2[Species.SpeciesSubunit.Ppm] * f / T;
    }

    /// <summary>
    /// Exponents on the calcium and hydrogen activity terms in the first saturation ratio below.
    /// </summary>
    private const double A_PREM = 1.46;
    private const double B_PREM = 0.76;

    public static double GetCalciumPhosphateCorrectedSR(Streams.Stream concentrate)
    {
        // Returns the larger of the two ratios, so either phosphate form exceeding saturation
        // drives the result.
        var (ca, cp) = GetCalciumPhosphateSaturationRatios(concentrate);

        return Math.Max(ca, cp);
    }

    public static (double ca, double cp) GetCalciumPhosphateSaturationRatios(Streams.Stream concentrate)
    {
        var sr_C = 0d;
        var sr_CP = 0d;

        // Both ratios stay 0 unless free phosphate, free hydrogen ion and free calcium are all
        // positive, which also avoids taking powers of zero concentrations.
        if(concentrate.Calculated.FreePO4 > Orthophosphate.Zero && concentrate.Calculated.FreeHPlus > Hydrogen.Zero && concentrate.Calculated.FreeCa > Calcium.Zero)
        {
            // Effective molar concentration coefficent (mc_act) activity coefficient deviation from idea solutions.
            var t = concentrate.Temperature[Temperature.Subunit.kelvin];
            // Temperature-dependent coefficient of the Davies-form activity expression, evaluated
            // in kelvin.
            var y = 0.000002739 * Math.Pow(t, 2) - 0.00076 * t + 0.4916;
            var f1 = Math.Pow(concentrate.IonicStrength, 0.5);
            var f2 = 1 + Math.Pow(concentrate.IonicStrength, 0.5);
            // Davies-form log activity coefficient for unit charge; raising mc_act to 4, 1 and 9
            // below applies the squared charges of Ca, H and PO4.
            var logM_C_act = -y * (f1 / f2 - 0.2 * concentrate.IonicStrength);
            var mc_act = Math.Pow(10, logM_C_act);

            // Convert stream concentration from native molar conc basis.
            var density = concentrate.Calculated.Density;
            // Free ion amounts are converted to molar using the stream density so they match the
            // activity coefficient basis.
            var Ca_M = concentrate.Calculated.FreeCa.ToMolarConcentration(density)[MolarConcentration.Subunit.molar];
            var H_M = concentrate.Calculated.FreeHPlus.ToMolarConcentration(density)[MolarConcentration.Subunit.molar];
            var PO4_M = concentrate.Calculated.FreePO4.ToMolarConcentration(density)[MolarConcentration.Subunit.molar];

            // Calcium Phosphate Saturation Ratio
            var act = Math.Pow(Ca_M * Math.Pow(mc_act, 4), A_PREM) * Math.Pow(H_M * Math.Pow(mc_act, 1), B_PREM) * Math.Pow(PO4_M * Math.Pow(mc_act, 9), 1);
            // Solubility product as a quadratic in 1/T; the ratio is activity product over this
            // value, so values above 1 mean supersaturation.
            var Ksp = Math.Pow(10, 91.362 - 67094.0 / t + 10232868.0 / Math.Pow(t, 2));
            sr_C = act / Ksp;

            // Tricalicum Phosphate:
            var C_TCP_AC = Math.Pow(Ca_M * Math.Pow(mc_act, 4), 1.4) * Math.Pow(PO4_M * Math.Pow(mc_act, 9), 1.0);
            var K_TCP_SP = Math.Pow(10, 104.8356 - 71661.6 / t + 10935502.0 / Math.Pow(t, 2));
            sr_CP = C_TCP_AC / K_TCP_SP;
        }

        return (sr_C, sr_CP);
    }

    #endregion
    /// <summary>
    /// Validate that there are no unhandled warning that need to be addressed for the recommended products.
    /// </summary>
    private List<Message> GetDosageWarnings(Streams.Stream feedStream)
            {
                // It receives the feed after every product has been mixed in, so calcium added by
                // a product counts here.
                var dosageWarnings = new List<Message>();

                // H calcium.
                if (mParameters.SystemType == SystemTypes.HighSilica && feedStream.Conventional.Ca <= Calcium.Zero)
                {
                    dosageWarnings.Add(new Message(MessageType.Warn, ErrorStrings.RODosageFailureMissingCalcium));
                }

                return dosageWarnings;
            }

        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // The accepted names are the parameter property names produced by nameof; any other
            // name throws NotSupportedException.
            switch (parameterName)
            {
                case nameof(mParameters.pHSetpoint):
                    return mParameters.pHSetpoint;
                case nameof(mParameters.Recovery):
                    // Percentages are reported as ratios, e.g. 75% recovery reads as 0.75.
                    return mParameters.Recovery[Percentage.Subunit.ratio];
                case nameof(mParameters.AverageSaltPassage):
                    return mParameters.AverageSaltPassage[Percentage.Subunit.ratio];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(mParameters.pHSetpoint):
                    mParameters.pHSetpoint = value;
                    break;
                case nameof(mParameters.Recovery):
                    // The raw value goes straight to the Percentage constructor, whatever unit
                    // that constructor takes.
                    mParameters.Recovery = new Percentage(value);
                    break;
                case nameof(mParameters.AverageSaltPassage):
                    mParameters.AverageSaltPassage = new Percentage(value);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
    }

    /// <summary>
    /// Filled by Solve on each run. Converged, Iterations and the pH product fields are set only
    /// when pH dosing actually runs. RecommendedProducts and DefaultProductDosage are set only when
    /// there are no dosage warnings.
    /// </summary>
    public class ReverseOsmosisModelOutput
    {
        public VolumeRate PermeateFlowRate { get; set; }
        public VolumeRate ConcentrateFlowRate { get; set; }
        public Percentage ConcentrationFactor { get; set; }
        public Dosage pHProductDosage { get; set; }
        public MassRate pHProductUsage { get; set; }
        public Streams.Stream FeedStream { get; set; }
        public RecommendedROProduct RecommendedProducts { get; set; }
        public Dosage DefaultProductDosage { get; set; }

        public bool Converged { get; set; }

        public int Iterations { get; set; }
    }
