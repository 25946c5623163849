/*
 * Works out yearly cost, loss and emissions figures that compare a current and a proposed practice
 * for filters on an amine solution, using the Velrirel.Numerics.SI quantity types to turn SI
 * inputs into imperial or daily units before the arithmetic. Every method is stateless: it takes
 * nullable doubles and returns a new list whose positions hold the current and proposed results,
 * and each figure stays null when one of its inputs is null. The loss method feeds the others: its
 * amine and water losses come back as cubic metres per second. CalculateAnnualAmineLossCost,
 * CalculateDIwatercost and CalculateWasteReduction take those values, so they must get that
 * method's output and not raw gallons. RemainingLife output likewise feeds
 * PercentageAssetLifeIncrease, and CalculateWasteReduction's saving feeds
 * CalculateReducedWastePercent.
 */
using System;
using System.Collections.Generic;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    /// <summary>
    /// Callers read results by position in the returned list, so the order of each results
    /// initializer is part of every method's contract.
    /// </summary>
    public static class AmineUnit
    {
        #region Constants

        /// <summary>
        /// Used as pi in the housing volume formula pi times radius squared times height in
        /// CalculateAnnualAmineAndWaterLossGallons.
        /// </summary>
        private const double PI = 3.1428;
        /// <summary>
        /// Multiplied into the filter cost, the drained volume and the emissions figure, each time
        /// divided by the change-out interval expressed in years.
        /// </summary>
        private const double NUM_DAYS = 365;
        private const double CO2_EMISSION_COEFFICIENT_FOR_NATURAL_GAS = 117.11; //lbs CO2 per MMBtu HHV (high heating value)
        private const double MMBtu_MMscf = 1050; // MMBtu HHV = MMscf for natural gas
        /// <summary>
        /// Divisor that turns the pound figure of the emissions formula into US tons.
        /// </summary>
        private const double lb_to_US_tons = 2000;
        #endregion

        #region Methods

        // Calculates the currentAnnualFilterCosts and proposedAnnualFilterCosts values for inlet and media filters
        public static List<double?> CalculateAnnualFilterCosts(double? costperFilter, double? numberoffilterelementsperhousing, double? currFrequency, double? propFrequency,
            double? numberoffilterhousings, double? laborcostperfilterchangeoutevent)
        {
            // Both results start as null and stay null when any input their side needs is missing.
            double? currAnnualCost = null;
            double? propAnnualCost = null;
            if (costperFilter != null && currFrequency != null && numberoffilterhousings != null && laborcostperfilterchangeoutevent != null && numberoffilterelementsperhousing != null)
            {
                // The interval arrives in seconds and is read back in years in the division below.
                Time currFrequencyVal = new Time((double)currFrequency, Time.Subunit.second);
                // Cost of one change-out event: labour plus the price of every element in every
                // housing, e.g. labour 200 plus 50 per filter times 4 elements times 3 housings
                // gives 800.
                double? filterCost = laborcostperfilterchangeoutevent + (costperFilter * numberoffilterelementsperhousing * numberoffilterhousings);
                // With filterCost 800 this gives 800 times 365 = 292000, which the next lines
                // divide by the interval in years; an interval of 0.5 years gives 584000.
                double? annualFilterCost = (filterCost) * NUM_DAYS;
                double timeVal = currFrequencyVal[Time.Subunit.year];
                // This is floating-point division, so a zero interval yields infinity rather than
                // an exception.
                currAnnualCost = annualFilterCost / timeVal;
            }
            // The proposed side repeats the current calculation with propFrequency; the two sides
            // are independent, so one can be computed while the other stays null.
            if (costperFilter != null && propFrequency != null && numberoffilterhousings != null && laborcostperfilterchangeoutevent != null && numberoffilterelementsperhousing != null)
            {
                Time propFrequencyVal = new Time((double)propFrequency, Time.Subunit.second);
                double? filterCost = laborcostperfilterchangeoutevent + (costperFilter * numberoffilterelementsperhousing * numberoffilterhousings);
                double? annualFilterCost = (filterCost) * NUM_DAYS;
                double timeVal = propFrequencyVal[Time.Subunit.year];
                propAnnualCost = annualFilterCost / timeVal;
            }
            // Order is current then proposed.
            List<double?> results = new List<double?>()
            {
                currAnnualCost, propAnnualCost
            };
            return results;
        }

        // Calculates and returns the currAnnualAmineLossGallons and propAnnualAmineLossGallons
        public static List<double?> CalculateAnnualAmineAndWaterLossGallons(double? currFrequency, double? propFrequency, double? numberoffilterhousings, double? filterHeight, double? filterDiameter,
            double? amineConcentration, double? IsAmineSolutionrecovered)
        {
            // Four results: amine and water loss for the current and the proposed interval.
            double? currAnnualAmineLossGallons = null;
            double? propAnnualAmineLossGallons = null;
            double? currAnnualWaterLossGallons = null;
            double? propAnnualWaterLossGallons = null;
            // The explicit cast throws InvalidOperationException when the flag is null; the value
            // 2 selects the calculation and any other value gives zeros for all four results.
            if ((int)IsAmineSolutionrecovered == 2)
            {
                if (currFrequency != null && numberoffilterhousings != null && filterHeight != null && filterDiameter != null && amineConcentration != null)
                {
                    // Interval in seconds, filter sizes in metres and the concentration as a ratio
                    // between 0 and 1.
                    Time currFrequencyVal = new Time((double)currFrequency, Time.Subunit.second);
                    Length filterHeightVal = new Length((double)filterHeight, Length.Subunit.meter);
                    Length filterDiameterVal = new Length((double)filterDiameter, Length.Subunit.meter);
                    Percentage amineConcentrationVal = new Percentage((double)amineConcentration, Percentage.Subunit.ratio);
                    // Housing volume from pi r squared h in cubic inches, divided by 231 (cubic
                    // inches in a US gallon), times 365 over the interval in years. With a 6 inch
                    // diameter, 30 inch height and a 1 year interval: 3.1428 times 9 times 30 is
                    // 848.56 cubic inches, 3.673 gallons, times 365 is about 1340.8.
                    double volumeVal = (NUM_DAYS / (currFrequencyVal[Time.Subunit.year]) * (PI * (Math.Pow((filterDiameterVal[Length.Subunit.inch] / 2), 2)) * (filterHeightVal[Length.Subunit.inch]) / 231));
                    // Scales the per-housing volume by the number of housings.
                    double? amineLossBeforeGallonConv = volumeVal * numberoffilterhousings;
                    double amineConc = amineConcentrationVal[Percentage.Subunit.ratio];
                    // Amine concentration is a fraction in Percentage.Subunit.ratio, so the water
                    // share further down is 1 minus it, and the amine and water losses add up to
                    // the full drained volume.
                    double? VarAmineLoss = (amineLossBeforeGallonConv) * amineConc;
                    // The figure is a gallons-per-year rate, wrapped as a VolumeRate and returned
                    // in cubic metres per second, so the returned values are SI rates despite
                    // their names.
                    VolumeRate currAnnualAmineLossRate = new VolumeRate((double)VarAmineLoss, VolumeRate.Subunit.gallon_per_year);
                    currAnnualAmineLossGallons = currAnnualAmineLossRate[VolumeRate.Subunit.cubic_meter_per_second];

                    // The same drained volume is recomputed for the water share, so amine and
                    // water loss split one volume.
                    volumeVal = (NUM_DAYS / (currFrequencyVal[Time.Subunit.year]) * (PI * (Math.Pow((filterDiameterVal[Length.Subunit.inch] / 2), 2)) * (filterHeightVal[Length.Subunit.inch]) / 231));
                    double? waterLossBeforeGallonConv = volumeVal * numberoffilterhousings;
                    double waterConc = 1 - amineConcentrationVal[Percentage.Subunit.ratio];
                    double? VarWaterLoss = waterLossBeforeGallonConv * waterConc;
                    VolumeRate currAnnualWaterLossRate = new VolumeRate((double)VarWaterLoss, VolumeRate.Subunit.gallon_per_year);
                    currAnnualWaterLossGallons = currAnnualWaterLossRate[VolumeRate.Subunit.cubic_meter_per_second];
                }
                // Proposed side, identical to the current side but driven by propFrequency; it
                // needs the same filter inputs.
                if (propFrequency != null && numberoffilterhousings != null && filterHeight != null && filterDiameter != null && amineConcentration != null)
                {
                    Time propFrequencyVal = new Time((double)propFrequency, Time.Subunit.second);
                    Length filterHeightVal = new Length((double)filterHeight, Length.Subunit.meter);
                    Length filterDiameterVal = new Length((double)filterDiameter, Length.Subunit.meter);
                    Percentage amineConcentrationVal = new Percentage((double)amineConcentration, Percentage.Subunit.ratio);
                    // Same volume formula as the current side with the proposed interval.
                    double volumeVal = (NUM_DAYS / (propFrequencyVal[Time.Subunit.year])) * (PI * (Math.Pow((filterDiameterVal[Length.Subunit.inch] / 2), 2)) * (filterHeightVal[Length.Subunit.inch]) / 231);
                    double? amineLossBeforeGallonConv = volumeVal * numberoffilterhousings;
                    double amineConc = amineConcentrationVal[Percentage.Subunit.ratio];
                    double? VarAmineLoss = (amineLossBeforeGallonConv) * amineConc;
                    VolumeRate propAnnualAmineLossRate = new VolumeRate((double)VarAmineLoss, VolumeRate.Subunit.gallon_per_year);
                    propAnnualAmineLossGallons = propAnnualAmineLossRate[VolumeRate.Subunit.cubic_meter_per_second];

                    volumeVal = (NUM_DAYS / (propFrequencyVal[Time.Subunit.year])) * (PI * (Math.Pow((filterDiameterVal[Length.Subunit.inch] / 2), 2)) * (filterHeightVal[Length.Subunit.inch]) / 231);
                    double? waterLossBeforeGallonConv = volumeVal * numberoffilterhousings;
                    double waterConc = 1 - amineConcentrationVal[Percentage.Subunit.ratio];
                    double? VarWaterLoss = waterLossBeforeGallonConv * waterConc;
                    VolumeRate propAnnualWaterLossRate = new VolumeRate((double)VarWaterLoss, VolumeRate.Subunit.gallon_per_year);
                    propAnnualWaterLossGallons = propAnnualWaterLossRate[VolumeRate.Subunit.cubic_meter_per_second];
                }
            }
            else
            {
                // When the solution is not flagged with 2, all four losses are zero rather than
                // null, so the cost methods downstream see no loss.
                currAnnualAmineLossGallons = 0;
                propAnnualAmineLossGallons = 0;
                currAnnualWaterLossGallons = 0;
                propAnnualWaterLossGallons = 0;
            }
            // Order is amine current, amine proposed, water current, water proposed: the two amine
            // values come first, not a current pair.
            List<double?> results = new List<double?>()
            {
                currAnnualAmineLossGallons, propAnnualAmineLossGallons, currAnnualWaterLossGallons, propAnnualWaterLossGallons
            };
            return results;
        }

        // Calculates and returns the currAnnualAmineLoss and propAnnualAmineLoss
        public static List<double?> CalculateAnnualAmineLossCost(double Aminecostbasis, double? IsAmineSolutionrecovered, double? AmineCost, double? AmineCostMass, double? AmineDensity, double? currAnnualAmineLossGallons, double? propAnnualAmineLossGallons)
        {
            // Both costs stay null when the basis is neither 1 nor 2 or the inputs for the chosen
            // basis are missing.
            double? currAnnualAmineLoss = null;
            double? propAnnualAmineLoss = null;
            // Same flag rule as the loss method: null throws at the cast, 2 computes and any other
            // value gives zero costs.
            if ((int)IsAmineSolutionrecovered == 2)
            {
                // Aminecostbasis is a plain double and the cast truncates toward zero, so 1.9
                // selects case 1. Case 1 prices by mass and case 2 by volume.
                switch ((int)Aminecostbasis)
                {
                    case 1:
                        if (AmineCostMass != null && AmineDensity != null && currAnnualAmineLossGallons != null)
                        {
                            // Price per kilogram read per pound, density in kilograms per cubic
                            // metre read in pounds per gallon, and the loss in cubic metres per
                            // second read in gallons per year; the units cancel to cost per year,
                            // e.g. 2 per lb times 8.5 lb/gal times 1000 gal/yr gives 17000.
                            ReciprocalMass amineCostMassMetric = new ReciprocalMass((double)AmineCostMass, ReciprocalMass.Subunit.reciprocal_kilogram);
                            Density amineDensityMetric = new Density((double)AmineDensity, Velrirel.Numerics.SI.Density.Subunit.kilogram_per_cubic_meter);
                            VolumeRate currAnnualAmineLossGallonsImperial = new VolumeRate((double)currAnnualAmineLossGallons, VolumeRate.Subunit.cubic_meter_per_second);

                            currAnnualAmineLoss = amineCostMassMetric[ReciprocalMass.Subunit.reciprocal_pound] * amineDensityMetric[Density.Subunit.pound_per_gallon] * currAnnualAmineLossGallonsImperial[VolumeRate.Subunit.gallon_per_year];
                        }

                        // The proposed cost uses the same price and density, so only the loss
                        // figure differs between the two sides.
                        if (AmineCostMass != null && AmineDensity != null && propAnnualAmineLossGallons != null)
                        {
                            ReciprocalMass amineCostMassMetric = new ReciprocalMass((double)AmineCostMass, ReciprocalMass.Subunit.reciprocal_kilogram);
                            Density amineDensityMetric = new Density((double)AmineDensity, Velrirel.Numerics.SI.Density.Subunit.kilogram_per_cubic_meter);
                            VolumeRate propAnnualAmineLossGallonsImperial = new VolumeRate((double)propAnnualAmineLossGallons, VolumeRate.Subunit.cubic_meter_per_second);

                            propAnnualAmineLoss = amineCostMassMetric[ReciprocalMass.Subunit.reciprocal_pound] * amineDensityMetric[Density.Subunit.pound_per_gallon] * propAnnualAmineLossGallonsImperial[VolumeRate.Subunit.gallon_per_year];
                        }

                        break;

                    // Volume basis: price per cubic metre read per gallon times the loss in
                    // gallons per year, e.g. 3 per gallon times 1000 gal/yr gives 3000.
                    case 2:
                        if (AmineCost != null && currAnnualAmineLossGallons != null)
                        {
                            ReciprocalVolume amineCostVal = new ReciprocalVolume((double)AmineCost, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                            VolumeRate currAnnualAmineLossGallonsVal = new VolumeRate((double)currAnnualAmineLossGallons, VolumeRate.Subunit.cubic_meter_per_second);
                            currAnnualAmineLoss = amineCostVal[ReciprocalVolume.Subunit.reciprocal_gallon] * currAnnualAmineLossGallonsVal[VolumeRate.Subunit.gallon_per_year];
                        }
                        if (AmineCost != null && propAnnualAmineLossGallons != null)
                        {
                            ReciprocalVolume amineCostVal = new ReciprocalVolume((double)AmineCost, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                            VolumeRate propAnnualAmineLossGallonsVal = new VolumeRate((double)propAnnualAmineLossGallons, VolumeRate.Subunit.cubic_meter_per_second);
                            propAnnualAmineLoss = amineCostVal[ReciprocalVolume.Subunit.reciprocal_gallon] * propAnnualAmineLossGallonsVal[VolumeRate.Subunit.gallon_per_year];
                        }
                        break;

                    // Any other basis leaves both costs null even though the flag selected a
                    // calculation.
                    default:
                        break;
                }
            }
            else
            {
                // Not flagged with 2: no amine is lost, so both costs are zero.
                currAnnualAmineLoss = 0;
                propAnnualAmineLoss = 0;
            }
            List<double?> results = new List<double?>()
            {
                currAnnualAmineLoss, propAnnualAmineLoss
            };
            return results;
        }

        // Calculates and returns dIWaterCostCurrent and dIWaterCostProposed
        public static List<double?> CalculateDIwatercost(double? dIwatercost, double? currAnnualWaterLoss, double? propAnnualWaterLoss, double? IsAmineSolutionrecovered)
        {
            double? dIWaterCostCurrentVar = null;
            double? dIWaterCostProposedVar = null;
            // Same flag rule: null throws at the cast, 2 computes, any other value gives zero
            // costs.
            if ((int)IsAmineSolutionrecovered == 2)
            {
                if (dIwatercost != null && currAnnualWaterLoss != null)
                {
                    // The water price arrives per cubic metre and the loss in cubic metres per
                    // second, as produced by CalculateAnnualAmineAndWaterLossGallons.
                    ReciprocalVolume dIwatercostVar = new ReciprocalVolume((double)dIwatercost, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                    VolumeRate currAnnualWaterLossVar = new VolumeRate((double)currAnnualWaterLoss, VolumeRate.Subunit.cubic_meter_per_second);
                    // Price per 1000 gallons times gallons per year, divided by 1000, e.g. 5 per
                    // 1000 gallons times 20000 gal/yr / 1000 gives 100.
                    dIWaterCostCurrentVar = dIwatercostVar[ReciprocalVolume.Subunit.reciprocal_1000_gallon] * currAnnualWaterLossVar[VolumeRate.Subunit.gallon_per_year] / 1000;
                }
                if (dIwatercost != null && propAnnualWaterLoss != null)
                {
                    ReciprocalVolume dIwatercostVar = new ReciprocalVolume((double)dIwatercost, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                    VolumeRate propAnnualWaterLossVar = new VolumeRate((double)propAnnualWaterLoss, VolumeRate.Subunit.cubic_meter_per_second);
                    dIWaterCostProposedVar = dIwatercostVar[ReciprocalVolume.Subunit.reciprocal_1000_gallon] * propAnnualWaterLossVar[VolumeRate.Subunit.gallon_per_year] / 1000;
                }
            }
            else
            {
                // Not flagged with 2: no water is lost, so both costs are zero.
                dIWaterCostCurrentVar = 0;
                dIWaterCostProposedVar = 0;
            }
            List<double?> results = new List<double?>()
            {
                dIWaterCostCurrentVar, dIWaterCostProposedVar
            };
            return results;
        }

        // Calculates and returns annualCurrCostOfProdLoss, currAnnualCostCarbonTradingEmissions, annualPropCostOfProdLoss, propAnnualCostCarbonTradingEmissions
        public static List<double?> CalculateProductionLossAndReducedEmissions(double? currFrequency, double? propFrequency, double? currLostProduction, double? propLostProduction, double? dailyGasProcessed, double? gasPrice, double? dailyNGLProduction, double? nglPrice)
        {
            // Four results, each null unless all inputs of its own branch are present.
            double? annualCurrCostOfProdLoss = null;
            double? annualPropCostOfProdLoss = null;
            double? currAnnualCostCarbonTradingEmissions = null;
            double? propAnnualCostCarbonTradingEmissions = null;
            // The production loss needs both gas and NGL data; a missing NGL rate or price leaves
            // it null even when the gas data is present.
            if (currLostProduction != null && dailyGasProcessed != null && gasPrice != null && dailyNGLProduction != null && nglPrice != null)
            {
                // Gas rate in normal cubic metres per day, lost time in seconds, gas price per
                // normal cubic metre, NGL rate in cubic metres per second and NGL price per cubic
                // metre.
                NormalizedVolumeRate dailyGasProcessedVal = new NormalizedVolumeRate((double)dailyGasProcessed, NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry);
                Time currLostProductionVal = new Time((double)currLostProduction, Time.Subunit.second);
                ReciprocalNormalizedVolume gasPriceVal = new ReciprocalNormalizedVolume((double)gasPrice, ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry);
                VolumeRate dailyNGLProductionVal = new VolumeRate((double)dailyNGLProduction, VolumeRate.Subunit.cubic_meter_per_second);
                ReciprocalVolume nglPriceVal = new ReciprocalVolume((double)nglPrice, ReciprocalVolume.Subunit.reciprocal_cubic_meter);

                // The lost volumes are each rate over the lost production time, priced in the
                // units the rates and prices were given in.
                annualCurrCostOfProdLoss = ((dailyGasProcessedVal[NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry] * currLostProductionVal[Time.Subunit.day] * gasPriceVal[ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry]) + (dailyNGLProductionVal[VolumeRate.Subunit.cubic_meter_per_hour] * currLostProductionVal[Time.Subunit.hour] * nglPriceVal[ReciprocalVolume.Subunit.reciprocal_cubic_meter]));
            }
            if (propLostProduction != null && dailyGasProcessed != null && gasPrice != null && dailyNGLProduction != null && nglPrice != null)
            {
                NormalizedVolumeRate dailyGasProcessedVal = new NormalizedVolumeRate((double)dailyGasProcessed, NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry);
                Time propLostProductionVal = new Time((double)propLostProduction, Time.Subunit.second);
                ReciprocalNormalizedVolume gasPriceVal = new ReciprocalNormalizedVolume((double)gasPrice, ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry);
                VolumeRate dailyNGLProductionVal = new VolumeRate((double)dailyNGLProduction, VolumeRate.Subunit.cubic_meter_per_second);
                ReciprocalVolume nglPriceVal = new ReciprocalVolume((double)nglPrice, ReciprocalVolume.Subunit.reciprocal_cubic_meter);

                // The frequency is not used in this figure. Example: 100000 Nm3/day times 0.5 day
                // times 0.2 gives 10000, plus 10 m3/h times 12 h times 300 gives 36000, for 46000.
                annualPropCostOfProdLoss = ((dailyGasProcessedVal[NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry] * propLostProductionVal[Time.Subunit.day] * gasPriceVal[ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry]) + (dailyNGLProductionVal[VolumeRate.Subunit.cubic_meter_per_hour] * propLostProductionVal[Time.Subunit.hour] * nglPriceVal[ReciprocalVolume.Subunit.reciprocal_cubic_meter]));
            }
            // The emissions branch needs the interval but no NGL data, so it can be set while the
            // production loss stays null, and the reverse.
            if (currFrequency != null && currLostProduction != null && dailyGasProcessed != null && gasPrice != null)
            {
                Time currFrequencyVal = new Time((double)currFrequency, Time.Subunit.second);
                ReciprocalNormalizedVolume gasPriceVal = new ReciprocalNormalizedVolume((double)gasPrice, ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry);
                NormalizedVolumeRate dailyGasProcessedVal = new NormalizedVolumeRate((double)dailyGasProcessed, NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry);
                Time currLostProductionVal = new Time((double)currLostProduction, Time.Subunit.second);
                // The emissions figure takes the lost gas in MMscf (scf / 1E6), uses NUM_DAYS
                // divided by the interval in years as the number of change-outs per year,
                // multiplies by 117.11 lb CO2 per MMBtu and 1050 MMBtu per MMscf, and divides by
                // 2000 to get US tons. gasPrice is required by the null check but does not enter
                // this result.
                currAnnualCostCarbonTradingEmissions = dailyGasProcessedVal[NormalizedVolumeRate.Subunit.standard_cubic_foot_per_hour_68F_1atm] * currLostProductionVal[Time.Subunit.hour] / 1E6 * (NUM_DAYS / currFrequencyVal[Time.Subunit.year]) * CO2_EMISSION_COEFFICIENT_FOR_NATURAL_GAS * MMBtu_MMscf / lb_to_US_tons;
            }
            if (propFrequency != null && propLostProduction != null && dailyGasProcessed != null && gasPrice != null)
            {
                Time propFrequencyVal = new Time((double)propFrequency, Time.Subunit.second);
                ReciprocalNormalizedVolume gasPriceVal = new ReciprocalNormalizedVolume((double)gasPrice, ReciprocalNormalizedVolume.Subunit.reciprocal_normal_cubic_meter_20C_1atm_dry);
                NormalizedVolumeRate dailyGasProcessedVal = new NormalizedVolumeRate((double)dailyGasProcessed, NormalizedVolumeRate.Subunit.normal_cubic_meter_per_day_20C_1atm_dry);
                Time propLostProductionVal = new Time((double)propLostProduction, Time.Subunit.second);
                // Example: 100000 scf/h over 10 lost hours is 1 MMscf; with a 1 year interval,
                // times 365, 117.11 and 1050, then divided by 2000, gives about 22441.2 US tons.
                propAnnualCostCarbonTradingEmissions = dailyGasProcessedVal[NormalizedVolumeRate.Subunit.standard_cubic_foot_per_hour_68F_1atm] * propLostProductionVal[Time.Subunit.hour] / 1E6 * (NUM_DAYS / propFrequencyVal[Time.Subunit.year]) * CO2_EMISSION_COEFFICIENT_FOR_NATURAL_GAS * MMBtu_MMscf / lb_to_US_tons;
            }
            // Order interleaves the two kinds: current loss, current emissions, proposed loss,
            // proposed emissions.
            List<double?> results = new List<double?>()
            {
                annualCurrCostOfProdLoss, currAnnualCostCarbonTradingEmissions, annualPropCostOfProdLoss, propAnnualCostCarbonTradingEmissions
            };
            return results;
        }

        // Calculates and returns currentAnnualCostOfCorrosion and proposedAnnualCostOfCorrosion
        public static List<double?> CalculateAnnualCostofCorrosion(double? costofTubeRepair, double? originalWallThickness, double? replacementWallThickness, double? currCorrosionRate, double? propCorrosionRate)
        {
            double? currAnnualCostOfCorrosion = null;
            double? propAnnualCostOfCorrosion = null;
            if (currCorrosionRate != null && costofTubeRepair != null && originalWallThickness != null && replacementWallThickness != null)
            {
                // Thicknesses arrive in metres and the corrosion rate in centimetres per year;
                // both are read in mils so the division gives years.
                Length originalWallThicknessVal = new Length((double)originalWallThickness, Length.Subunit.meter);
                Length replacementWallThicknessVal = new Length((double)replacementWallThickness, Length.Subunit.meter);
                Velocity currCorrosionRateVal = new Velocity((double)currCorrosionRate, Velocity.Subunit.centimeter_per_year);
                double? annualCostofCorr = costofTubeRepair;
                // Years until the wall corrodes from the original to the replacement thickness,
                // e.g. (250 - 100) mils / 10 mils per year = 15 years.
                double time = (originalWallThicknessVal[Length.Subunit.mil] - replacementWallThicknessVal[Length.Subunit.mil]) / currCorrosionRateVal[Velocity.Subunit.mil_per_year];
                // Repair cost spread over those years, e.g. 30000 / 15 = 2000 per year. Equal
                // thicknesses make the time zero and give infinity or NaN; a zero rate makes the
                // time infinite and the cost zero.
                currAnnualCostOfCorrosion = annualCostofCorr / time;
            }
            if (propCorrosionRate != null && costofTubeRepair != null && originalWallThickness != null && replacementWallThickness != null)
            {
                Length originalWallThicknessVal = new Length((double)originalWallThickness, Length.Subunit.meter);
                Length replacementWallThicknessVal = new Length((double)replacementWallThickness, Length.Subunit.meter);
                Velocity propCorrosionRateVal = new Velocity((double)propCorrosionRate, Velocity.Subunit.centimeter_per_year);
                double? annualCostofCorr = costofTubeRepair;
                // Proposed side: same thicknesses and repair cost, only the corrosion rate
                // differs.
                double time = (originalWallThicknessVal[Length.Subunit.mil] - replacementWallThicknessVal[Length.Subunit.mil]) / propCorrosionRateVal[Velocity.Subunit.mil_per_year];
                propAnnualCostOfCorrosion = annualCostofCorr / time;
            }
            List<double?> results = new List<double?>()
            {
                 currAnnualCostOfCorrosion, propAnnualCostOfCorrosion
            };
            return results;
        }

        // Calculates and returns reducedWaste
        public static List<double?> CalculateWasteReduction(double? currAnnualAmineLossGallons, double? propAnnualAmineLossGallons, double? currAnnualWaterLoss, double? propAnnualWaterLoss)
        {
            double? savingsValue = null;
            // Only computed when all four losses are present; the result keeps the units of its
            // inputs, which are cubic metres per second when they come from
            // CalculateAnnualAmineAndWaterLossGallons.
            if (currAnnualAmineLossGallons != null && propAnnualAmineLossGallons != null && currAnnualWaterLoss != null && propAnnualWaterLoss != null)
            {
                // The amine saving and the water saving, current minus proposed. The result is
                // their sum and is negative when the proposed losses are larger.
                double? amineSaving = currAnnualAmineLossGallons - propAnnualAmineLossGallons;
                double? waterSaving = currAnnualWaterLoss - propAnnualWaterLoss;
                savingsValue = amineSaving + waterSaving;
            }
            List<double?> results = new List<double?>()
            {
                savingsValue
            };
            return results;
        }

        // Calculates and returns propAssetLifeIncreasePercentageVar
        public static List<double?> PercentageAssetLifeIncrease(double? remainingPipeLifeProposed, double? remainingPipeLifeCurrent)
        {
            double? propAssetLifeIncreasePercentageVar = null;
            // A missing input returns a one-element list holding null, keeping the list shape the
            // same as on success.
            if (remainingPipeLifeProposed == null || remainingPipeLifeCurrent == null)
            {
                return new List<double?>() { null };
            }
            double? remainingpiplifediffvar = remainingPipeLifeProposed - remainingPipeLifeCurrent;
            // The increase as a fraction, not multiplied by 100, e.g. (15 - 10) / 10 = 0.5. A zero
            // current life gives infinity or NaN.
            propAssetLifeIncreasePercentageVar = remainingpiplifediffvar / remainingPipeLifeCurrent;
            List<double?> results = new List<double?>()
            {
                propAssetLifeIncreasePercentageVar
            };
            return results;
        }

        // Calculates and returns the remaining pipe life
        public static List<double?> RemainingLife(double? currentWallThickness, double? replacementWallThickness, double? corrosionRate)
        {
            double? remainingPipeLifeCurrentPipeVar = null;
            // Any missing input returns a one-element list holding null.
            if (currentWallThickness == null || replacementWallThickness == null || corrosionRate == null)
            {
                return new List<double?>() { null };
            }
            double? wallthicknessdiff = currentWallThickness - replacementWallThickness;
            // No unit conversion here: the life is in whatever time unit the rate uses, e.g. (0.5
            // - 0.2) / 0.03 = 10.
            remainingPipeLifeCurrentPipeVar = wallthicknessdiff / corrosionRate;
            List<double?> results = new List<double?>()
            {
                remainingPipeLifeCurrentPipeVar
            };
            return results;
        }
        // Calculates and returns percantageEnergy
        public static List<double?> CalculatEnergyPercantage(double? currentEnergy, double? proposedEnergy)
        {
            double? percantageEnergy = null;
            // A zero current energy is excluded, so that case returns null instead of dividing by
            // zero.
            if (currentEnergy != null && currentEnergy != 0 && proposedEnergy != null)
            {
                double? tempvar = currentEnergy - proposedEnergy;
                // The saving as a share of current energy, scaled to a percentage below, e.g. (200
                // - 150) / 200 times 100 = 25. A proposed value above current gives a negative
                // percentage.
                percantageEnergy = tempvar / currentEnergy;
                double multiplier = 100;
                percantageEnergy *= multiplier;
                return new List<double?>()
                {
                    percantageEnergy
                };
            }
            return new List<double?>() { null };
        }
        // Calculates and returns reducedWastePercentage
        public static List<double?> CalculateReducedWastePercent(double? savingsValue, double? currAnnualAmineLossGallons, double? currAnnualWaterLoss)
        {
            double? reducedWastePercentage = null;
            // Every input must be present; otherwise the list holds a single null.
            if (savingsValue != null && currAnnualAmineLossGallons != null && currAnnualWaterLoss != null)
            {
                // The saving over the total current loss, amine plus water, times 100, e.g. 2 / (6
                // + 4) times 100 = 20. The denominator is not checked for zero, so zero current
                // losses give infinity or NaN.
                reducedWastePercentage = savingsValue / (currAnnualAmineLossGallons.Value + currAnnualWaterLoss);
                double multiplier = 100;
                reducedWastePercentage *= multiplier;
                return new List<double?>()
                {
                    reducedWastePercentage
                };
            }
            return new List<double?>() { null };
        }

        #endregion Methods
    }
}
