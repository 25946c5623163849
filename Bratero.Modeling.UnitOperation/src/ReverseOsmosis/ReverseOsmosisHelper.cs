/*
 * Normalizes reverse osmosis operating data so a current reading can be compared with a reference
 * reading. CalculateCurrentNormalizedValues validates both parameter sets and then derives
 * normalized differential pressure, normalized salt passage, normalized permeate flow and
 * recovery. CalculateReferenceNormalizedValues reports the reference's own raw equivalents and
 * does no validation. Conductivities become TDS through an exponential fit, and TDS, recovery and
 * temperature together give average feed TDS, a temperature correction factor and an osmotic
 * driving pressure. Validation helpers append to one shared message list, and each result is
 * computed only when its inputs pass; otherwise its property stays unset and a not-calculated
 * message is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velrirel.Numerics.SI;
using ErrorStrings = Bratero.Modeling.UnitOperation.Resources.ErrorStrings;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    /// <summary>
    /// Holds no state: every method works only on its arguments and the message list passed between
    /// them.
    /// </summary>
    public static class ReverseOsmosisHelper
    {
        /// <summary>
        /// Coefficients of the conductivity-to-TDS fit in CalculateTDS: TDS = TDS_CONSTANT *
        /// exp((TDS_CONSTANT1 - ln κ)^2 / TDS_CONSTANT2), where κ is in microsiemens per
        /// centimetre.
        /// </summary>
        private const Double TDS_CONSTANT = 7.701384E-20;
        private const Double TDS_CONSTANT1 = -90.4755622;
        private const Double TDS_CONSTANT2 = 188.884422;

        /// <summary>
        /// Returns a ReverseOsmosisNormalizationOutput Object containing normalized values
        /// ref formula NSP(F,%tReject) = (Cp/Cf)(t1t2^n)(Qp1/Qp2)[(2Qf2-Qp2)/(2Qf1-Qp1)+ln(1/(1-%tReject2))]/ln(1/(1-%tReject1))
        /// </summary>
        public static ReverseOsmosisNormalizationOutput CalculateCurrentNormalizedValues(
            ReverseOsmosisNormalizationParameter current, ReverseOsmosisNormalizationParameter reference)
        {
            var normalizationOutput = new ReverseOsmosisNormalizationOutput();
            // Must start empty, because IsValidInput decides validity from whether the list holds
            // any message at all.
            var messages = new List<Message>();

            // Flows and temperatures are shared by every later formula, so a failure here skips
            // all three stages and leaves the pressure and conductivity checks unrun.
            if (IsValidInput(current, reference, messages))
            {
                #region Calculate normalized differential pressure

                // This check only gates the pressure result; a failure here still lets salt
                // passage and permeate flow be calculated.
                if (IsValidInputForDifferentialPressure(current, messages))
                {
                    // Example: reference Qf 100 and Qp 75 give 125, current Qf 90 and Qp 70 give
                    // 110; (125/110)^1.4 ≈ 1.196, and a 5 °C rise gives 1.05, so a 20 psi drop
                    // normalizes to about 25.1 psi.
                    normalizationOutput.NormalizedDifferentialPressure =
                        (current.FeedPressure - current.ConcentratePressure) *
                        Math.Pow((2 * reference.FeedFlow - reference.PermeateFlow) /
                                 (2 * current.FeedFlow - current.PermeateFlow), 1.4) *
                        (1 +
                         (current.FeedTemperature - reference.FeedTemperature)[TemperatureInterval.Subunit.Celsius] /
                         100);
                }
                else
                {
                    AddNotCalcultedError(messages, "NormalizedDifferentialPressure");
                }

                #endregion

                #region Calculate normalized salt passage

                if (IsValidInputForNSP(current, reference, messages))
                {
                    //current 
                    double currentFeedTDS = CalculateTDS(current.FeedConductivity);
                    double currentPermeateTDS = CalculateTDS(current.PermeateConductivity);

                    //reference
                    double referenceFeedTDS = CalculateTDS(reference.FeedConductivity);
                    double referencePermeateTDS = CalculateTDS(reference.PermeateConductivity);

                    //temperature correction
                    double temeratureCorrection =
                        Math.Pow(1.03,
                            (current.FeedTemperature - reference.FeedTemperature)[TemperatureInterval.Subunit.Celsius]);

                    //average salt passage normalized
                    double percentageOfPermeateFlowCurrent = current.PermeateFlow / current.FeedFlow;
                    // Recovery as a fraction; the log terms below need it strictly between 0 and
                    // 1, because at 1 the logarithm diverges.
                    double percentageOfPermeateFlowRef = reference.PermeateFlow / reference.FeedFlow;

                    // Log-mean feed-side TDS: feed TDS * ln(1/(1-r))/r. At r = 0.75 that is ln 4 /
                    // 0.75 ≈ 1.85 times the feed TDS.
                    double currentAvgTDS =
                        (currentFeedTDS) * Math.Log(1 / (1 - (percentageOfPermeateFlowCurrent))) /
                        percentageOfPermeateFlowCurrent;
                    double referenceAvgTDS =
                        (referenceFeedTDS) * Math.Log(1 / (1 - (percentageOfPermeateFlowRef))) /
                        percentageOfPermeateFlowRef;

                    // Because each average TDS is feed TDS times the recovery factor, the last two
                    // ratios cancel the feed TDS and leave the reference recovery factor over the
                    // current one, scaling current permeate/feed TDS by temperature and permeate
                    // flow ratio.
                    normalizationOutput.NormalizedSaltPassage =
                        new Percentage(
                            (currentPermeateTDS / currentFeedTDS) * temeratureCorrection * (current.PermeateFlow / reference.PermeateFlow) *
                            (referenceAvgTDS / currentAvgTDS) * (currentFeedTDS / referenceFeedTDS));

                    //calculate permeate flow

                    if (IsValidInputForNPF(current, reference, messages))
                    {
                        // Net osmotic driving pressure taken from the average-feed-to-permeate TDS
                        // difference and the absolute temperature in kelvin: kPa, divided by
                        // 6.89476 to psi.
                        DifferentialPressure currentDrivingPressure =
                            new DifferentialPressure(
                                (0.2654 * (currentAvgTDS - currentPermeateTDS) *
                                 (current.FeedTemperature[Temperature.Subunit.kelvin] / (1000 -
                                                                                         (currentAvgTDS -
                                                                                          currentPermeateTDS) / 1000)) /
                                 6.89476), DifferentialPressure.Subunit.pound_per_square_inch);

                        // Uses the same kPa-to-psi driving-pressure formula as the current value
                        // above, applied to the reference TDS and temperature.
                        DifferentialPressure referenceDrivingPressure =
                            GetReferenceDrivingPressure(reference, referencePermeateTDS, referenceAvgTDS);

                        // Current permeate flow divided by the temperature factor, times reference
                        // net driving pressure over current net driving pressure; each is the feed
                        // and concentrate average minus permeate pressure minus the osmotic term.
                        normalizationOutput.NormalizedPermeateFlow = current.PermeateFlow / temeratureCorrection *
                                                                     ((Pressure.Average(reference.FeedPressure,
                                                                           reference.ConcentratePressure) -
                                                                       reference.PermeatePressure -
                                                                       referenceDrivingPressure) /
                                                                      (Pressure.Average(current.FeedPressure,
                                                                          current.ConcentratePressure) -
                                                                       current.PermeatePressure - currentDrivingPressure));
                    }
                    else
                    {
                        // Produces the same text as AddNotCalcultedError, built inline.
                        messages.Add(new Message(MessageType.Error,
                            string.Format(ErrorStrings.NotCalculated, "NormalizedPermeateFlow")));
                    }

                    // Set whenever the conductivity checks pass, even if the permeate flow stage
                    // failed its pressure checks.
                    normalizationOutput.PercentRecovery =
                        new Percentage(percentageOfPermeateFlowCurrent);
                }
                else
                {
                    // Without valid conductivities neither salt passage nor permeate flow can be
                    // formed, so both properties stay at their default values.
                    AddNotCalcultedError(messages, "NormalizedSaltPassage");
                    AddNotCalcultedError(messages, "NormalizedPermeateFlow");
                }

                #endregion
            }
            else
            {
                // Only the flow and temperature errors already in the list accompany these, since
                // the later checks never ran.
                AddNotCalcultedError(messages, "NormalizedDifferentialPressure");
                AddNotCalcultedError(messages, "NormalizedSaltPassage");
                AddNotCalcultedError(messages, "NormalizedPermeateFlow");
            }

            // Assigned on every path, so callers always receive the full list of input errors and
            // not-calculated notices.
            normalizationOutput.Message = messages;

            return normalizationOutput;
        }


        /// <summary>
        /// Gives the baseline values the current results are compared against: raw pressure drop,
        /// permeate/feed TDS ratio, permeate flow and recovery. Nothing is validated and Message is
        /// left unassigned, so zero or negative inputs go straight into the arithmetic.
        /// </summary>
        public static ReverseOsmosisNormalizationOutput CalculateReferenceNormalizedValues(
            ReverseOsmosisNormalizationParameter reference)
        {
            var normalizationOutput = new ReverseOsmosisNormalizationOutput();
            normalizationOutput.NormalizedDifferentialPressure =
                reference.FeedPressure - reference.ConcentratePressure;

            double referenceFeedTDS = CalculateTDS(reference.FeedConductivity);
            double referencePermeateTDS = CalculateTDS(reference.PermeateConductivity);

            normalizationOutput.NormalizedSaltPassage =
                new Percentage(referencePermeateTDS / referenceFeedTDS);
            normalizationOutput.NormalizedPermeateFlow = reference.PermeateFlow;
            normalizationOutput.PercentRecovery =
                new Percentage(reference.PermeateFlow / reference.FeedFlow);
            return normalizationOutput;
        }

        /// <summary>
        /// Osmotic term for the reference: 0.2654 times the average-feed-to-permeate TDS
        /// difference, times kelvin temperature over (1000 minus that difference divided by 1000),
        /// then divided by 6.89476 to give psi.
        /// </summary>
        private static DifferentialPressure GetReferenceDrivingPressure(ReverseOsmosisNormalizationParameter reference,
            double referencePermeateTDS, double referenceTDSAvg)
        {
            return (new DifferentialPressure(
                (0.2654 * (referenceTDSAvg - referencePermeateTDS) *
                 (reference.FeedTemperature[Temperature.Subunit.kelvin] /
                  (1000 - (referenceTDSAvg - referencePermeateTDS) / 1000)) /
                 6.89476), DifferentialPressure.Subunit.pound_per_square_inch));
        }

        /// <summary>
        /// calculate tds based on given conductivity
        /// </summary>
        private static double CalculateTDS(ConductivityElectrolytic feedConductivity)
        {
            // Conductivity must be positive for the logarithm, which IsValidInputForNSP ensures on
            // the current path. Example: 1000 µS/cm gives ln ≈ 6.908, (-97.38)^2 ≈ 9483.5, divided
            // by 188.88 ≈ 50.21, and exp of that times the leading constant ≈ 491.
            double tds = (TDS_CONSTANT) *
                         (Math.Exp(Math.Pow((TDS_CONSTANT1 - Math.Log(feedConductivity[ConductivityElectrolytic.Subunit.microSiemens_per_centimeter])), 2) / TDS_CONSTANT2));
            return tds;
        }

        /// <summary>
        /// Checks all six pressures so every bad field is reported. It tracks validity with a flag
        /// rather than the list, which already holds earlier messages. A bad current feed or
        /// concentrate pressure is reported again here after the differential pressure check.
        /// </summary>
        private static bool IsValidInputForNPF(ReverseOsmosisNormalizationParameter current,
           ReverseOsmosisNormalizationParameter reference, List<Message> messages)
        {
            bool isValid = true;
            if (IsPressureInvalid(current.FeedPressure))
            {
                AddError(messages, "FeedPressure", ErrorStrings.InvalidInputCurrent);
                isValid = false;
            }

            if (IsPressureInvalid(current.ConcentratePressure))
            {
                AddError(messages, "ConcentratePressure", ErrorStrings.InvalidInputCurrent);
                isValid = false;
            }

            if (IsPressureInvalid(current.PermeatePressure))
            {
                AddError(messages, "PermeatePressure", ErrorStrings.InvalidInputCurrent);
                isValid = false;
            }

            if (IsPressureInvalid(reference.FeedPressure))
            {
                AddError(messages, "FeedPressure", ErrorStrings.InvalidInputReference);
                isValid = false;
            }

            if (IsPressureInvalid(reference.ConcentratePressure))
            {
                AddError(messages, "ConcentratePressure", ErrorStrings.InvalidInputReference);
                isValid = false;
            }

            if (IsPressureInvalid(reference.PermeatePressure))
            {
                AddError(messages, "PermeatePressure", ErrorStrings.InvalidInputReference);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Checks all four conductivities before returning, so each invalid one gets its own
        /// message tagged current or reference.
        /// </summary>
        private static bool IsValidInputForNSP(ReverseOsmosisNormalizationParameter current,
          ReverseOsmosisNormalizationParameter reference, List<Message> message)
        {
            bool isValid = true;

            if (IsConductivityInvalid(current.PermeateConductivity))
            {
                AddError(message, "PermeateConductivity", ErrorStrings.InvalidInputCurrent);
                isValid = false;
            }

            if (IsConductivityInvalid(current.FeedConductivity))
            {
                AddError(message, "FeedConductivity", ErrorStrings.InvalidInputCurrent);
                isValid = false;
            }

            if (IsConductivityInvalid(reference.PermeateConductivity))
            {
                AddError(message, "PermeateConductivity", ErrorStrings.InvalidInputReference);
                isValid = false;
            }

            if (IsConductivityInvalid(reference.FeedConductivity))
            {
                AddError(message, "FeedConductivity", ErrorStrings.InvalidInputReference);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Only the current feed and concentrate pressures are checked, because the differential
        /// pressure formula uses no reference pressure.
        /// </summary>
        private static bool IsValidInputForDifferentialPressure(ReverseOsmosisNormalizationParameter current,
            List<Message> message)
        {
            bool isValidValue = true;
            if (current.FeedPressure <= Pressure.Zero)
            {
                AddError(message, "FeedPressure", ErrorStrings.InvalidInputCurrent);
                isValidValue = false;
            }

            if (current.ConcentratePressure <= Pressure.Zero)
            {
                AddError(message, "ConcentratePressure", ErrorStrings.InvalidInputCurrent);
                isValidValue = false;
            }
            return isValidValue;
        }

        /// <summary>
        /// Checks all six values without stopping early, then reports validity as an empty list,
        /// which holds only because the list is new when this runs.
        /// </summary>
        private static bool IsValidInput(ReverseOsmosisNormalizationParameter current,
            ReverseOsmosisNormalizationParameter reference, List<Message> message)
        {
            //current values
            if (IsVolumRateInvalid(current.FeedFlow))
            {
                AddError(message, "FeedFlow", ErrorStrings.InvalidInputCurrent);
            }

            if (IsVolumRateInvalid(current.PermeateFlow))
            {
                AddError(message, "PermeateFlow", ErrorStrings.InvalidInputCurrent);
            }

            if (IsTemperatureInvalid(current.FeedTemperature))
            {
                AddError(message, "FeedTemperature", ErrorStrings.InvalidInputCurrent);
            }

            //reference values
            if (IsVolumRateInvalid(reference.FeedFlow))
            {
                AddError(message, "FeedFlow", ErrorStrings.InvalidInputReference);
            }

            if (IsVolumRateInvalid(reference.PermeateFlow))
            {
                AddError(message, "PermeateFlow", ErrorStrings.InvalidInputReference);
            }

            if (IsTemperatureInvalid(reference.FeedTemperature))
            {
                AddError(message, "FeedTemperature", ErrorStrings.InvalidInputReference);
            }

            return !message.Any();
        }

        /// <summary>
        /// Zero counts as invalid as well as negative values; the other three checks below follow
        /// the same rule for their quantity.
        /// </summary>
        private static bool IsPressureInvalid(Pressure pressure)
        {
            return pressure <= Pressure.Zero;
        }

        private static bool IsTemperatureInvalid(Temperature temperature)
        {
            return temperature <= Temperature.Zero;
        }

        private static bool IsVolumRateInvalid(VolumeRate flow)
        {
            return flow <= VolumeRate.Zero;
        }

        private static bool IsConductivityInvalid(ConductivityElectrolytic conductivityElectrolytic)
        {
            return conductivityElectrolytic <= ConductivityElectrolytic.Zero;
        }

        /// <summary>
        /// NotCalculated is used as a format string whose placeholder receives the property name.
        /// </summary>
        private static void AddNotCalcultedError(List<Message> message,
           string FieldName, MessageType messageType = MessageType.Error)
        {
            message.Add(new Message(messageType, string.Format(ErrorStrings.NotCalculated, (FieldName))));
        }

        /// <summary>
        /// errorText is a format string; fieldName fills its first placeholder, and a text without
        /// one would drop the name.
        /// </summary>
        private static void AddError(List<Message> message,
            string fieldName,
            string errorText,
            MessageType messageType = MessageType.Error)
        {
            message.Add(new Message(messageType, string.Format(errorText, fieldName)));
        }
    }


    /// <summary>
    /// Results of one normalization. A property whose stage was skipped keeps its default, so
    /// Message explains which values are missing.
    /// </summary>
    public class ReverseOsmosisNormalizationOutput
    {
        public DifferentialPressure NormalizedDifferentialPressure { get; set; }

        public Percentage NormalizedSaltPassage { get; set; }

        public VolumeRate NormalizedPermeateFlow { get; set; }

        public Percentage PercentRecovery { get; set; }

        public IEnumerable<Message> Message { get; set; }
    }



    /// <summary>
    /// One set of plant readings, used both as the current and the reference snapshot; flows,
    /// pressures, conductivities and feed temperature must be positive for the stages that use
    /// them.
    /// </summary>
    public class ReverseOsmosisNormalizationParameter
    {
        public VolumeRate FeedFlow { get; set; }

        public VolumeRate PermeateFlow { get; set; }

        public VolumeRate ConcentrateFlow { get; set; }

        public Temperature FeedTemperature { get; set; }

        public ConductivityElectrolytic FeedConductivity { get; set; }

        public ConductivityElectrolytic PermeateConductivity { get; set; }

        public Pressure FeedPressure { get; set; }

        public Pressure PermeatePressure { get; set; }

        public Pressure ConcentratePressure { get; set; }
    }



    /// <summary>
    /// Groups a pH setpoint and product name, recovery, feed, permeate and concentrate flows,
    /// average salt passage, a display name and a system type.
    /// </summary>
    public class ReverseOsmosisParameter
    {
        public double pHSetpoint { get; set; }

        public string pHProductName { get; set; }

        public Percentage Recovery { get; set; }

        public VolumeRate FeedFlowRate { get; set; }

        public VolumeRate PermeateFlowRate { get; set; }

        public VolumeRate ConcentrateFlowRate { get; set; }

        public Percentage AverageSaltPassage { get; set; }

        public string DisplayName { get; set; }

        public Bratero.Modeling.Data.Entity.SystemTypes SystemType { get; set; }
    }
}
