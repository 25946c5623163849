/*
 * Scores how well the dispersant polymer in tower water at scale temperature covers the calcium
 * phosphate dispersant demand. Solve first validates its inputs and stops early with an invalid
 * result when the scale temperature is over the limit. Otherwise it flags calcium, pH and
 * phosphate values that are out of range, picks the dominant polymer among the HCP, HSP2 and HSP1
 * levels, and prices the CaPO4 demand with PolymerDemand scaled by that polymer's factor. It then
 * adds excess aluminum, iron, manganese, suspended solids and zinc to the demand and divides the
 * delivered polymer by that total to get the ratio and its red, yellow or green color. CanRun
 * turns the metric off for seawater.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System.Linq;
using Bratero.Modeling.UnitOperation.Properties;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    public class CaPO4TraceIonInhibition : PerformanceMetric
    {
        /// <summary>
        /// These multiply the base demand from PolymerDemand, while HCP uses it unscaled; for
        /// example, a base of 4 ppm becomes 5.6 ppm for HSP1 and 4.4 ppm for HSP2.
        /// </summary>
        private const double HSP1_RR = 1.4;
        private const double HSP2_RR = 1.1;
        /// <summary>
        /// These clamp the zinc solubility factor -0.35*pH + 3.30. The line reaches 0.99 at pH 6.6
        /// and 0.20 at about pH 8.86, so the clamp only applies outside that band.
        /// </summary>
        private const double SOL_ZN_FACTOR_LOW = .20;
        private const double SOL_ZN_FACTOR_HIGH = .99;

        //Constraints for concentration ranges
        private static readonly Calcium CA_MIN = new Calcium(200.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Calcium is compared in ppm after rounding to CaSignificantFigures. Out-of-range calcium
        /// only adds a problem message, and the ratio is still computed.
        /// </summary>
        private static readonly Calcium CA_MAX = new Calcium(1600.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Phosphate is compared with the species comparison operator and no rounding; exceeding it
        /// only adds a problem message.
        /// </summary>
        private static readonly Orthophosphate PO4_MAX = new Orthophosphate(25.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Both sides are passed through RoundpH before comparing, so a pH that rounds to the limit
        /// is not flagged.
        /// </summary>
        private const double PH_MIN = 6.7;
        private const double PH_MAX = 8.5;
        /// <summary>
        /// Only read in the low-demand branch, where at least this much polyacrylic acid turns a
        /// red or yellow result green.
        /// </summary>
        private static readonly PolyacrylicAcid PAA_MIN = new PolyacrylicAcid(5.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Above this value, after both sides are rounded to zero decimals in the preferred unit,
        /// Solve returns early with a NaN invalid result.
        /// </summary>
        private static readonly Temperature SCALE_TEMP_MAX = new Temperature(84.0, Temperature.Subunit.Celsius);

        //Maximum CaPO4 Demand
        private const double MAX_CAPO4_DEMAND = 20.0;

        //CaPO4 Dispersant Demand
        private static readonly Aluminum AL_UNTREATED = new Aluminum(0.3, SpeciesSubunit.Ppm);
        /// <summary>
        /// Each *_UNTREATED level is a baseline. Only the excess above it counts toward dispersant
        /// demand, multiplied by the matching factor, except zinc, which uses its full
        /// concentration once it passes the baseline.
        /// </summary>
        private static readonly TotalIron TOTAL_IRON_UNTREATED = new TotalIron(0.5, SpeciesSubunit.Ppm);
        private static readonly Manganese MN_UNTREATED = new Manganese(0.4, SpeciesSubunit.Ppm);
        private static readonly TotalSuspendedSolids TSS_UNTREATED = new TotalSuspendedSolids(50.0, SpeciesSubunit.Ppm);
        private static readonly Zinc ZN_UNTREATED = new Zinc(1.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// Floor for the summed demand. When the sum does not exceed it, this value, or 2.0 for a
        /// power plant, replaces the sum.
        /// </summary>
        private const double MINIMUM_DISPERSANT = 3.0;
        private const double MINIMUM_DISPERSANT_FOR_POWER_PLANT = 2.0;


        //Total Iron
        private static TotalIron FE_HX_DEMAND = new TotalIron(2.0, SpeciesSubunit.Ppm);
        /// <summary>
        /// FE_HX_DEMAND adds a flat 2 ppm when the exchangers are mainly mild steel. The factors
        /// below multiply each species' excess, e.g. Mn at 0.9 ppm gives (0.9 - 0.4) * 2 = 1.0 ppm.
        /// Aluminum uses 2 with HCP and 3 with either HSP.
        /// </summary>
        private const double FE_FACTOR = 2.0;
        private const double MN_FACTOR = 2.0;
        private const double ZN_FACTOR = 1.0;
        private const double TSS_FACTOR = .1;
        private const double AL_FACTOR_HCP = 2.0;
        private const double AL_FACTOR_HSP = 3.0;
        /// <summary>
        /// Weights of each phosphonate in the combined PSO value fed to PolymerDemand; PAPEMP is
        /// weighted zero, so it adds nothing.
        /// </summary>
        private const double PBTC_PSO_FACTOR = 1.0;
        private const double PAA_PSO_FACTOR = 1.0;
        private const double HEDP_PSO_FACTOR = 2.0;
        private const double AMP_PSO_FACTOR = 2.0;
        private const double PAPEMP_PSO_FACTOR = 0.0;

        //Values for polymer performance categorization threshold
        private const double THRESHOLD_VERY_LOW = .9;
        /// <summary>
        /// A ratio of 0.9 or less is red, below 1.0 is yellow and anything else is green;
        /// ScaledResultValue is the ratio divided by this value.
        /// </summary>
        private const double THRESHOLD_LOW = 1.0;

        //Display units per unit system
        private static readonly Dictionary<UnitSystem, Dictionary<Type, string>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, string>>
        {
            {
                UnitSystem.SI, new Dictionary<Type, string>
                {
                    { typeof(Aluminum), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Calcium), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Manganese), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Temperature), Temperature.Subunit.Celsius.ToString() },
                    { typeof(Time), Time.Subunit.hour.ToString() },
                    { typeof(TotalIron), SpeciesSubunit.Ppm.ToString() },
                    { typeof(TotalSuspendedSolids), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Zinc), SpeciesSubunit.Ppm.ToString() }
                }
            },
            {
                UnitSystem.US, new Dictionary<Type, string>
                {
                    { typeof(Aluminum), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Calcium), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Manganese), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Orthophosphate), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() },
                    { typeof(Time), Time.Subunit.hour.ToString() },
                    { typeof(TotalIron), SpeciesSubunit.Ppm.ToString() },
                    { typeof(TotalSuspendedSolids), SpeciesSubunit.Ppm.ToString() },
                    { typeof(Zinc), SpeciesSubunit.Ppm.ToString() }
                }
            }
        };

        #region metric-name

        /// <summary>
        /// Fixed position of this metric when metrics are ordered.
        /// </summary>
        public override int SortOrder
        {
            get
            {
                return 3;
            }
        }

        #endregion metric-name

        /// <summary>
        /// preferredUnit must be SI or US, since DISPLAY_UNITS has only those keys and an indexer
        /// miss throws KeyNotFoundException.
        /// </summary>
        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWaterAtScaleTemp, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            //Validate the inputs
            this.ValidateInputs(towerWaterAtScaleTemp, products, cwoData);

            //Default to NaN which specifies no value
            PerformanceMetricResult res = new PerformanceMetricResult(MetricCategory.Scale, Names.CaPO4TraceIonInhibition, MetricModelID.CaPO4TraceIonInhibition, Double.NaN);

            // These unit strings are used both in message formats and, for temperature, parsed
            // back into an enum at the next step.
            string tempUnit = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            string calciumUnit = DISPLAY_UNITS[preferredUnit][typeof(Calcium)];
            string htiUnit = DISPLAY_UNITS[preferredUnit][typeof(Time)];

            // The stored string must match a Temperature.Subunit member name exactly, or
            // Enum.Parse throws.
            var temperatureSubunit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), tempUnit);

            //Half up round for 0 decimal place to use against desired temp
            if (RoundConcentration(cwoData.ScaleTemperature[temperatureSubunit]) > RoundConcentration(SCALE_TEMP_MAX[temperatureSubunit]))
            {
                // The early-exit message carries both the limit and the actual scale temperature,
                // and none of the later checks or demand terms run.
                res.Recommendation = string.Format(ci, FormatResource(Resources.PM_CaPO4Trace_HighTemp, tempUnit), SCALE_TEMP_MAX);
                res.Recommendation += string.Format(ci, FormatResource(Resources.PM_CaPO4Trace_ScaleTemp, tempUnit), cwoData.ScaleTemperature);
                res.SetInvalidResult(Double.NaN);
                return res;
            }

            // The culture's list separator joins the demand entries that are collected into
            // dispFactors.
            string listSeparator = ci.TextInfo.ListSeparator;

            //HUP
            StringBuilder sbHupMessage = new StringBuilder(DefaultStringBuilderCapacity);
            //Additional Information
            StringBuilder sbAdditionalInfo = new StringBuilder(DefaultStringBuilderCapacity);
            //Problems Found
            StringBuilder sbProductProblems = new StringBuilder(DefaultStringBuilderCapacity);

            //The total PSO to be used in the solubility to polymer factor equation
            //Methodology to code total PSO factor in .Net : PSO = 1 * PSO + 1 * PBTC + 1 * PAA + 2 * HEDP + 2 * AMP + 0 * PAPEMP
            double PSO = towerWaterAtScaleTemp.Nonconventional.PSO[SpeciesSubunit.Ppm] +
                towerWaterAtScaleTemp.Nonconventional.PBTC[SpeciesSubunit.Ppm] * PBTC_PSO_FACTOR +
                towerWaterAtScaleTemp.Nonconventional.PolyacrylicAcid[SpeciesSubunit.Ppm] * PAA_PSO_FACTOR +
                towerWaterAtScaleTemp.Nonconventional.HEDP[SpeciesSubunit.Ppm] * HEDP_PSO_FACTOR +
                towerWaterAtScaleTemp.Nonconventional.AMP[SpeciesSubunit.Ppm] * AMP_PSO_FACTOR +
                towerWaterAtScaleTemp.Nonconventional.PAPEMP[SpeciesSubunit.Ppm] * PAPEMP_PSO_FACTOR;

            // Wrapped as a species so PolymerDemand can read it in ppm. For example, PSO 2, PBTC 1
            // and HEDP 0.5 ppm give 2 + 1 + 0.5*2 = 4 ppm.
            PSO psoConverted = new PSO(PSO, SpeciesSubunit.Ppm);

            // For example, pH 7.5 gives 0.675, which is inside the bounds, while pH 9 gives 0.15
            // and is raised to 0.20.
            double zn_sol_factor = -.35 * towerWaterAtScaleTemp.pH + 3.30;

            //Constraint Values
            zn_sol_factor = Math.Max(zn_sol_factor, SOL_ZN_FACTOR_LOW);
            zn_sol_factor = Math.Min(zn_sol_factor, SOL_ZN_FACTOR_HIGH);

            //Half up round for 0 decimal places

            int ignoredpowerOfTenOffset;
            // Rounding before the range test means a value that displays as exactly the limit is
            // not reported as out of range.
            double roundedCaConcentration = towerWaterAtScaleTemp.Conventional.Ca[SpeciesSubunit.Ppm].RoundSignificantFigures(CaSignificantFigures, out ignoredpowerOfTenOffset);
            if (roundedCaConcentration < CA_MIN[SpeciesSubunit.Ppm])
            {
                sbProductProblems.AppendFormat(ci, Resources.PM_CaPO4Trace_LowCalcium,
                    string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumUnit, 0), CA_MIN));
            }
            else if (roundedCaConcentration > CA_MAX[SpeciesSubunit.Ppm])
            {
                sbProductProblems.AppendFormat(ci, Resources.PM_CaPO4Trace_HighCalcium,
                    string.Format(ci, FormatSpeciesAsSigFig(CaSignificantFigures, calciumUnit, 0), CA_MAX));
            }

            // RoundpH is applied to both sides so the comparison matches what is displayed.
            if (RoundpH(towerWaterAtScaleTemp.pH) < RoundpH(PH_MIN))
            {
                sbProductProblems.AppendFormat(ci, Resources.PM_CaPO4Trace_LowPH, PH_MIN);
            }
            else if (RoundpH(towerWaterAtScaleTemp.pH) > RoundpH(PH_MAX))
            {
                sbProductProblems.AppendFormat(ci, Resources.PM_CaPO4Trace_HighPH, PH_MAX);
            }

            // This takes the phosphate display unit from DISPLAY_UNITS only when a message is
            // needed.
            if (towerWaterAtScaleTemp.Conventional.PO4 > PO4_MAX)
            {
                string poUnit = DISPLAY_UNITS[preferredUnit][typeof(Orthophosphate)];
                sbProductProblems.AppendFormat(ci, FormatResource(Resources.PM_CaPO4Trace_HighPO4, poUnit), PO4_MAX);
            }

            //Compute application dependent Calcium Phosphate Dispersant Demand

            //Determine Iron demand based on whether or not a water contains mild steel HX tubes
            TotalIron totalIronDemand = TotalIron.Zero;
            // Only mild-steel exchangers add the flat iron demand; otherwise it stays zero and is
            // skipped in both the listing and the sum.
            if (cwoData.MainlyMildSteelExchangerTubes)
            {
                totalIronDemand = FE_HX_DEMAND;
            }

            //Compute the dispersants demand
            double hupHcp = towerWaterAtScaleTemp.Nonconventional.tagHCP[SpeciesSubunit.Ppm];
            // The HSP1 and HSP2 levels combine the tagged and untagged amounts, while HCP reads
            // only its tagged value.
            double hupHsp1 = towerWaterAtScaleTemp.Nonconventional.tagHSP1[SpeciesSubunit.Ppm] +
                             towerWaterAtScaleTemp.Nonconventional.HSP1[SpeciesSubunit.Ppm];
            double hupHsp2 = towerWaterAtScaleTemp.Nonconventional.tagHSP2[SpeciesSubunit.Ppm] +
                             towerWaterAtScaleTemp.Nonconventional.HSP2[SpeciesSubunit.Ppm];

            double hupUsed = 0;
            double capo4DemandUsed = 0;
            double alFactorUsed = MINIMUM_DISPERSANT;

            //Pick the most relevant HUP to use
            string hupUsedName = string.Empty;
            string hupValueType = string.Empty;
            // HCP wins ties, and HSP2 beats HSP1 on ties. For example, HCP 3, HSP2 3 and HSP1 1
            // picks HCP; HCP 0, HSP2 2 and HSP1 2 picks HSP2. HSP1 needs only to be positive once
            // the first two tests fail.
            if (hupHcp > 0 && hupHcp >= hupHsp1 && hupHcp >= hupHsp2)
            {
                //HCP
                hupUsed = hupHcp;
                hupUsedName = Resources.PM_CaPO4Trace_HCP;
                // This key selects the decomposition factor in GetDecompFactor.
                hupValueType = "tagHCP";
                alFactorUsed = AL_FACTOR_HCP;
                capo4DemandUsed = HCPDemand(towerWaterAtScaleTemp.Conventional.Ca, towerWaterAtScaleTemp.Conventional.PO4, towerWaterAtScaleTemp.pH, cwoData.ScaleTemperature, psoConverted, towerWaterAtScaleTemp.Calculated.Density);
            }
            else if (hupHsp2 > 0 && hupHsp2 >= hupHsp1 && hupHsp2 >= hupHcp)
            {
                //HSP2
                hupUsed = hupHsp2;
                hupUsedName = Resources.PM_CaPO4Trace_HSP2;
                hupValueType = "tagHSP2";
                alFactorUsed = AL_FACTOR_HSP;
                capo4DemandUsed = HSP2Demand(towerWaterAtScaleTemp.Conventional.Ca, towerWaterAtScaleTemp.Conventional.PO4, towerWaterAtScaleTemp.pH, cwoData.ScaleTemperature, psoConverted, towerWaterAtScaleTemp.Calculated.Density);
            }
            else if (hupHsp1 > 0)
            {
                //HSP1
                hupUsed = hupHsp1;
                hupUsedName = Resources.PM_CaPO4Trace_HSP1;
                hupValueType = "tagHSP1";
                alFactorUsed = AL_FACTOR_HSP;
                capo4DemandUsed = HSP1Demand(towerWaterAtScaleTemp.Conventional.Ca, towerWaterAtScaleTemp.Conventional.PO4, towerWaterAtScaleTemp.pH, cwoData.ScaleTemperature, psoConverted, towerWaterAtScaleTemp.Calculated.Density);
            }
            else
            {
                //No polymer HUP tags, display low polymer message & set dispersant factor to HCP
                alFactorUsed = AL_FACTOR_HCP;
                // With no polymer, the CaPO4 demand and aluminum factor still follow HCP.
                // hupUsedName stays empty, so the delivered polymer later stays 0.
                capo4DemandUsed = HCPDemand(towerWaterAtScaleTemp.Conventional.Ca, towerWaterAtScaleTemp.Conventional.PO4, towerWaterAtScaleTemp.pH, cwoData.ScaleTemperature, psoConverted, towerWaterAtScaleTemp.Calculated.Density);
            }

            //Calculate and show dispersants
            double calPO4DispersantDemand = 0;
            // An empty name means no polymer was found, which leaves calPO4DispersantDemand at 0
            // and makes the ratio 0.
            if (hupUsedName.Length > 0)
            {
                double decompFactor = GetDecompFactor(hupValueType, cwoData.HoldingTimeIndex, cwoData.FreeResidualChlorine);

                // Delivered polymer is the measured level divided by the factor derived from the
                // holding time index and free residual chlorine.
                calPO4DispersantDemand = hupUsed / decompFactor;
                sbHupMessage.AppendFormat(ci, Resources.PM_CaPO4Trace_Dispersants, hupUsedName, calPO4DispersantDemand, hupUsed,
                    string.Format(ci, FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiUnit, 0), cwoData.HoldingTimeIndex));
            }
            else
            {
                // With a ratio of 0, the result is red in the high-demand branch. In the
                // low-demand branch it is red unless enough polyacrylic acid switches it to green.
                sbHupMessage.AppendFormat(ci, Resources.PM_CaPO4Trace_NoPolymer);
            }

            //Calculate AL Demand
            var alDemand = Aluminum.Zero;
            string dispFactors = string.Empty;
            // The first entry added to dispFactors gets no separator, and each later entry is
            // prefixed with the culture's list separator.
            bool needsListSeparator = false;

            //ALUMINUM
            if (towerWaterAtScaleTemp.Conventional.Al > AL_UNTREATED)
            {
                //Product dosage = change in AL between untreated and operational * chosen factor for AL
                alDemand = (towerWaterAtScaleTemp.Conventional.Al - AL_UNTREATED) * alFactorUsed;

                // Each demand resource takes the separator first, then the value formatted in its
                // display unit.
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_AlDemand, needsListSeparator ? listSeparator : string.Empty,
                        string.Format(FormatSpecies(DISPLAY_UNITS[preferredUnit][typeof(Aluminum)], 0), alDemand));
                needsListSeparator = true;
            }

            //Calculate Iron due to untreated
            var ironDemand = TotalIron.Zero;
            string ironUnits = DISPLAY_UNITS[preferredUnit][typeof(TotalIron)];
            if (towerWaterAtScaleTemp.Calculated.TotalFe > TOTAL_IRON_UNTREATED)
            {
                // For example, TotalFe 1.2 ppm gives (1.2 - 0.5) * 2 = 1.4 ppm.
                ironDemand = (towerWaterAtScaleTemp.Calculated.TotalFe - TOTAL_IRON_UNTREATED) * FE_FACTOR;
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_FeDemand, needsListSeparator ? listSeparator : string.Empty,
                        string.Format(FormatSpecies(ironUnits, 0), ironDemand));
                needsListSeparator = true;
            }

            //Fe due to mild steel
            if (totalIronDemand > TotalIron.Zero)
            {
                //Include total iron due to System with mainly mild steel exchanger tubes
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_MildSteelHX, needsListSeparator ? listSeparator : string.Empty,
                        string.Format(FormatSpecies(ironUnits, 0), totalIronDemand));
                needsListSeparator = true;
            }

            //Manganese
            Manganese manganeseDemand = Manganese.Zero;
            if (towerWaterAtScaleTemp.Conventional.Mn > MN_UNTREATED)
            {
                manganeseDemand = (towerWaterAtScaleTemp.Conventional.Mn - MN_UNTREATED) * MN_FACTOR;
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_MnDemand, needsListSeparator ? listSeparator : string.Empty,
                    string.Format(FormatSpecies(DISPLAY_UNITS[preferredUnit][typeof(Manganese)], 0), manganeseDemand));
                needsListSeparator = true;
            }

            //TSS
            TotalSuspendedSolids tssDemand = TotalSuspendedSolids.Zero;
            if (towerWaterAtScaleTemp.Nonconventional.TSS > TSS_UNTREATED)
            {
                // For example, TSS 80 ppm gives (80 - 50) * 0.1 = 3 ppm.
                tssDemand = (towerWaterAtScaleTemp.Nonconventional.TSS - TSS_UNTREATED) * TSS_FACTOR;
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_TSSDemand, needsListSeparator ? listSeparator : string.Empty,
                    string.Format(FormatSpecies(DISPLAY_UNITS[preferredUnit][typeof(TotalSuspendedSolids)], 0), tssDemand));
                needsListSeparator = true;
            }
            //CaPO4 Demand
            if (capo4DemandUsed <= MAX_CAPO4_DEMAND)
            {
                // Up to 20 ppm, the CaPO4 demand is listed as a number. Above that, it is listed
                // as unknown and a problem is added, but the full value is still summed into the
                // total demand.
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_CaPO4Demand, needsListSeparator ? listSeparator : string.Empty, capo4DemandUsed);
                needsListSeparator = true;
            }
            else
            {
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_UnknownCaPO4, needsListSeparator ? listSeparator : string.Empty, MAX_CAPO4_DEMAND);
                sbProductProblems.AppendFormat(ci, Resources.PM_CaPO4Trace_MaxCaPO4Demand, MAX_CAPO4_DEMAND);
                needsListSeparator = true;
            }

            //Zn
            Zinc zincDemand = Zinc.Zero;
            if (towerWaterAtScaleTemp.Conventional.Zn > ZN_UNTREATED)
            {
                // Only the insoluble share of zinc counts. For example, Zn 2 ppm at pH 7.5 gives 2
                // * (1 - 0.675) * 1 = 0.65 ppm.
                zincDemand = towerWaterAtScaleTemp.Conventional.Zn * (1 - zn_sol_factor) * ZN_FACTOR;
                dispFactors += string.Format(ci, Resources.PM_CaPO4Trace_ZnDemand, needsListSeparator ? listSeparator : string.Empty,
                    string.Format(FormatSpecies(DISPLAY_UNITS[preferredUnit][typeof(Zinc)], 0), zincDemand));
                needsListSeparator = true;
            }

            //Add up all the currently identified sources of dispersant need
            double totalDispersantsDemandSource =
                alDemand[SpeciesSubunit.Ppm] +
                ironDemand[SpeciesSubunit.Ppm] +
                totalIronDemand[SpeciesSubunit.Ppm] +
                manganeseDemand[SpeciesSubunit.Ppm] +
                tssDemand[SpeciesSubunit.Ppm] +
                capo4DemandUsed +
                zincDemand[SpeciesSubunit.Ppm];

            //Report the calculated dispersant needs for CaPO4
            sbAdditionalInfo.AppendFormat(ci, Resources.PM_CaPO4Trace_DispFactors, dispFactors);

            //Determine the amount of dispersants required based on whether or not it is a power plant
            double minDispersantsDemand = cwoData.IsPowerPlant ? MINIMUM_DISPERSANT_FOR_POWER_PLANT : MINIMUM_DISPERSANT;

            //Revised Polymer performance result calculation
            #region revised-performance-result-calculation

            if (totalDispersantsDemandSource > minDispersantsDemand)
            {
                // Delivered polymer over the summed demand; for example, 5 ppm delivered against 6
                // ppm of demand gives 0.833, which is red.
                double ratio = calPO4DispersantDemand / totalDispersantsDemandSource;
                //Append warning messages based on inhibition level
                if (ratio <= THRESHOLD_VERY_LOW)
                {
                    res.ResultColor = MetricColor.Red;
                    res.Recommendation += Resources.PM_CaPO4Trace_SevereInhib;
                }
                else if (ratio < THRESHOLD_LOW)
                {
                    res.ResultColor = MetricColor.Yellow;
                    res.Recommendation += Resources.PM_CaPO4Trace_UnderInhib;
                }
                else
                {
                    res.ResultColor = MetricColor.Green;
                    res.Recommendation += Resources.PM_CaPO4Trace_AdequateInhib;
                }

                // The text goes in order: inhibition level, polymer message, demand factors, scale
                // temperature, then problems.
                res.Recommendation += sbHupMessage.ToString() + sbAdditionalInfo.ToString();
                res.Recommendation += string.Format(ci, FormatResource(Resources.PM_CaPO4Trace_ScaleTemp, tempUnit), cwoData.ScaleTemperature);
                res.Recommendation = res.Recommendation + sbProductProblems;
                res.ResultValue = ratio;
                // Since THRESHOLD_LOW is 1.0, the scaled value equals the ratio.
                res.ScaledResultValue = (ratio) / THRESHOLD_LOW;
            }
            else
            {
                //Use whichever is higher (user entered dispersant vs program min) and recalculate the ratio from the value used
                totalDispersantsDemandSource = minDispersantsDemand;
                // The floor replaces the summed demand. For example, a sum of 1.5 outside a power
                // plant becomes 3, and 2.4 ppm delivered gives 0.8, which is red.
                double ratio = calPO4DispersantDemand / totalDispersantsDemandSource;
                //Append warning messages based on inhibition level
                if (ratio < THRESHOLD_LOW || ratio <= THRESHOLD_VERY_LOW)
                {
                    // The enclosing test amounts to ratio < 1.0, so only these two colors can be
                    // set here before the polyacrylic acid check.
                    if (ratio <= THRESHOLD_VERY_LOW)
                        res.ResultColor = MetricColor.Red;
                    else if (ratio < THRESHOLD_LOW)
                        res.ResultColor = MetricColor.Yellow;

                    // With enough polyacrylic acid, the polymer message is replaced, the color
                    // becomes green and delivered is set equal to the floor, so the ratio becomes
                    // exactly 1.
                    if (towerWaterAtScaleTemp.Nonconventional.PolyacrylicAcid >= PAA_MIN)
                    {
                        sbHupMessage.Clear();
                        sbHupMessage.AppendFormat(ci, Resources.PM_CaPO4Trace_EnoughPAA);
                        res.ResultColor = MetricColor.Green;
                        calPO4DispersantDemand = totalDispersantsDemandSource;
                        ratio = calPO4DispersantDemand / totalDispersantsDemandSource;
                    }
                }
                else
                {
                    res.ResultColor = MetricColor.Green;
                }
                // This branch reports the floor value and leaves the demand-factor listing out of
                // the recommendation.
                res.Recommendation += string.Format(ci, Resources.PM_CaPO4Trace_NoProblems, minDispersantsDemand);
                res.Recommendation = res.Recommendation + sbHupMessage;
                res.Recommendation += string.Format(ci, FormatResource(Resources.PM_CaPO4Trace_ScaleTemp, tempUnit), cwoData.ScaleTemperature);
                res.Recommendation = res.Recommendation + sbProductProblems;
                res.ResultValue = ratio;
                res.ScaledResultValue = (ratio) / THRESHOLD_LOW;
            }

            #endregion revised-performance-result-calculation

            return res;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Seawater data disables the metric; tower water and products are not examined.
            return !cwoData.SeaWater;
        }

        /// <summary>
        /// Regression in which each coefficient is linear in PSO ppm, applied to log10 of the molar
        /// Ca and PO4 concentrations, the reciprocal Kelvin temperature and pH. The exponent is
        /// taken with Math.Exp, and the result is read as ppm.
        /// </summary>
        private double PolymerDemand(Calcium Ca, Orthophosphate PO4, double pH, Temperature scaleTemp, PSO PSO, Density density)
        {
            //New rule -  note returns in ppm/mg/l

            double ca_mol = Ca.ToMolarConcentration(density)[MolarConcentration.Subunit.mole_per_liter];
            double po4_mol = PO4.ToMolarConcentration(density)[MolarConcentration.Subunit.mole_per_liter];

            // A zero concentration gives a log of negative infinity. With a PSO of 0, coefficients
            // b and d are positive, so the result then becomes 0.
            double logCa = Math.Log10(ca_mol);
            double logPO4 = Math.Log10(po4_mol);
            // The reciprocal Kelvin temperature is used; 84 °C gives 1/357.15, about 0.0028.
            double NewTemp = 1.0 / scaleTemp[Temperature.Subunit.kelvin];

            double bPSO = PSO[SpeciesSubunit.Ppm];

            // At a PSO of 0, the coefficients are a 20.163, b 1.5531, d 3.2813, e -3118.1 and f
            // 0.9887; each PSO ppm shifts every one of them.
            double a = -0.5423 * bPSO + 20.163;
            double b = 0.0166 * bPSO + 1.5531;
            double d = -0.1079 * bPSO + 3.2813;
            double e = 152.48 * bPSO - 3118.1;
            double f = -0.0356 * bPSO + 0.9887;

            // The sum is the exponent of the demand, so small shifts in any term change the result
            // multiplicatively.
            double Poly = a + (b * logCa) + (d * logPO4) + (e * NewTemp) + (f * pH);

            //anti log
            Poly = Math.Exp(Poly);
            //Always return a value of zero or greater
            if (Poly < 0.0) { Poly = 0.0; }
            return Poly;
        }

        private double HCPDemand(Calcium Ca, Orthophosphate PO4, double pH, Temperature scaleTemp, PSO PSO, Density density)
        {
            // HCP uses the base demand unscaled.
            return PolymerDemand(Ca, PO4, pH, scaleTemp, PSO, density);
        }

        private double HSP1Demand(Calcium Ca, Orthophosphate PO4, double pH, Temperature scaleTemp, PSO PSO, Density density)
        {
            double hsp1 = PolymerDemand(Ca, PO4, pH, scaleTemp, PSO, density);
            // The base demand is scaled by 1.4 for HSP1.
            hsp1 = HSP1_RR * hsp1;
            return hsp1;
        }

        private double HSP2Demand(Calcium Ca, Orthophosphate PO4, double pH, Temperature scaleTemp, PSO PSO, Density density)
        {
            double hsp2 = PolymerDemand(Ca, PO4, pH, scaleTemp, PSO, density);
            // The base demand is scaled by 1.1 for HSP2.
            hsp2 = HSP2_RR * hsp2;
            return hsp2;
        }
    }
}
