/*
 * Simulates an ultrafiltration step that splits one feed stream into a filtrate and a retentate.
 * Solve speciates the first inlet stream, optionally doses a named acid or caustic product toward
 * a pH setpoint using the search in CalcDosage, then mixes in any other products. Solid components
 * take split fractions from UltraFiltrationComponentSplitterHelper, and every other species splits
 * by the recovery ratio before ComponentSplitter builds the two outlets. Flows, solids removal,
 * filtrate TSS and SBOD, and specific energy consumption go into Output. Control loops read and
 * write pH setpoint, recovery and TSS removal efficiency through the control parameter methods.
 */
namespace Bratero.Modeling.UnitOperation.UltraFiltration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bratero.Modeling.Data.Entity.Products;
    using Bratero.Modeling.Species;
    using Bratero.Modeling.Streams;
    using Product = Bratero.Modeling.Streams.Product;
    using Bratero.Modeling.UnitOperation;
    using Bratero.Modeling.UnitOperation.ControlLoop;
    using Bratero.Modeling.UnitOperation.Helpers;
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;

    /// <summary>
    /// Model to represent Ultra filtration.
    /// </summary>
    public class UltraFiltrationModel : UnitModel
    {
        /// <summary>
        /// Maps each supported pH chemical to the species short names that identify it inside a
        /// product. Both acids list "H", so a product with an H species resolves to whichever acid
        /// key comes first; either way IsAcidic returns true.
        /// </summary>
        private static readonly Dictionary<ISpecies, List<string>> pH_ACTIVES =
         new Dictionary<ISpecies, List<string>>()
         {
                { HydrogenChloride.Zero, new List<string>() { "H", "Cl" } },
                { HydrogenSulfate.Zero, new List<string>() { "H", "SO4" } },
                { SodiumHydroxide.Zero, new List<string>() { "Na", "OH" } },
         };

        /// <summary>
        /// Only seeds the pH product stream; CalcDosage overwrites this rate straight away.
        /// </summary>
        private static readonly MassRate InitialMassRate = new MassRate(1D, MassRate.Subunit.kilogram_per_second);
        /// <summary>
        /// A ratio of 1, i.e. 100 %; the constructor lowers an efficiency at or above this when a
        /// control loop drives it.
        /// </summary>
        private static readonly Percentage MAX_TSS_REMOVAL_EFFICIENCY = new Percentage(1, Percentage.Subunit.ratio);
        /// <summary>
        /// Rebuilt on every Solve and read by GetSpeciesSplitFractions, so it must be assigned
        /// before that call.
        /// </summary>
        private UltraFiltrationComponentSplitterHelper mHelper;
        /// <summary>
        /// The check is i &lt;= MAX_ITERATION and the counter increments at the top of the loop, so
        /// CalcDosage runs up to 41 passes.
        /// </summary>
        private const int MAX_ITERATION = 40;
        /// <summary>
        /// Band in pH units used by IspHAdjustmentRequired; CalcDosage uses its own tighter 0.01
        /// band.
        /// </summary>
        private const double Tolerance = 0.1d;

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        private UltraFiltrationParameters mParameters
        {
            get;
            set;
        }

        /// <summary>
        /// Copy constructor used by DeepClone; the parameters are cloned member-wise so control
        /// loops can change the copy's values. The original must be an UltraFiltrationModel,
        /// otherwise the as-cast yields null and dereferencing it throws.
        /// </summary>
        public UltraFiltrationModel(UnitModel original)
            : base(original)
        {
            this.mParameters = (original as UltraFiltrationModel).mParameters?.Clone();
        }

        /// <summary>
        /// Products become the base Products collection; Solve treats the one named pHProductName
        /// as the pH product and mixes the rest.
        /// </summary>
        public UltraFiltrationModel(string unitOpId, UltraFiltrationParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
                : base(unitOpId, products)
        {
            this.ControlLoops = controlLoops;
            this.mParameters = parameters;
            if (this.ControlLoops != null)
            {
                // When a loop controls TSSRemovalEfficiency, a start of 100 % or more is capped so
                // the helper's filtrate share of solids stays above zero, e.g. recovery 0.9 gives
                // (1 − 0.999) × 0.9 = 0.0009.
                if (this.ControlLoops.Any(x => x.ControlParameter.Equals(nameof(parameters.TSSRemovalEfficiency))) &&
                    parameters.TSSRemovalEfficiency >= MAX_TSS_REMOVAL_EFFICIENCY)
                {
                    // This writes into the caller's parameters object, the same instance this
                    // model keeps.
                    parameters.TSSRemovalEfficiency = new Percentage(0.999, Percentage.Subunit.ratio);
                }

            }
        }

        /// <summary>
        /// Gets or sets the output.
        /// </summary>
        /// <value>
        /// The output.
        /// </value>
        public UltrafiltrationModelOutput Output
        {
            get;
            set;
        }

        protected internal override UnitModel DeepClone()
        {
            return new UltraFiltrationModel(this);
        }

        /// <summary>
        /// Uses only the first inlet stream; targetStreamIds must hold at least two ids, the first
        /// for the filtrate and the second for the retentate.
        /// </summary>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            this.ClearOutput();
            this.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            var feedStream = inStreams.FirstOrDefault().DeepClone();

            feedStream.SpeciateStream();

            var messages = new List<Message>();
            this.Output = new UltrafiltrationModelOutput();
            // A product with exactly this name must be in Products, otherwise product is null and
            // GetpHActiveComponent throws.
            if (!string.IsNullOrEmpty(mParameters.pHProductName))
            {
                var product = Products.FirstOrDefault(x => x.Name.Equals(mParameters.pHProductName));
                // For example, a product whose compound holds Na and OH species maps to
                // SodiumHydroxide, so it is not acidic and only a feed below the setpoint gets
                // dosed.
                var isAcidic = IsAcidic(GetpHActiveComponent(product));

                // Any message from this check is kept in Messages even when dosing is skipped.
                if (IspHAdjustmentRequired(feedStream, isAcidic, messages))
                {
                    //// Here adding more product to the stream, more product means more volumerate which impact permeate recovery
                    var phProductStream = product.GetStream(Id, InitialMassRate, (st) =>
                    {
                        st.Initialize(
                       false);
                    });
                    // Throws if no dose reaching the setpoint is found, which ends Solve.
                    phProductStream = CalcDosage(phProductStream, feedStream, mParameters.pHSetpoint);

                    #region Set pHProduct's scaled dosage to the modified product
                    // Dosage is product mass rate over feed mass rate, e.g. 0.002 kg/s into 1 kg/s
                    // gives 0.002. The product object in Products is itself updated.
                    product.Dosage = new Dosage(phProductStream.MassRate / feedStream.MassRate);
                    product.MassRate = phProductStream.MassRate;
                    Output.pHProductDosage = product.Dosage;
                    Output.pHProductUsage = product.MassRate; // The mass rate after dose is calculated
                    #endregion Set pHProduct's scaled dosage to the modified product

                    // Mixing the dosed product adds its mass to the feed, so it is part of what
                    // gets split.
                    feedStream = MixProducts(feedStream, new List<Product>() { product }, ProductStreams);
                }
            }

            //// Speciate by h here so that we don't have to do it multiple times
            feedStream.SpeciateByH();

            // This snapshot includes the pH product but not the other products, which are mixed in
            // afterwards.
            this.Output.FeedStream = feedStream.DeepClone();
            // Solid splits are pairs of filtrate then retentate; recovery 0.9 and efficiency 0.95
            // give (1 − 0.95) × 0.9 = 0.045 to filtrate and 0.955 to retentate.
            this.mHelper = new UltraFiltrationComponentSplitterHelper(
                this.mParameters.Recovery,
                 this.mParameters.FiltrateTSS,
                feedStream,
                 this.mParameters.TSSRemovalEfficiency);

            // The pH product is left out because it was already mixed. With no pH product name,
            // Equals(null) is false for every product, so all are mixed.
            var productsToMix = Products.Where(x => !x.Name.Equals(mParameters.pHProductName));
            if (productsToMix.Any())
            {
                feedStream = MixProducts(feedStream, productsToMix, ProductStreams);
            }

            // Species named in the helper use its fractions; all others use the recovery pair,
            // e.g. recovery 0.8 sends 80 % to filtrate and 20 % to retentate.
            var speciesSplits = this.GetSpeciesSplitFractions(feedStream, new[]
            {
                this.mParameters.Recovery[Percentage.Subunit.ratio],
                1 - this.mParameters.Recovery[Percentage.Subunit.ratio] });

            // Split with default split fractions.
            var outStreams = ComponentSplitter(
                                feedStream,
                                new[] { this.mParameters.Recovery[Percentage.Subunit.ratio], 1 - this.mParameters.Recovery[Percentage.Subunit.ratio] },
                                speciesSplits);

            // Outlets and ids are matched by position: index 0 is the filtrate, index 1 the
            // retentate.
            var outputStreamIds = targetStreamIds.ToList();
            var outStreamList = outStreams.ToList();

            var t1 = outStreamList[0];
            t1.Id = outputStreamIds[0];

            t1.SpeciateByH();
            this.Output.FiltrateFlowRate = t1.VolumeRate;

            var t2 = outStreamList[1];
            t2.Id = outputStreamIds[1];

            t2.SpeciateByH();
            this.Output.RetentateFlowRate = t2.VolumeRate;

            // Solids removal is the TSS leaving in the retentate: its mass rate times its TSS.
            this.Output.SolidsRemoval = t2.MassRate * t2.Nonconventional.TSS;
            this.Output.FiltrateTSS = t1.Nonconventional.TSS;
            this.Output.FiltrateSBOD = t1.Nonconventional.SusBOD5;
            // The feed flow here includes every dosed and mixed product.
            this.Output.SpecificEnergyConsumption = CalculateSpecificEnergyConsumption(feedStream.VolumeRate, t1.VolumeRate, mParameters.AverageFeedPressure);
            this.OutputStreams = outStreamList;
            this.Messages = messages;
        }

        /// <summary>
        /// Power is feed flow times pressure divided by pump and motor efficiency ratios, then kW
        /// over filtrate m³/h gives kWh/m³. E.g. 100 m³/h at 200 kPa is 5.556 kW; with efficiencies
        /// 0.75 and 0.95 this is 7.80 kW, and 90 m³/h of filtrate gives about 0.087 kWh/m³.
        /// </summary>
        private SpecificEnergyConsumption CalculateSpecificEnergyConsumption(VolumeRate feedFlowRate, VolumeRate filtrateFlowrate, Pressure averageFeedPressure)
        {
            Power power = feedFlowRate * averageFeedPressure / mParameters.PumpEfficiency[Percentage.Subunit.ratio] / mParameters.MotorEfficiency[Percentage.Subunit.ratio];
            return new SpecificEnergyConsumption(power[Power.Subunit.kilowatt] / filtrateFlowrate[VolumeRate.Subunit.cubic_meter_per_hour], SpecificEnergyConsumption.Subunit.kilowatt_hour_per_cubic_meter);
        }

        /// <summary>
        /// Keys are species short names; a short name present in both the conventional and
        /// nonconventional lists makes ToDictionary throw for a duplicate key.
        /// </summary>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction)
        {
            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies)
                   .ToDictionary(s => s.ShortName, s => this.mHelper.Splits.ContainsKey(s.ShortName)
                   ? this.mHelper.Splits[s.ShortName] : defaultSplitFraction);
        }

        /// <summary>
        /// Returns true only when the product can move the feed toward the setpoint. E.g. acid,
        /// setpoint 6, feed 8: 5.9 is not above 8, so dosing proceeds; acid, setpoint 8, feed 6:
        /// 7.9 is above 6, so a warning is added instead.
        /// </summary>
        private bool IspHAdjustmentRequired(Stream feedStream, bool isAcidicProduct, List<Message> messages)
        {
            // Skip simulation if we already at setpoint
            if (Math.Abs(mParameters.pHSetpoint - feedStream.pH) < Tolerance)
            {
                // Being at the setpoint is reported as Info, while the two wrong-direction cases
                // below are warnings.
                messages.Add(
                    new Message(
                        MessageType.Info,
                        string.Format(
                            Resources.ErrorStrings.pHAdjustmentNotRequired,
                            mParameters.DisplayName,
                            mParameters.pHSetpoint)));
                return false;
            }

            // Acidic Product cannot increase pH
            if (isAcidicProduct && mParameters.pHSetpoint - Tolerance > feedStream.pH)
            {
                messages.Add(
                    new Message(
                        MessageType.Warn,
                        string.Format(
                            Resources.ErrorStrings.AcidFeedNotRequired,
                            mParameters.DisplayName,
                            feedStream.pH,
                            mParameters.pHSetpoint)));
                return false;
            }

            // Caustic Product cannot decrease pH
            if (!isAcidicProduct && mParameters.pHSetpoint + Tolerance < feedStream.pH)
            {
                messages.Add(
                    new Message(
                        MessageType.Warn,
                        string.Format(
                            Resources.ErrorStrings.CausticFeedNotRequired,
                            mParameters.DisplayName,
                            feedStream.pH,
                            mParameters.pHSetpoint)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Newton-style search for the dose: each pass estimates the pH slope from a small dose
        /// increase, steps toward the setpoint, and halves the step when it overshoots. It returns
        /// the stream at the converged dose and records convergence and pass count in Output.
        /// </summary>
        private Stream CalcDosage(Stream phProductStream, Stream feedStream, double pHSetPoint)
        {
            // Starting near zero rather than at zero matters, because 0 × 1.003 would leave the
            // dose unchanged and the slope would be 0/0.
            phProductStream.MassRate = 0.00000001D * feedStream.MassRate;
            int i = 0;
            while (i <= MAX_ITERATION)
            {
                i++;

                // Mix feedstream and phProduct
                var mixedStream1 = Mix(new List<Stream>() { feedStream, phProductStream });
                mixedStream1.SpeciateByH();
                var phBefore = mixedStream1.pH;

                var phProductStreamClone = phProductStream.DeepClone();
                // A 0.3 % larger dose gives the second point of the finite-difference slope.
                phProductStreamClone.MassRate *= 1.003d;

                var mixedStream2 = Mix(new List<Stream>() { feedStream, phProductStreamClone });
                mixedStream2.SpeciateByH();
                // Slope is pH per kg/s; if both mixes give the same pH the slope is zero and the
                // step below becomes infinite or NaN.
                var slope = (mixedStream2.pH - phBefore) / (phProductStreamClone.MassRate[MassRate.Subunit.kilogram_per_second] - phProductStream.MassRate[MassRate.Subunit.kilogram_per_second]);
                // For example, pH 8.0, setpoint 7.0 and slope −500 per kg/s give a step of 0.002
                // kg/s.
                MassRate deltaDosage = new MassRate((pHSetPoint - phBefore) / slope, MassRate.Subunit.kilogram_per_second);

                var trialMassRate = deltaDosage + phProductStream.MassRate;
                var phProductStreamClone1 = phProductStream.DeepClone();
                phProductStreamClone1.MassRate = trialMassRate;
                var mixedStream3 = Mix(new List<Stream>() { feedStream, phProductStreamClone1 });
                mixedStream3.SpeciateByH();
                var ph = mixedStream3.pH;

                // accuracy set to 10^-2
                if (Math.Abs(pHSetPoint - ph) < 0.01)
                {
                    this.Output.Converged = true;
                    this.Output.Iterations = i;
                    return phProductStreamClone1;
                }
                // once we hit the right direction, we reach a bad spot and slope causes us to double count, in that case reduce.
                else if (Math.Abs(feedStream.pH - ph) > Math.Abs(feedStream.pH - pHSetPoint))
                {
                    var originalMassRate = phProductStream.MassRate;
                    int counter = 1;
                    // Tries the old dose plus half the step, then a quarter, and so on; there is
                    // no pass limit here, and the reduced dose carries into the next outer pass.
                    while (Math.Abs(feedStream.pH - ph) > Math.Abs(feedStream.pH - pHSetPoint))
                    {
                        phProductStream.MassRate = originalMassRate + (deltaDosage / Math.Pow(2, counter));
                        var mixedStream4 = Mix(new List<Stream>() { feedStream, phProductStream });
                        mixedStream4.SpeciateByH();
                        ph = mixedStream4.pH;
                        counter++;
                    }
                }
                else
                {
                    // We reached pH delta less than .1 and still haven't reached target pH. So we shouldn't reduce it any further
                    // Set the mass rate to last known state.
                    phProductStream.MassRate = trialMassRate;
                }
            }

            // Reached after the pass limit; Output records non-convergence before the exception is
            // thrown.
            this.Output.Converged = false;
            this.Output.Iterations = i;
            throw new Exception(
                  string.Format(
                      Resources.ErrorStrings.FailedToReachTargetpH,
                      pHSetPoint,
                      phProductStream.ProductName));
        }

        /// <summary>
        /// Scans components and their compound species in order, and the first short name listed in
        /// pH_ACTIVES wins. A product with no matching species, e.g. only Ca, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ISpecies GetpHActiveComponent(Product product)
        {
            foreach (var component in product.Components)
            {
                foreach (var cmpdspec in component.Compound.CompoundSpecies)
                {
                    var chemical = pH_ACTIVES
                        .Keys
                        .FirstOrDefault(k => pH_ACTIVES[k].Contains(cmpdspec.Species.ShortName));

                    if (chemical != null)
                    {
                        return chemical;
                    }
                }
            }

            throw new ArgumentOutOfRangeException(
                string.Format(
                    Resources.ErrorStrings.ProductNotSupportedForpHControl,
                    product.Name));
        }

        /// <summary>
        /// Determines whether the given pH active species is acidic.
        /// </summary>
        private static bool IsAcidic(ISpecies active)
        {
            // Matches the short names of the pH_ACTIVES keys; a chemical added there needs a case
            // here, or this throws InvalidOperationException.
            switch (active.ShortName)
            {
                case "HCl":
                case "H2SO4":
                    return true;
                case "NaOH":
                    return false;
                default:
                    throw new InvalidOperationException(
                        Resources.ErrorStrings.InvalidpHActives);
            }
        }

        /// <summary>
        /// Names must equal the parameter property names. Recovery and TSS removal efficiency are
        /// returned as ratios from 0 to 1; unknown names throw NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(this.mParameters.pHSetpoint):
                    return this.mParameters.pHSetpoint;
                case nameof(this.mParameters.Recovery):
                    return this.mParameters.Recovery[Percentage.Subunit.ratio];
                case nameof(this.mParameters.TSSRemovalEfficiency):
                    return this.mParameters.TSSRemovalEfficiency[Percentage.Subunit.ratio];
            }

            throw new NotSupportedException(
                    string.Format(
                        Resources.ErrorStrings.ParameterNotSupported,
                        parameterName));
        }

        /// <summary>
        /// Values are ratios, so 0.85 sets Recovery to 85 %; they are stored as given, without the
        /// 99.9 % cap the constructor applies.
        /// </summary>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(this.mParameters.pHSetpoint):
                    this.mParameters.pHSetpoint = value;
                    break;
                case nameof(this.mParameters.Recovery):
                    this.mParameters.Recovery = new Percentage(value, Percentage.Subunit.ratio);
                    break;
                case nameof(this.mParameters.TSSRemovalEfficiency):
                    this.mParameters.TSSRemovalEfficiency = new Percentage(value, Percentage.Subunit.ratio);
                    break;
                default:
                    throw new NotSupportedException(
                        string.Format(
                            Resources.ErrorStrings.ParameterNotSupported,
                            parameterName));
            }
        }
    }
}
