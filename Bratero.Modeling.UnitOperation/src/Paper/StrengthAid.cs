/*
 * Static, stateless formulas that turn paper machine inputs such as basis weight, sheet width,
 * speed, uptime, efficiency, fuel prices and steam data into production amounts, annual costs,
 * profits, steam use and CO2 figures. They use the Velrirel.Numerics.SI quantity types, so
 * multiplying units yields typed results such as MassRate, Mass or Area, and money values come out
 * as plain doubles. Many methods take an actual value plus an industry-average or calculated
 * value, and use the second only when the actual equals the type's Zero. No method calls another,
 * but the types line up so that a returned MassRate or steam rate can be passed into the
 * annualizing, cost and CO2 methods. Annualizing steps multiply a rate by a Time built from
 * operatingDaysPerYear in the hour subunit, then by operatingYears and an efficiency or uptime
 * ratio.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Paper;

/// <summary>
/// Holds only static methods and static readonly constants, so it has no instance state and every
/// call is independent of call order.
/// </summary>
public class StrengthAid
{
    /// <summary>
    /// Multiplies basis weight by winder width by speed to get a mass rate; for example 0.08 kg/m²
    /// × 5 m × 10 m/s gives 4 kg/s. Unlike most methods here it has no actual/average fallback, so
    /// zero inputs give a zero rate.
    /// </summary>
    public static MassRate MachineProductionCalculation(AreaDensity averageSheetBasisWeight,
        Length averageSheetWidthWinder,
        Velocity averageMachineSpeed)
    {
        // AreaDensity × Length gives mass per length, and × Velocity gives the MassRate this
        // method returns.
        return averageSheetBasisWeight * averageSheetWidthWinder * averageMachineSpeed;
    }

    /// <summary>
    /// calculating Annualized cost.
    /// </summary>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="averageLife"></param>
    /// <param name="motorCost"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <returns></returns>
    public static double CalculateAnnualizedCost(double operatingDaysPerYear,
        double operatingYears,
        Percentage machineUptimeActual,
        double averageLife,
        double motorCost,
        Percentage machineUptimeIndustryAvg)
    {
        // An actual uptime equal to Percentage.Zero counts as not supplied, so a real uptime of
        // zero cannot be passed and the industry average is used instead.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // Computes days × years × (uptime ratio / averageLife) × motorCost; for example 350 × 2 ×
        // (0.9 / 5) × 1000 gives 126,000. Here operatingDaysPerYear stays a plain double rather
        // than being turned into a Time, and averageLife is a double divisor, so zero gives
        // infinity or NaN instead of an exception.
        return operatingDaysPerYear * operatingYears * (machineUptime[Percentage.Subunit.ratio] / averageLife) *
               motorCost;
    }

    /// <summary>
    /// calculation machine production
    /// </summary>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionCalculated"></param>
    /// <returns></returns>
    public static MassRate GetMachineProduction(MassRate machineProductionActual, MassRate machineProductionCalculated)
    {
        // Picks the actual rate unless it equals MassRate.Zero, in which case the calculated rate
        // is returned, with no further arithmetic.
        return machineProductionActual == MassRate.Zero ? machineProductionCalculated : machineProductionActual;
    }

    /// <summary>
    /// calculation machine speed.
    /// </summary>
    /// <param name="averageSheetBasisWeight"></param>
    /// <param name="sheetTrim"></param>
    /// <param name="sheetReamSizeActual"></param>
    /// <param name="sheetReamSizeIndustryAvg"></param>
    /// <param name="averageMachineSpeed"></param>
    /// <returns></returns>
    public static MassRate CalculateAverageMachineSpeed(AreaDensity averageSheetBasisWeight,
        Length sheetTrim,
        Area sheetReamSizeActual,
        Area sheetReamSizeIndustryAvg,
        Velocity averageMachineSpeed)
    {
        // Same fallback rule as the other methods: a ream size of exactly Area.Zero is replaced by
        // the industry average.
        Area sheetReamSize = sheetReamSizeActual == Area.Zero ? sheetReamSizeIndustryAvg : sheetReamSizeActual;
        // Area × Velocity gives a volume rate, and basis weight divided by trim gives mass per
        // volume, so the product is a MassRate; for example 300 m² × 10 m/s × (0.08 kg/m² / 5 m) =
        // 48 kg/s.
        return sheetReamSize *
               averageMachineSpeed * (averageSheetBasisWeight / sheetTrim);
    }

    /// <summary>
    /// calculation totalannualized production
    /// </summary>
    /// <param name="machineProduction"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Mass TotalAnnualizedProduction(MassRate machineProduction,
        double operatingDaysPerYear,
        double operatingYears, Percentage overallMachineEffieciency)
    {
        // Multiplies the rate by a Time built from operatingDaysPerYear in the hour subunit, then
        // by years and the efficiency ratio, giving a total Mass. For example 4 kg/s with 350 read
        // as 350 hours (1,260,000 s), 2 years and 90 percent gives 4 × 1,260,000 × 2 × 0.9 =
        // 9,072,000 kg.
        return machineProduction * new Time(operatingDaysPerYear, Time.Subunit.hour)
                                 * operatingYears *
                                 overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalAnnualizedProfit
    /// </summary>
    /// <param name="totalAnnualizedProduction"></param>
    /// <param name="incrementalProfitActual"></param>
    /// <param name="incrementalProfitActualIndustryAvg"></param>
    /// <returns></returns>
    public static double
        CalculateTotalAnnualizedProfit(Mass totalAnnualizedProduction,
            ReciprocalMass incrementalProfitActual,
            ReciprocalMass incrementalProfitActualIndustryAvg)
    {
        // The profit per unit mass falls back to the industry average when the actual one equals
        // ReciprocalMass.Zero.
        ReciprocalMass incrementalProfit = incrementalProfitActual == ReciprocalMass.Zero ? incrementalProfitActualIndustryAvg : incrementalProfitActual;
        // Mass × ReciprocalMass cancels the units into a plain double; for example 1,000,000 kg ×
        // 0.05 per kg gives 50,000.
        return totalAnnualizedProduction * incrementalProfit;
    }

    /// <summary>
    /// calculation AnnualizedProfitBasedOnMachineDowntime
    /// </summary>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineDownTime"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingyears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <param name="incrementalProfitActual"></param>
    /// <param name="incrementalProfitActualindAvg"></param>
    /// <returns></returns>
    public static double
        CalculateAnnualizedProfitBasedOnMachineDowntime(MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg,
            Time machineDownTime,
            double operatingyears, Percentage overallMachineEffieciency,
            ReciprocalMass incrementalProfitActual,
            ReciprocalMass incrementalProfitActualindAvg)
    {
        // Production falls back to the industry average only when the actual rate is exactly
        // MassRate.Zero.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // The profit per mass uses the same zero-means-missing rule as the production rate above.
        ReciprocalMass incrementalProfit = incrementalProfitActual == ReciprocalMass.Zero ? incrementalProfitActualindAvg : incrementalProfitActual;
        // Multiplies the rate by the downtime Time passed in directly, rather than by operating
        // days, so the result is the profit tied to output over the downtime span, scaled by
        // years, efficiency ratio and profit per mass.
        return machineProduction
               * operatingyears *
               machineDownTime * overallMachineEffieciency[Percentage.Subunit.ratio] *
               incrementalProfit;
    }

    /// <summary>
    /// calculation AnnualizedProfitBasedOnOverallMachineEffieciency
    /// </summary>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingyears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <param name="incrementalProfitActual"></param>
    /// <param name="incrementalProfitActualindAvg"></param>
    /// <returns></returns>
    public static double
        CalculateAnnualizedProfitBasedOnOverallMachineEffieciency(MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg,
            double operatingDaysPerYear,
            double operatingyears, Percentage overallMachineEffieciency,
            ReciprocalMass incrementalProfitActual, ReciprocalMass incrementalProfitActualindAvg)
    {
        // Fallback for production: a zero actual rate selects the industry average.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // Fallback for profit per mass: a zero actual value selects the industry average.
        ReciprocalMass incrementalProfit = incrementalProfitActual == ReciprocalMass.Zero ? incrementalProfitActualindAvg : incrementalProfitActual;
        // Same annualized mass as TotalAnnualizedProduction (rate × Time from days in hours ×
        // years × efficiency ratio), then multiplied by profit per mass, so the result is a plain
        // double.
        return machineProduction * new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingyears * overallMachineEffieciency[Percentage.Subunit.ratio] *
               incrementalProfit;
    }

    /// <summary>
    /// calculation AnualizedMaterialCost
    /// </summary>
    /// <param name="fiberToPaperMassRatio"></param>
    /// <param name="materialCost"></param>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static double
        CalculateAnualizedMaterialCost(SpecificMass fiberToPaperMassRatio, ReciprocalMass materialCost,
            MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg,
            double operatingDaysPerYear,
            double operatingYears, Percentage overallMachineEffieciency)
    {
        // A zero actual production selects the industry average before the cost product is formed.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // The SpecificMass ratio turns paper mass into fiber mass, and ReciprocalMass prices it;
        // for example a ratio of 1.1 and 0.5 per kg on 4 kg/s gives 2.2 per second before scaling
        // by the Time, years and efficiency ratio.
        return fiberToPaperMassRatio * materialCost * machineProduction * new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// CalculateAnnualizedFiberCostBasedOnSheetBasisWeight
    /// </summary>
    /// <param name="sheetBasisWeight"></param>
    /// <param name="fiberCost"></param>
    /// <param name="averageMachineSpeed"></param>
    /// <param name="sheetWidth"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static double
        CalculateAnnualizedFiberCostBasedOnSheetBasisWeight(AreaDensity sheetBasisWeight,
            ReciprocalMass fiberCost,
            Velocity averageMachineSpeed, Length sheetWidth, double operatingDaysPerYear,
            double operatingYears,
            Percentage overallMachineEffieciency)
    {
        // Rebuilds the mass rate from basis weight × width × speed, as in
        // MachineProductionCalculation, instead of taking a production input, then prices it per
        // mass and annualizes with the Time from days in hours, years and efficiency ratio. No
        // fallback is applied, so zero inputs yield zero cost.
        return sheetBasisWeight * sheetWidth *
               averageMachineSpeed * fiberCost * new Time(operatingDaysPerYear, Time.Subunit.hour) * operatingYears *
               overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// CalculateAnnualizedFiberCostBasedOnProduction
    /// </summary>
    /// <param name="fiberProduction"></param>
    /// <param name="fiberCost"></param>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static double
        CalculateAnnualizedFiberCostBasedOnProduction(Percentage fiberProduction, ReciprocalMass fiberCost,
            MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg, double operatingDaysPerYear, double operatingYears,
            Percentage overallMachineEffieciency)
    {
        // A zero actual production selects the industry average.
        MassRate machineProduction=  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // The fiberProduction percentage is read as a ratio, so 30 percent multiplies the
        // annualized production by 0.3 before the fiber price, years and efficiency ratio are
        // applied.
        return machineProduction *
               new Time(operatingDaysPerYear, Time.Subunit.hour) * fiberProduction[Percentage.Subunit.ratio]
               * fiberCost * operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation AnnualizedMaterialCostBasedOnFlow
    /// </summary>
    /// <param name="flow"></param>
    /// <param name="fiberCost"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static double
        CalculateAnnualizedMaterialCostBasedOnFlow(VolumeRate flow, ReciprocalVolume fiberCost,
            double operatingDaysPerYear,
            double operatingYears, Percentage overallMachineEffieciency)
    {
        // VolumeRate × ReciprocalVolume is a cost per second, which the Time from days in hours,
        // years and efficiency ratio turn into a total; for example 0.01 m³/s at 2 per m³ is 0.02
        // per second. No actual/average fallback is applied.
        return flow * fiberCost * new Time(operatingDaysPerYear,
            Time.Subunit.hour) * operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalIncreaseOrDecreaseFiber
    /// </summary>
    /// <param name="fiberToPaperMassRatioA"></param>
    /// <param name="fiberToPaperMassRatioB"></param>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Mass
        TotalIncreaseOrDecreaseFiber(SpecificMass fiberToPaperMassRatioA, SpecificMass fiberToPaperMassRatioB,
            MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg, double operatingDaysPerYear, double operatingYears,
            Percentage overallMachineEffieciency)
    {
        // A zero actual production selects the industry average.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // The sign follows the order of the ratios: A minus B is positive when A uses more fiber
        // per paper mass. For example 1.10 minus 1.05 leaves 0.05 kg of fiber per kg of paper,
        // multiplied by the annualized production.
        return machineProduction * (fiberToPaperMassRatioA - fiberToPaperMassRatioB) *
               new Time(operatingDaysPerYear, Time.Subunit.hour)
               * operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalIncreaseDecreaseFiberBasedOnSheetBasisWeight
    /// </summary>
    /// <param name="averageSheetBasisWeightA"></param>
    /// <param name="averageSheetBasisWeightB"></param>
    /// <param name="averageMachineSpeed"></param>
    /// <param name="sheetWidth"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Mass
        TotalIncreaseDecreaseFibreBasedOnSheetBasisWeight(AreaDensity averageSheetBasisWeightA,
            AreaDensity averageSheetBasisWeightB,
            Velocity averageMachineSpeed, Length sheetWidth, double operatingDaysPerYear, double operatingYears,
            Percentage overallMachineEffieciency)
    {
        // Difference of basis weights A minus B times width and speed gives the change in mass
        // rate, which is then annualized; for example (0.080 − 0.078) kg/m² × 5 m × 10 m/s = 0.1
        // kg/s. A result below zero means B is the heavier sheet.
        return (averageSheetBasisWeightA - averageSheetBasisWeightB) * sheetWidth *
               averageMachineSpeed *
               new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalIncreaseDecreaseFiberBasedOnProduction
    /// </summary>
    /// <param name="fiberProductionA"></param>
    /// <param name="fiberProductionB"></param>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Mass
        TotalIncreaseDecreaseFiberBasedOnProduction(Percentage fiberProductionA,
            Percentage fiberProductionB,
            MassRate machineProductionActual,
            MassRate machineProductionIndustryAvg, double operatingDaysPerYear, double operatingYears,
            Percentage overallMachineEffieciency)
    {
        // A zero actual production selects the industry average.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // Both fiber percentages are read as ratios before subtracting, so 32 percent minus 30
        // percent gives 0.02 of the annualized production; a negative result means B is larger.
        return (fiberProductionA[Percentage.Subunit.ratio]
                - fiberProductionB[Percentage.Subunit.ratio]) * machineProduction *
               new Time(operatingDaysPerYear, Time.Subunit.hour)
               * operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalIncreseOrDecreaseBasedOnFlow
    /// </summary>
    /// <param name="flowA"></param>
    /// <param name="flowB"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Volume
        TotalIncreaseOrDecreaseBasedOnFlow(VolumeRate flowA, VolumeRate flowB, double operatingDaysPerYear,
            double operatingYears, Percentage overallMachineEffieciency)
    {
        // Flow A minus flow B, annualized, gives a Volume; for example 0.012 − 0.010 m³/s leaves
        // 0.002 m³/s to scale by the Time, years and efficiency ratio.
        return (flowA - flowB) *
               new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingYears * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// Energy content per volume of natural gas; CalculateTotalSteamCost divides the gas price by
    /// it to get a price per unit energy. As a static readonly field it is set during type
    /// initialization, before any method reads it, even though it is declared below some of those
    /// methods.
    /// </summary>
    private static readonly EnergyDensity ENERGY_DENSITY_FOR_NATURALGASCOST = new EnergyDensity(38563223.9,
        EnergyDensity.Subunit.megajoule_per_cubic_meter);

    /// <summary>
    /// Energy content per volume for No. 6 fuel oil, used as the divisor of that fuel's price in
    /// CalculateTotalSteamCost.
    /// </summary>
    private static readonly EnergyDensity ENERGYDENSITY_FOR_NO6FUELOILCOST = new EnergyDensity(43200000000,
        EnergyDensity.Subunit.megajoule_per_cubic_meter);

    /// <summary>
    /// Energy per mass for coal; dividing a price per mass by it gives a price per unit energy.
    /// </summary>
    private static readonly AvailableEnergy AVAILABL_EENERGY_FOR_COALCOST = new AvailableEnergy(31968318,
        AvailableEnergy.Subunit.megajoule_per_kilogram);

    /// <summary>
    /// Energy per mass for wood refuse, used the same way as the coal value.
    /// </summary>
    private static readonly AvailableEnergy AVAILABLE_ENERGY_FOR_WOODREFUSECOST = new AvailableEnergy(21312212,
        AvailableEnergy.Subunit.megajoule_per_kilogram);

    /// <summary>
    /// Energy per mass for black liquor, used the same way as the coal value.
    /// </summary>
    private static readonly AvailableEnergy AVAILABL_EENERGY_FOR_BLACKLIQUORCOST = new AvailableEnergy(12787327.2,
        AvailableEnergy.Subunit.megajoule_per_kilogram);

    /// <summary>
    /// calculation TotalSteamCost
    /// </summary>
    /// <param name="naturalGasCostActual"></param>
    /// <param name="naturalGasCostIndustryAvg"></param>
    /// <param name="naturalGas"></param>
    /// <param name="no6FuelOilCostActual"></param>
    /// <param name="no6FuelOilCostIndustryAvg"></param>
    /// <param name="no6FuelOilGas"></param>
    /// <param name="coalCostActual"></param>
    /// <param name="coalCostIndustryAvg"></param>
    /// <param name="coal"></param>
    /// <param name="woodRefuseCostActual"></param>
    /// <param name="woodRefuseCostIndustryAvg"></param>
    /// <param name="woodRefuse"></param>
    /// <param name="blackLiquorCostActual"></param>
    /// <param name="blackLiquorCostIndustryAvg"></param>
    /// <param name="blackLiquor"></param>
    /// <param name="otherCost"></param>
    /// <param name="other"></param>
    /// <returns></returns>
    public static ReciprocalEnergy
        CalculateTotalSteamCost(ReciprocalVolume naturalGasCostActual, ReciprocalVolume naturalGasCostIndustryAvg,
            Percentage naturalGas,
            ReciprocalVolume no6FuelOilCostActual, ReciprocalVolume no6FuelOilCostIndustryAvg,
            Percentage no6FuelOilGas, ReciprocalMass coalCostActual, ReciprocalMass coalCostIndustryAvg,
            Percentage coal,
            ReciprocalMass woodRefuseCostActual, ReciprocalMass woodRefuseCostIndustryAvg,
            Percentage woodRefuse,
            ReciprocalMass blackLiquorCostActual, ReciprocalMass blackLiquorCostIndustryAvg,
            Percentage blackLiquor,
            ReciprocalEnergy otherCost,
            Percentage other)
    {
        // Each fuel price uses the zero-means-missing rule on its own, so a mix of actual and
        // industry-average prices can reach the sum below.
        ReciprocalVolume naturalGasCost = naturalGasCostActual == ReciprocalVolume.Zero
            ? naturalGasCostIndustryAvg
            : naturalGasCostActual;

        // Fuel oil price: a zero actual value selects the industry average.
        ReciprocalVolume no6FuelOilCost = no6FuelOilCostActual == ReciprocalVolume.Zero
            ? no6FuelOilCostIndustryAvg
            : no6FuelOilCostActual;
        // Coal price: a zero actual value selects the industry average.
        ReciprocalMass coalCost = coalCostActual == ReciprocalMass.Zero ? coalCostIndustryAvg : coalCostActual;
        // Wood refuse price: a zero actual value selects the industry average.
        ReciprocalMass woodRefuseCost = woodRefuseCostActual == ReciprocalMass.Zero
            ? woodRefuseCostIndustryAvg
            : woodRefuseCostActual;
        // Black liquor price: a zero actual value selects the industry average.
        ReciprocalMass blackLiquorCost = blackLiquorCostActual == ReciprocalMass.Zero
            ? blackLiquorCostIndustryAvg
            : blackLiquorCostActual;
        // Each term turns a fuel price into a price per energy, then weights it by that fuel's
        // share divided by its boiler efficiency; for example a 50 percent gas share over
        // efficiency 0.87 weights gas by about 0.575. otherCost is already per energy, so it is
        // only weighted. The shares are not checked to sum to 100 percent, so the result scales
        // with whatever shares are passed.
        return naturalGasCost / ENERGY_DENSITY_FOR_NATURALGASCOST * (naturalGas[Percentage.Subunit.ratio] /
               INDUSTRY_BOILER_EFFIENCY_FOR_NATURALGAS) +
               no6FuelOilCost / ENERGYDENSITY_FOR_NO6FUELOILCOST * (no6FuelOilGas[Percentage.Subunit.ratio] /
               INDUSTRYBOILER_EFFIENCY_FOR_NO6FUELOILGAS) + coalCost / AVAILABL_EENERGY_FOR_COALCOST *
               (coal[Percentage.Subunit.ratio] / INDUSTRY_BOILER_EFFIENCY_FOR_COAL) + woodRefuseCost /
               AVAILABLE_ENERGY_FOR_WOODREFUSECOST * (woodRefuse[Percentage.Subunit.ratio] /
               INDUSTRY_BOILER_EFFIENCY_FOR_WOODREFUSE) + blackLiquorCost / AVAILABL_EENERGY_FOR_BLACKLIQUORCOST *
               (blackLiquor[Percentage.Subunit.ratio] / INDUSTRY_BOILER_EFFIENCY_FOR_BLACKLIQUOR) + otherCost *
               (other[Percentage.Subunit.ratio] / INDUSTRY_BOILER_EFFIENCY_FOR_OTHER);
    }

    /// <summary>
    /// calculation TotalSteamConsumptionToDryPaperBasedOnOffFormerAndOutPressSolids
    /// </summary>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <param name="dryingSteamConsumptionActual"></param>
    /// <param name="dryingSteamConsumptionIndustryAvg"></param>
    /// <returns></returns>
    public static MassRate TotalSteamConsumptionToDryPaperBasedOnOffFormerAndOutPressSolids(
        MassRate machineProductionActual,
        MassRate machineProductionIndustryAvg, Percentage machineUptimeActual,
        Percentage machineUptimeIndustryAvg, SpecificMass dryingSteamConsumptionActual,
        SpecificMass dryingSteamConsumptionIndustryAvg)
    {
        // Production falls back to the industry average when the actual rate is zero.
        MassRate machineProduction =  machineProductionActual == MassRate.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // Uptime falls back to the industry average when the actual value is zero.
        Percentage machineUptime =  machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // Steam per paper mass falls back to the industry average when the actual value is zero.
        SpecificMass dryingSteam= dryingSteamConsumptionActual == SpecificMass.Zero ? dryingSteamConsumptionIndustryAvg : dryingSteamConsumptionActual;
        // MassRate × SpecificMass gives steam mass per second, scaled by the uptime ratio; for
        // example 4 kg/s × 1.5 kg steam per kg × 0.9 gives 5.4 kg/s.
        return machineProduction * dryingSteam * machineUptime[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalSteamConsumptionToDryPaper
    /// </summary>
    /// <param name="totalSteamConsumptionToDryPaper"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <returns></returns>
    public static MassRate TotalSteamConsumptionToDryPaper(
        MassRate totalSteamConsumptionToDryPaper, Percentage machineUptimeActual, Percentage machineUptimeIndustryAvg)
    {
        // Uptime falls back to the industry average when the actual value is Percentage.Zero.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero
            ? machineUptimeIndustryAvg
            : machineUptimeActual;
        // Scales an existing steam rate by the uptime ratio only; passing in a rate that was
        // already scaled by uptime, such as the result of the method above, applies the ratio a
        // second time.
        return totalSteamConsumptionToDryPaper*machineUptime[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalAnnualizedSteamCost
    /// </summary>
    /// <param name="totalSteamConsumptionToDryPaper"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="steamCostActual"></param>
    /// <param name="steamCostCalculated"></param>
    /// <param name="latentHeatActual"></param>
    /// <param name="latentHeatCalculated"></param>
    /// <returns></returns>
    public static double
        TotalAnnualizedSteamCost(MassRate totalSteamConsumptionToDryPaper, double operatingDaysPerYear,
            double operatingYears, ReciprocalEnergy steamCostActual,
            ReciprocalEnergy steamCostCalculated, SpecificEnthalpy latentHeatActual,
            SpecificEnthalpy latentHeatCalculated)
    {
        // The steam price falls back to the calculated price, for example the output of
        // CalculateTotalSteamCost, when the actual price is zero.
        ReciprocalEnergy steamCost = steamCostActual == ReciprocalEnergy.Zero ? steamCostCalculated : steamCostActual;
        // Latent heat falls back to the calculated value when the actual value is zero.
        SpecificEnthalpy latentHeat =  latentHeatActual == SpecificEnthalpy.Zero ? latentHeatCalculated : latentHeatActual;
        // Steam mass rate × Time from days in hours × years gives total steam mass; × latent heat
        // (energy per mass) gives energy, and × price per energy gives a plain double cost.
        return totalSteamConsumptionToDryPaper * new Time(operatingDaysPerYear, Time.Subunit.hour) * operatingYears *
               latentHeat * steamCost;
    }

    /// <summary>
    /// Heat capacity of 4180 J/(kg·K), applied to water in CalculateSteamUsageToHeatWater.
    /// </summary>
    private static readonly SpecificHeatCapacity SPECIFICHEAT_CAPACITY = new SpecificHeatCapacity(4180,
        SpecificHeatCapacity.Subunit.joule_per_kilogram_kelvin);

    /// <summary>
    /// Mass of CO2 per joule; both CO2 methods multiply an energy flow by it to get a CO2 mass
    /// rate.
    /// </summary>
    private static readonly EmissionFactor CO2_EMISSION_FACTOR = new EmissionFactor(1.9147E-07,
        EmissionFactor.Subunit.kilogram_per_joule);

    /// <summary>
    /// calculation TotalCO2Generated
    /// </summary>
    /// <param name="totalSteamConsumptionToDryPaper"></param>
    /// <param name="latentHeatActual"></param>
    /// <param name="latentHeatCalculated"></param>
    /// <returns></returns>
    public static MassRate TotalCO2Generated(MassRate totalSteamConsumptionToDryPaper,
        SpecificEnthalpy latentHeatActual, SpecificEnthalpy latentHeatCalculated)
    {
        // Latent heat falls back to the calculated value when the actual value is zero.
        SpecificEnthalpy latentHeat =  latentHeatActual == SpecificEnthalpy.Zero ? latentHeatCalculated : latentHeatActual;
        // Steam mass rate × latent heat gives a heat flow in watts, and the emission factor in kg
        // per J turns it into a CO2 MassRate; no time span or uptime is applied here.
        return totalSteamConsumptionToDryPaper * latentHeat * CO2_EMISSION_FACTOR;
    }

    /// <summary>
    /// calculation TotalAnnualizedCO2Cost
    /// </summary>
    /// <param name="totalGeneratedCO2"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="socialCostOfCO2Actual"></param>
    /// <param name="socialCostOfCO2OMB"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <returns></returns>
    public static double TotalAnnualizedCO2Cost(MassRate totalGeneratedCO2,
        double operatingDaysPerYear, double operatingYears, ReciprocalMass socialCostOfCO2Actual,
        ReciprocalMass socialCostOfCO2OMB, Percentage machineUptimeActual, Percentage machineUptimeIndustryAvg)
    {
        // Uptime falls back to the industry average when the actual value is zero.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // The CO2 price per mass falls back to the socialCostOfCO2OMB value when the actual price
        // is zero.
        ReciprocalMass socailcost= socialCostOfCO2Actual == ReciprocalMass.Zero ? socialCostOfCO2OMB : socialCostOfCO2Actual;
        // CO2 rate × Time from days in hours × years gives CO2 mass, then × price per mass and
        // uptime ratio gives a double cost.
        return totalGeneratedCO2 * new Time(operatingDaysPerYear, Time.Subunit.hour) * operatingYears * socailcost * machineUptime[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// CalculateTotalSteamConsumptionToDryPaperBasedOnOffFormerSolidsProposed
    /// </summary>
    /// <param name="totalSteamConsumptionToDryPaper"></param>
    /// <param name="offFormersolidProposed"></param>
    /// <param name="offFormersolidCurrent"></param>
    /// <returns></returns>
    public static MassRate TotalSteamConsumptionToDryPaperBasedOnOffFormerSolidsProposed(
        MassRate totalSteamConsumptionToDryPaper, Percentage offFormersolidProposed, Percentage offFormersolidCurrent)
    {
        // Scales steam by one minus the change in off-former solids as a ratio; for example
        // proposed 22 percent and current 20 percent give a factor of 0.98. A proposed value below
        // the current one makes the factor greater than 1.
        return totalSteamConsumptionToDryPaper * (1 - (offFormersolidProposed[Percentage.Subunit.ratio] -
                                                       offFormersolidCurrent[Percentage.Subunit.ratio]));
    }

    /// <summary>
    /// CalculateTotalSteamConsumptionToDryPaperBasedOnOutPressSolidsProposed
    /// </summary>
    /// <param name="TotalSteamConsumptionToDryPaper"></param>
    /// <param name="outOffpressSolidsProposed"></param>
    /// <param name="outOffpressSolidsCurrent"></param>
    /// <returns></returns>
    public static MassRate TotalSteamConsumptionToDryPaperBasedOnOutPressSolidsProposed(
        MassRate TotalSteamConsumptionToDryPaper, Percentage outOffpressSolidsProposed, Percentage outOffpressSolidsCurrent)
    {
        // Same shape as the off-former version, but the solids change is multiplied by 4, so 46
        // percent against 45 percent gives 1 − 0.04 = 0.96. A rise of more than 25 points would
        // make the factor, and the steam rate, negative.
        return TotalSteamConsumptionToDryPaper * (1 - (outOffpressSolidsProposed[Percentage.Subunit.ratio] -
                                                       outOffpressSolidsCurrent[Percentage.Subunit.ratio])*4);
    }

    /// <summary>
    /// calculation TotalIncreaseOrDecreaseInEnergy
    /// </summary>
    /// <param name="steamAnnualized_Current"></param>
    /// <param name="steamAnnualized_Proposed"></param>
    /// <param name="steamCostCalculated"></param>
    /// <returns></returns>
    public static Energy TotalIncreaseOrDecreaseInEnergy(double steamAnnualized_Current,
        double steamAnnualized_Proposed, ReciprocalEnergy steamCostCalculated)
    {
        // Dividing a money difference by a price per energy gives an Energy; for example a saving
        // of 10,000 at 0.00001 per J gives 1e9 J. A positive result means the current annual cost
        // is above the proposed one.
        return (steamAnnualized_Current - steamAnnualized_Proposed) / steamCostCalculated;
    }

    /// <summary>
    /// CalculateSteamUsageToHeatWater
    /// </summary>
    /// <param name="waterFlowRate"></param>
    /// <param name="waterTempAfterHeating"></param>
    /// <param name="waterTempBeforeHeating"></param>
    /// <returns></returns>
    public static Power CalculateSteamUsageToHeatWater(VolumeRate waterFlowRate,
        Temperature waterTempAfterHeating, Temperature waterTempBeforeHeating)
    {
        // Water density is fixed at 1000 kg/m³ for each call instead of being passed in.
        Density waterdensity = new Density(1000, Density.Subunit.kilogram_per_cubic_meter);
        // Temperature rise × heat capacity × density × volume flow gives heating power; for
        // example a 20 K rise at 0.01 m³/s gives 20 × 4180 × 1000 × 0.01 = 836,000 W. A lower
        // after-temperature gives a negative power.
        return (waterTempAfterHeating - waterTempBeforeHeating) * SPECIFICHEAT_CAPACITY * waterdensity *
               waterFlowRate;
    }

    /// <summary>
    /// alculation TotalAnnualizedCostForWaterSteam
    /// </summary>
    /// <param name="steamUsageToHeatWater"></param>
    /// <param name="steamCost"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <returns></returns>
    public static double TotalAnnualizedCostForWaterSteam(Power steamUsageToHeatWater,
        ReciprocalEnergy steamCost, double operatingDaysPerYear, double operatingYears, Percentage machineUptimeActual,
        Percentage machineUptimeIndustryAvg)
    {
        // Uptime falls back to the industry average when the actual value is zero.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // Price per energy × power gives cost per second, then the Time from days in hours, years
        // and uptime ratio give a double total.
        return steamCost * steamUsageToHeatWater * new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingYears * machineUptime[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation TotalCO2GeneratedBasedOnSteam
    /// </summary>
    /// <param name="steamUsageToHeatWater"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <returns></returns>
    public static MassRate TotalCO2GeneratedBasedOnSteam(Power steamUsageToHeatWater,
        double operatingDaysPerYear, double operatingYears, Percentage machineUptimeActual,
        Percentage machineUptimeIndustryAvg)
    {
        // Uptime falls back to the industry average when the actual value is zero.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // Power × emission factor gives a CO2 mass rate; × the Time, years and uptime gives a CO2
        // mass, and dividing by the CONVERSION_FACTOR_KG_TO_KG_PER_SECOND Time turns that mass
        // back into the MassRate the method returns.
        return steamUsageToHeatWater * CO2_EMISSION_FACTOR * new Time(operatingDaysPerYear, Time.Subunit.hour) *
               operatingYears * machineUptime[Percentage.Subunit.ratio] / CONVERSION_FACTOR_KG_TO_KG_PER_SECOND;
    }

    /// <summary>
    /// calculation AnnualizedCostOfTotalDriveEnergySaving
    /// </summary>
    /// <param name="motor"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="operatingYears"></param>
    /// <param name="machineUptimeActual"></param>
    /// <param name="machineUptimeIndustryAvg"></param>
    /// <param name="motorLoad"></param>
    /// <param name="energyCost"></param>
    /// <param name="motorEffeciency"></param>
    /// <returns></returns>
    public static double AnnualizedCostOfTotalDriveEnergySaving(Energy motor,
        double operatingDaysPerYear, double operatingYears,
        Percentage machineUptimeActual, Percentage machineUptimeIndustryAvg, Percentage motorLoad,
        ReciprocalEnergy energyCost,
        Percentage motorEffeciency)
    {
        // Uptime falls back to the industry average when the actual value is zero.
        Percentage machineUptime = machineUptimeActual == Percentage.Zero ? machineUptimeIndustryAvg : machineUptimeActual;
        // operatingDaysPerYear is wrapped in the hour subunit, and the next line reads it back in
        // seconds, so 350 becomes 1,260,000.
        Time hour = new Time(operatingDaysPerYear, Time.Subunit.hour);
        // Energy × (price per energy / efficiency ratio) is a double cost, and the later factors
        // are plain doubles: the Time read in seconds, years, uptime ratio and motor load ratio.
        // Dividing by efficiency raises the cost, for example by a factor of 1 / 0.9 at 90
        // percent.
        return motor * (energyCost / motorEffeciency[Percentage.Subunit.ratio]) * hour[Time.Subunit.second] *
               operatingYears * machineUptime[Percentage.Subunit.ratio] * motorLoad[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation ProductionProposedBasedOnBaseline
    /// </summary>
    /// <param name="proposedBaselinePercentage"></param>
    /// <param name="currentBaselinePercentage"></param>
    /// <param name="currentBaselineProduction"></param>
    /// <param name="percentageIncrease"></param>
    /// <returns></returns>
    public static MassRate CalculateProductionProposedBasedOnBaseline(
        Percentage proposedBaselinePercentage, Percentage currentBaselinePercentage, MassRate currentBaselineProduction,
        Percentage percentageIncrease)
    {
        // The baseline percentages are read as ratios but percentageIncrease is read in percent
        // units; for example 0.51 − 0.50 = 0.01, times 1 for a 1 percent increase, times the
        // production, added back, gives 1.01 × production.
        return ((proposedBaselinePercentage[Percentage.Subunit.ratio] -
                 currentBaselinePercentage[Percentage.Subunit.ratio]) *
                percentageIncrease[Percentage.Subunit.percent]
                * currentBaselineProduction) + currentBaselineProduction;
    }

    /// <summary>
    /// calculation TotalAnnualizedProductionProposedBasedOnOverallMachineEfficiency
    /// </summary>
    /// <param name="proposedProductionOverallMachineEfficiency"></param>
    /// <param name="currentProductionOverallMachineEfficiency"></param>
    /// <param name="currentTotalAnnualizeProduction"></param>
    /// <param name="percentageIncrease"></param>
    /// <returns></returns>
    public static Mass TotalAnnualizedProductionProposedBasedOnOverallMachineEfficiency(
        Percentage proposedProductionOverallMachineEfficiency, Percentage currentProductionOverallMachineEfficiency,
        Mass currentTotalAnnualizeProduction, Percentage percentageIncrease)
    {
        // Same formula as CalculateProductionProposedBasedOnBaseline applied to a total Mass:
        // efficiency difference as a ratio, times percentageIncrease in percent units, times the
        // current mass, plus the current mass.
        return ((proposedProductionOverallMachineEfficiency[Percentage.Subunit.ratio] -
                 currentProductionOverallMachineEfficiency[Percentage.Subunit.ratio]) *
                percentageIncrease[Percentage.Subunit.percent] * currentTotalAnnualizeProduction) +
               currentTotalAnnualizeProduction;
    }

    /// <summary>
    /// calculation IncrementalProfitForProposedState
    /// </summary>
    /// <param name="paperSalesPriceActual"></param>
    /// <param name="paperSalesPriceIndustryAverage"></param>
    /// <param name="incrementalProfitActual"></param>
    /// <param name="incrementalProfitIndustryAverage"></param>
    /// <param name="basisWeightCurrent"></param>
    /// <param name="basisWeightProposed"></param>
    /// <returns></returns>
    public static ReciprocalArea CalculateIncrementalProfitForProposedState(
        ReciprocalArea paperSalesPriceActual,
        ReciprocalArea paperSalesPriceIndustryAverage, ReciprocalArea incrementalProfitActual,
        ReciprocalArea incrementalProfitIndustryAverage, AreaDensity basisWeightCurrent, AreaDensity basisWeightProposed)
    {
        // Sales price per area falls back to the industry average when the actual price is zero.
        ReciprocalArea paperSalesPrice =  paperSalesPriceActual == ReciprocalArea.Zero ? paperSalesPriceIndustryAverage : paperSalesPriceActual;
        // Profit per area falls back to the industry average when the actual value is zero.
        ReciprocalArea incrementalProfit =  incrementalProfitActual == ReciprocalArea.Zero ? incrementalProfitIndustryAverage : incrementalProfitActual;
        // Scales the non-profit part of the price (price minus profit) by the basis weight ratio
        // and subtracts it from the price; for example price 2, profit 0.5, basis 0.072 over 0.08
        // = 0.9 gives 2 − 0.9 × 1.5 = 0.65. A lighter proposed sheet therefore raises the profit
        // per area.
        return paperSalesPrice - (basisWeightProposed / basisWeightCurrent) * (paperSalesPrice - incrementalProfit);
    }

    /// <summary>
    /// CalculateProductionBasedOnOverallMachineEfficiency
    /// </summary>
    /// <param name="machineProductionActual"></param>
    /// <param name="machineProductionIndustryAvg"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static KinematicViscosity CalculateProductionBasedOnOverallMachineEfficiency(
        KinematicViscosity machineProductionActual, KinematicViscosity machineProductionIndustryAvg,
        Percentage overallMachineEffieciency)
    {
        // Production here is held as KinematicViscosity, an area-per-second quantity, and falls
        // back to the industry average when the actual value is zero.
        KinematicViscosity machineProduction =  machineProductionActual == KinematicViscosity.Zero ? machineProductionIndustryAvg : machineProductionActual;
        // Scales the area rate by the efficiency ratio only; no time span is applied.
        return machineProduction*overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calculation CalculateTotalAnnualizedProduction
    /// </summary>
    /// <param name="machineProduction"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Area CalculateTotalAnnualizedProduction(
        KinematicViscosity machineProduction, double operatingDaysPerYear, Percentage overallMachineEffieciency)
    {
        // Area rate × Time from days in hours gives an Area, scaled by the efficiency ratio; this
        // overload has no years factor.
        return machineProduction * new Time(operatingDaysPerYear, Time.Subunit.hour) *
               overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// CalculateTotalAnnualizedProduction
    /// </summary>
    /// <param name="machineProduction"></param>
    /// <param name="operatingDaysPerYear"></param>
    /// <param name="machineDownTimeInHours"></param>
    /// <param name="overallMachineEffieciency"></param>
    /// <returns></returns>
    public static Area CalculateTotalAnnualizedProduction(
        KinematicViscosity machineProduction, double operatingDaysPerYear, double machineDownTimeInHours,
        Percentage overallMachineEffieciency)
    {
        // Operating time is built from operatingDaysPerYear in the hour subunit, as elsewhere
        // here.
        Time days =  new Time(operatingDaysPerYear, Time.Subunit.hour);
        // The downtime count is wrapped in the minute subunit before being subtracted from the
        // operating Time.
        Time downtime =  new Time(machineDownTimeInHours,Time.Subunit.minute);
        
        // If the downtime Time is larger than the operating Time, the difference and the resulting
        // Area are negative.
        return machineProduction*(days-downtime) * overallMachineEffieciency[Percentage.Subunit.ratio];
    }

    /// <summary>
    /// calulation CalculatTotalAnnualizedProduction
    /// </summary>
    /// <param name="machineproduction"></param>
    /// <param name="productionSpeedCurrent"></param>
    /// <param name="productionSpeedProposed"></param>
    /// <returns></returns>
    public static KinematicViscosity CalculateTotalAnnualizedProduction(
        KinematicViscosity machineproduction,
        Percentage productionSpeedCurrent, Percentage productionSpeedProposed)
    {
        // Scales production by one plus the speed change as a ratio; for example 51 percent
        // against 50 percent gives 1.01, and a lower proposed speed gives a factor below 1.
        return machineproduction * (1 + (productionSpeedProposed[Percentage.Subunit.ratio] -
                                         productionSpeedCurrent[Percentage.Subunit.ratio]));
    }

    /// <summary>
    /// CalculateProposedProductionBasedOnOffFormerSolids
    /// </summary>
    /// <param name="machineProduction"></param>
    /// <param name="proposedOffFormerSolids"></param>
    /// <param name="currentOffFormerSolids"></param>
    /// <returns></returns>
    public static KinematicViscosity CalculateProposedProductionBasedOnOffFormerSolids(
        KinematicViscosity machineProduction, Percentage proposedOffFormerSolids, Percentage currentOffFormerSolids)
    {
        // Same one-plus-difference scaling for off-former solids; 22 percent against 20 percent
        // gives 1.02 × production.
        return machineProduction * (1 + (proposedOffFormerSolids[Percentage.Subunit.ratio] -
                                         currentOffFormerSolids[Percentage.Subunit.ratio]));
    }

    /// <summary>
    /// calculation CalculateProposedProductionBasedOnOutOfPressSolids
    /// </summary>
    /// <param name="machineProduction"></param>
    /// <param name="proposedOutOfPressSolids"></param>
    /// <param name="currentOutOfPressSolids"></param>
    /// <returns></returns>
    public static KinematicViscosity CalculateProposedProductionBasedOnOutOfPressSolids(
        KinematicViscosity machineProduction, Percentage proposedOutOfPressSolids, Percentage currentOutOfPressSolids)
    {
        // The solids change is multiplied by OUT_OF_PRESS_INCREASE (4), so 46 percent against 45
        // percent gives 1 + 0.01 × 4 = 1.04, the same factor of 4 used with the opposite sign in
        // the steam method above.
        return machineProduction * (1 + (proposedOutOfPressSolids[Percentage.Subunit.ratio] -
                                        currentOutOfPressSolids[Percentage.Subunit.ratio]) *
                                    OUT_OF_PRESS_INCREASE);
    }

    /// <summary>
    /// Public read-only step of 4 percent for out-of-press solids, stored in percent units.
    /// </summary>
    public static readonly Percentage OUT_OF_PRESS_PERCENT_INCREASE =
        new Percentage(4, Percentage.Subunit.percent);

    /// <summary>
    /// Public read-only step of 1 percent for off-former solids.
    /// </summary>
    public static readonly Percentage OFF_FORMER_SOLIDS_PERCENT_INCREASE =
        new Percentage(1, Percentage.Subunit.percent);

    /// <summary>
    /// Public read-only step of 1 percent for production speed.
    /// </summary>
    public static readonly Percentage PRODUCTION_SPEED_PERCENT_INCREASE =
        new Percentage(1, Percentage.Subunit.percent);

    /// <summary>
    /// Public read-only step of 1 percent for overall machine efficiency.
    /// </summary>
    public static readonly Percentage OVERALL_MACHINE_EFFICIENCY_PERCENT_INCREASE =
        new Percentage(1, Percentage.Subunit.percent);

    /// <summary>
    /// A Time of 1000 in the minute subunit; TotalCO2GeneratedBasedOnSteam divides a CO2 mass by it
    /// to return a MassRate.
    /// </summary>
    public static readonly Time CONVERSION_FACTOR_KG_TO_KG_PER_SECOND = new Time(1000.0, Time.Subunit.minute);

    /// <summary>
    /// Boiler efficiencies divide each fuel share in CalculateTotalSteamCost, so a lower efficiency
    /// raises that fuel's weight; 0.87 turns a 50 percent share into about 0.575.
    /// </summary>
    private static readonly double INDUSTRY_BOILER_EFFIENCY_FOR_NATURALGAS = 0.87;
    /// <summary>
    /// Efficiency divisor for the No. 6 fuel oil share.
    /// </summary>
    private static readonly double INDUSTRYBOILER_EFFIENCY_FOR_NO6FUELOILGAS = 0.85;
    /// <summary>
    /// Efficiency divisor for the coal share.
    /// </summary>
    private static readonly double INDUSTRY_BOILER_EFFIENCY_FOR_COAL = 0.85;
    /// <summary>
    /// Efficiency divisor for the wood refuse share.
    /// </summary>
    private static readonly double INDUSTRY_BOILER_EFFIENCY_FOR_WOODREFUSE = 0.75;
    /// <summary>
    /// Efficiency divisor for the black liquor share, the lowest here, so its share gets the
    /// largest weight (1 / 0.65 ≈ 1.54).
    /// </summary>
    private static readonly double INDUSTRY_BOILER_EFFIENCY_FOR_BLACKLIQUOR = 0.65;
    /// <summary>
    /// Efficiency divisor for the share priced by otherCost.
    /// </summary>
    private static readonly double INDUSTRY_BOILER_EFFIENCY_FOR_OTHER = 0.75;
    /// <summary>
    /// Multiplier on the out-of-press solids difference in
    /// CalculateProposedProductionBasedOnOutOfPressSolids.
    /// </summary>
    private static readonly double OUT_OF_PRESS_INCREASE = 4.0;
}
