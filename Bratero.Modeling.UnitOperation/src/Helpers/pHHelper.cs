/*
 * Finds how much of a named acid or caustic product brings a stream to a pH setpoint. GetpHDosage
 * identifies the product's pH-active species and decides whether dosing can help. It then runs
 * CalcDosage, a Newton-style search that mixes product into the stream, speciates by H and adjusts
 * the product mass rate until the mixed pH is within 0.01 of the setpoint. On success the
 * product's Dosage and MassRate are written back; when no adjustment is needed both are set to
 * zero. Messages go to the caller's list.
 */
using Bratero.Modeling.Data.Entity.Products;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Product = Bratero.Modeling.Streams.Product;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Steam;

namespace Bratero.Modeling.UnitOperation.Helpers
{
    public static class pHHelper
    {
        /// <summary>
        /// Maps each supported active species to the species short names that identify it in a
        /// product. "H" appears under both acids, so either acid key may match it, and both count
        /// as acidic.
        /// </summary>
        private static readonly Dictionary<ISpecies, List<string>> pH_ACTIVES = new()
        {
            {HydrogenChloride.Zero, new(){ "H", "Cl" } },
            {HydrogenSulfate.Zero, new(){ "H", "SO4" } },
            { SodiumHydroxide.Zero, new(){ "Na", "OH" } }
        };

        /// <summary>
        /// Rate used only to create the product stream; CalcDosage replaces it with 1e-8 of the
        /// input mass rate before iterating.
        /// </summary>
        private static readonly MassRate InitialMassRate = new(1);
        private const int MAX_ITERATION = 40;
        /// <summary>
        /// Band, in pH units, within which the input counts as already at setpoint; it also widens
        /// the wrong-direction checks.
        /// </summary>
        private const double Tolerance = .1;

        /// <summary>
        /// Returns false, with a message, when the input pH is within 0.1 of the setpoint, or when
        /// the product pushes the wrong way. That means an acid with a setpoint more than 0.1 above
        /// the input pH, or a caustic with one more than 0.1 below. For example, input pH 5 with an
        /// acid and setpoint 6 warns, since 5.9 &gt; 5.
        /// </summary>
        private static bool IspHAdjustmentRequired(Stream inputStream, bool isAcidicProduct, List<Message> messages, double pHSetpoint, string DisplayName)
        {
            if (Math.Abs(pHSetpoint - inputStream.pH) < Tolerance)
            {
                messages.Add(new Message(MessageType.Info, string.Format(ErrorStrings.pHAdjustmentNotRequired, DisplayName, pHSetpoint)));
                return false;
            }
            else if (isAcidicProduct && pHSetpoint - Tolerance > inputStream.pH)
            {
                messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.AcidFeedNotRequired, DisplayName, inputStream.pH, pHSetpoint)));
                return false;
            }
            else if (!isAcidicProduct && pHSetpoint + Tolerance < inputStream.pH)
            {
                messages.Add(new Message(MessageType.Warn, string.Format(ErrorStrings.CausticFeedNotRequired, DisplayName, inputStream.pH, pHSetpoint)));
                return false;
            }
            return true;
        }

        public static (Product pHProduct, int, bool, string message) GetpHDosage(IEnumerable<Product> products, double pHSetPoint, string pHProductName, Stream inputStream, List<Message> messages, string displayName = "")
        {
            // Name matching is exact and case-sensitive.
            var pHProduct = products.FirstOrDefault(x => x.Name.Equals(pHProductName));
            var isAcidicProduct = IsAcidic(GetpHActiveComponent(pHProduct));

            if (IspHAdjustmentRequired(inputStream, isAcidicProduct, messages, pHSetPoint, displayName))
            {
                // CalcDosage returns (stream, converged, iterations, message); the tuple returned
                // below puts iterations before converged.
                var result = CalcDosage(pHProduct.GetStream("Id", InitialMassRate, st => st.Initialize(false)), inputStream, pHSetPoint);
                // An empty message marks success; on failure this method does not write Dosage or
                // MassRate.
                if (string.IsNullOrEmpty(result.message))
                {
                    // Dosage is the product mass rate divided by the input mass rate.
                    pHProduct.Dosage = new Dosage(result.stream.MassRate / inputStream.MassRate);
                    pHProduct.MassRate = result.stream.MassRate;
                }
                return (pHProduct, result.iterations, result.converged, result.message);
            }
            else
            {
                pHProduct.Dosage = Dosage.Zero;
                pHProduct.MassRate = MassRate.Zero;
                // Zero iterations with converged false here means no search ran; the empty message
                // tells it apart from a failed search.
                return (pHProduct, 0, false, string.Empty);
            }
        }

        private static (Stream stream, bool converged, int iterations, string message) CalcDosage(Stream phProductStream, Stream inputStream, double pHSetPoint)
        {
            // Starts from a near-zero dose so the first slope is taken close to the undosed pH.
            phProductStream.MassRate = 1.0e-8 * inputStream.MassRate;
            int i = 0;
            // i is incremented at the start of each pass, so up to 41 passes run and a failure
            // reports 41.
            while (i <= MAX_ITERATION)
            {
                i++;
                var FeedSlurryMix = UnitModel.Mix(new List<Stream> { inputStream, phProductStream });
                FeedSlurryMix.SpeciateByH();
                var initialpH = FeedSlurryMix.pH;
                var phAdditivesdelta = phProductStream.DeepClone();
                // Perturbs the rate by 0.3% to take a finite-difference slope of pH per kg/h.
                phAdditivesdelta.MassRate *= (1 + 0.003);
                var feedslurryMixDelta = UnitModel.Mix(new List<Stream> { inputStream, phAdditivesdelta });
                feedslurryMixDelta.SpeciateByH();

                var pHDDelta = (feedslurryMixDelta.pH - initialpH) / (phAdditivesdelta.MassRate[Velrirel.Numerics.SI.MassRate.Subunit.kilogram_per_hour] - phProductStream.MassRate[Velrirel.Numerics.SI.MassRate.Subunit.kilogram_per_hour]);
                // Newton step. For example, pH 8.0 at 1 kg/h and 7.997 at 1.003 kg/h give a slope
                // of −1 per kg/h, so setpoint 7 needs +1 kg/h, a trial rate of 2 kg/h.
                var delta_mpH = new MassRate((pHSetPoint - initialpH) / pHDDelta, Velrirel.Numerics.SI.MassRate.Subunit.kilogram_per_hour);
                var new_mph = delta_mpH + phProductStream.MassRate;

                var phAdditives = phProductStream.DeepClone();
                phAdditives.MassRate = new_mph;
                var feedslurryMix = UnitModel.Mix(new List<Stream> { inputStream, phAdditives });
                feedslurryMix.SpeciateByH();
                var computedpH = feedslurryMix.pH;

                // Converged when the trial mix is within 0.01 pH; the trial clone is returned, not
                // phProductStream.
                if (Math.Abs(pHSetPoint - computedpH) < 0.01)
                {
                    return (phAdditives, true, i, string.Empty);
                }
                else if (Math.Abs(inputStream.pH - computedpH) > Math.Abs(inputStream.pH - pHSetPoint))
                {
                    // Overshoot means the trial pH lies farther from the input pH than the
                    // setpoint does, e.g. input 9, setpoint 7, trial 6. The step is then tried at
                    // half, a quarter and so on from the last rate until the pH is no longer
                    // beyond the setpoint. That damped rate carries into the next pass.
                    var orginal_ph = phProductStream.MassRate;
                    int j = 1;
                    while (Math.Abs(inputStream.pH - computedpH) > Math.Abs(inputStream.pH - pHSetPoint))
                    {
                        phProductStream.MassRate = orginal_ph + delta_mpH / Math.Pow(2.0, j);
                        var FeedSlurryMix1 = UnitModel.Mix(new List<Stream> { inputStream, phProductStream });
                        FeedSlurryMix1.SpeciateByH();
                        computedpH = FeedSlurryMix1.pH;
                        j++;
                    }
                }
                else
                    phProductStream.MassRate = new_mph;
            }
            // After the last pass the stream is null, and the message names the setpoint and the
            // product.
            return (null, false, i, string.Format(ErrorStrings.FailedToReachTargetpH, pHSetPoint, phProductStream.ProductName));
        }

        /// <summary>
        /// Scans components and their compound species in order and returns the first pH_ACTIVES
        /// key whose name list contains a species short name. A product with none is rejected with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ISpecies GetpHActiveComponent(Product product)
        {
            foreach (var component in product.Components)
            {
                foreach (var item in component.Compound.CompoundSpecies)
                {
                    var foundActive = pH_ACTIVES.Keys.FirstOrDefault(k => pH_ACTIVES[k].Contains(item.Species.ShortName));
                    if (foundActive != null)
                        return foundActive;
                }
            }
            throw new ArgumentOutOfRangeException(string.Format(ErrorStrings.ProductNotSupportedForpHControl, product.Name));
        }

        /// <summary>
        /// Classifies by the active species' short name; any species other than HCl, H2SO4 or NaOH
        /// throws.
        /// </summary>
        private static bool IsAcidic(ISpecies active) => active.ShortName switch
        {
            "HCl" or "H2SO4" => true,
            "NaOH" => false,
            _ => throw new InvalidOperationException(ErrorStrings.InvalidpHActives)
        };
    }
}
