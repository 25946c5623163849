/*
 * Builds a TCO setup of parameter groups and calculations, syncs a project version with it,
 * recalculates, and prints every reading. The calculations form a chain: two make-up flows from
 * CalculateMakeUp, their difference, two cost totals, and then the difference of the totals. Later
 * calculations take the outputs of earlier ones as inputs, and the list is written in that
 * dependency order. SyncProjectVersionWithSetup runs before RecalculateReadings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.IndustrialPlatform.Library.Base.Tco;
using Bratero.IndustrialPlatform.Library.Model.Tco;

// A small cooling-water TCO study: make-up water at the current and proposed cycles of
// concentration (013's CoolingWaterCycle.CalculateMakeUp, found by reflection from the calculator
// type), the water saved, and the yearly cost totals. Flows carry the "VolumeRate" usage key: they are
// held in m³/s and shown in the key's default sub-unit.
static TcoParameter Parameter(string id, double? defaultValue = null, string usageKey = null) =>
    new TcoParameter(id, id, null, usageKey, null, null, InputDataType.Numeric, defaultValue, null, null, false, null, false, default);

// Only Numeric calculations are given a function name here. Total and Difference leave it null.
// The property is spelled FunctionaName.
static TcoCalculation Calculation(TcoCalculationType type, string[] inputs, string output, string function = null) =>
    new TcoCalculation { CalculationType = type, InputParameters = inputs.ToList(), OutputParameters = new List<string> { output }, FunctionaName = function };

// All parameters go into a single group.
static List<TcoParameterGroup> Group(params TcoParameter[] parameters) =>
    new List<TcoParameterGroup> { new TcoParameterGroup { Parameters = parameters.ToList() } };

// EvaporationRate sits in Generic because both make-up calculations read it. The six Savings
// parameters have no default and are filled in by the calculations. With these costs the totals
// are 12000 + 3000 = 15000 and 9000 + 3500 = 12500, which are 2500 apart.
var setup = new Setup
{
    Generic = Group(Parameter("EvaporationRate", 0.01, "VolumeRate")),
    Current = Group(Parameter("Cycles_Current", 3), Parameter("WaterCost_Current", 12000), Parameter("ChemicalCost_Current", 3000)),
    Proposed = Group(Parameter("Cycles_Proposed", 6), Parameter("WaterCost_Proposed", 9000), Parameter("ChemicalCost_Proposed", 3500)),
    Savings = Group(Parameter("MakeUp_Current", null, "VolumeRate"), Parameter("MakeUp_Proposed", null, "VolumeRate"), Parameter("MakeUp_Saved", null, "VolumeRate"),
        Parameter("TotalCost_Current"), Parameter("TotalCost_Proposed"), Parameter("TotalSavings")),
    ParameterCalculations = new List<TcoCalculation>
    {
        Calculation(TcoCalculationType.Numeric, new[] { "EvaporationRate", "Cycles_Current" }, "MakeUp_Current", "CalculateMakeUp"),
        Calculation(TcoCalculationType.Numeric, new[] { "EvaporationRate", "Cycles_Proposed" }, "MakeUp_Proposed", "CalculateMakeUp"),
        Calculation(TcoCalculationType.Difference, new[] { "MakeUp_Current", "MakeUp_Proposed" }, "MakeUp_Saved"),
        Calculation(TcoCalculationType.Total, new[] { "WaterCost_Current", "ChemicalCost_Current" }, "TotalCost_Current"),
        Calculation(TcoCalculationType.Total, new[] { "WaterCost_Proposed", "ChemicalCost_Proposed" }, "TotalCost_Proposed"),
        Calculation(TcoCalculationType.Difference, new[] { "TotalCost_Current", "TotalCost_Proposed" }, "TotalSavings")
    }
};

// CalculatorTypeId names the type in which CalculateMakeUp is looked up.
var version = new TcoProjectVersionEntity { Id = Guid.NewGuid(), ProjectName = "Cooling tower 1", CalculatorTypeId = "CoolingWaterCycle" };
version.SyncProjectVersionWithSetup(setup);
// Recalculation uses the readings created by the sync.
version.RecalculateReadings();

Console.WriteLine($"TCO study '{version.ProjectName}' ({version.CalculatorTypeId})");
foreach (var reading in version.AllReadings)
{
    // Readings that are not enabled are tagged as calculated.
    Console.WriteLine($"  {reading.ParameterId,-22} {reading.DisplayValue,12}{(reading.IsEnabled ? "" : "  (calculated)")}");
}
