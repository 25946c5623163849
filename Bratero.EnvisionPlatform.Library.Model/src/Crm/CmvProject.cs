/*
 * Builds a CRM project record from a calculator ProjectVersion by turning each non-empty group of
 * EROI readings into one CmvProjectFinancial entry. The constructor first copies the project's Id,
 * name and any existing Cmv. It then walks the reading groups in a fixed order and tags each with
 * a financial type. Entry Ids come from a caller-supplied map of financial type to Guid, so a
 * rebuilt project can keep the Ids its earlier entries had. Two miscellaneous savings readings are
 * copied onto the entries whose category matches the calculator type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using Bratero.EnvisionPlatform.Library.Base.Crm;

namespace Bratero.EnvisionPlatform.Library.Model.Crm
{
    public class CmvProject
    {
        public Guid Id { get; set; }
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Set to Active by the mapping constructor no matter what stage the source had.
        /// </summary>
        public CmvProjectStageType Stage { get; set; }

        public Cmv Cmv { get; set; }

        /// <summary>
        /// Null after the parameterless constructor; the mapping constructor always assigns a list,
        /// which may be empty.
        /// </summary>
        public List<CmvProjectFinancial> CmvProjectFinancial { get; set; }

        public Guid CrmUserId { get; set; }

        /// <summary>
        /// Not assigned by the mapping constructor, so it stays null there.
        /// </summary>
        public string Sbu { get; set; }

        /// <summary>
        /// Leaves every property at its default: Id is Guid.Empty and CmvProjectFinancial is null.
        /// </summary>
        public CmvProject()
        {
        }

        /// <summary>
        /// projectVersion, its CalculatorType and its SavingsReadings are used without null checks,
        /// so all must be set. cmvProjectFiancialGuids may be null or empty; then no entry Id is
        /// overridden.
        /// </summary>
        public CmvProject(ProjectVersion projectVersion, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFiancialGuids,
            Guid crmUserId)
        {
            CrmUserId = crmUserId;
            // Finds the first group that lists a calculator type whose Id matches
            // case-insensitively. It is null when none matches, and the Energy branch then skips
            // its group-based savings copy.
            var calcTypeGroup = CalculatorTypeGroup.GetGroups().FirstOrDefault(x => x.CalculatorTypes.Any(y => y.Id.Equals(projectVersion.CalculatorType.Id,
                StringComparison.OrdinalIgnoreCase)));
            // Looked up once and reused by the Water, Asset and Energy branches. FirstOrDefault
            // gives null when the parameter is absent, and that branch then leaves the entry's
            // ExpenseSavings untouched.
            var misSaving = projectVersion.SavingsReadings.FirstOrDefault(x => x.ParameterId.Equals("MiscellaneousCost_Savings",
                StringComparison.OrdinalIgnoreCase));
            // Same as above for the capital figure, which feeds CapatialSavings.
            var misCapSaving = projectVersion.SavingsReadings.FirstOrDefault(x => x.ParameterId.Equals("MiscellaneousCapital_Savings",
                StringComparison.OrdinalIgnoreCase));

            // An empty source Guid leaves Id at Guid.Empty rather than copying the empty value.
            if (projectVersion.CmvProjectGuid != Guid.Empty)
            {
                Id = projectVersion.CmvProjectGuid;
            }
            Name = projectVersion.ProjectName;
            Stage = CmvProjectStageType.Active;

            // Reuses the existing project's Cmv instance; when there is none, Cmv stays null.
            if (projectVersion.CmvProject?.Cmv != null)
            {
                Cmv = projectVersion.CmvProject.Cmv;
            }

            // Entries are appended in branch order, and a null or empty reading group adds
            // nothing.
            CmvProjectFinancial = new List<CmvProjectFinancial>();

            if (projectVersion.EroiWaterReadings != null && projectVersion.EroiWaterReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiWaterReadings, CmvProjectFinancialType.Water);
                // Only the cooling-water-cycle calculator moves the miscellaneous savings onto the
                // Water entry.
                if (projectVersion.CalculatorType.Id.Equals("CoolingWaterCycle", StringComparison.OrdinalIgnoreCase))
                {
                    if (misSaving != null)
                    {
                        cmvProjectFinancial.ExpenseSavings = misSaving.NumericDisplayValue;
                    }
                    if (misCapSaving != null)
                    {
                        cmvProjectFinancial.CapatialSavings = misCapSaving.NumericDisplayValue;
                    }

                }
                // The same lookup repeats in every branch. A map value is used only when the key
                // is present and the Guid is non-empty; otherwise the entry keeps the Id its own
                // constructor set.
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Water))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Water];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiWasteReadings != null && projectVersion.EroiWasteReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiWasteReadings, CmvProjectFinancialType.Waste);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Waste))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Waste];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiAssetReadings != null && projectVersion.EroiAssetReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiAssetReadings, CmvProjectFinancialType.Asset);
                // Only the reduced-corrosion calculator moves the miscellaneous savings onto the
                // Asset entry.
                if (projectVersion.CalculatorType.Id.Equals("ReducedCorrosionRates", StringComparison.OrdinalIgnoreCase))
                {
                    if (misSaving != null)
                    {
                        cmvProjectFinancial.ExpenseSavings = misSaving.NumericDisplayValue;
                    }
                    if (misCapSaving != null)
                    {
                        cmvProjectFinancial.CapatialSavings = misCapSaving.NumericDisplayValue;
                    }

                }
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Asset))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Asset];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiEnergyReadings != null && projectVersion.EroiEnergyReadings.Any())
            {
                // Starts as Energy and may be switched below. The switched type drives both the
                // entry's category and its Guid lookup.
                var cmvProjectFinType = CmvProjectFinancialType.Energy;
                var isAmmonia = projectVersion.CalculatorType.Id.Equals("AmmoniaCondensers", StringComparison.OrdinalIgnoreCase);
                var isClc =
                    projectVersion.CalculatorTypeId.Equals("ClosedLoopLeaksChilledWater", StringComparison.OrdinalIgnoreCase);

                // Example: calculator Id "AmmoniaCondensers" gives a MiscOperationalCosts entry,
                // and its Id is read from the map under MiscOperationalCosts, not Energy.
                if (isAmmonia || isClc)
                {
                    cmvProjectFinType = CmvProjectFinancialType.MiscOperationalCosts;
                }
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiEnergyReadings, cmvProjectFinType);
                if (calcTypeGroup != null)
                {
                    // Savings are copied when the calculator belongs to the Boiler or ClosedLoop
                    // group, or is the ammonia calculator whatever its group.
                    if (calcTypeGroup.Id.Equals("Boiler", StringComparison.OrdinalIgnoreCase) || calcTypeGroup.Id.Equals("ClosedLoop",
                        StringComparison.OrdinalIgnoreCase) || isAmmonia)
                    {
                        if (misSaving != null)
                        {
                            cmvProjectFinancial.ExpenseSavings = misSaving.NumericDisplayValue;
                        }
                        if (misCapSaving != null)
                        {
                            cmvProjectFinancial.CapatialSavings = misCapSaving.NumericDisplayValue;
                        }
                    }
                }
                // Uses cmvProjectFinType so the lookup follows the switch above.
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(cmvProjectFinType))
                {
                    var value = cmvProjectFiancialGuids[cmvProjectFinType];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiAirQualityReadings != null && projectVersion.EroiAirQualityReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiAirQualityReadings, CmvProjectFinancialType.AirQuality);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.AirQuality))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.AirQuality];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiReliabilityReadings != null && projectVersion.EroiReliabilityReadings.Any())
            {
                // Reliability readings are tagged Asset and read the Asset Guid. When both asset
                // and reliability readings exist, the list holds two Asset entries, and both take
                // the same mapped Id.
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiReliabilityReadings, CmvProjectFinancialType.Asset);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Asset))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Asset];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiProductivityReadings != null && projectVersion.EroiProductivityReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiProductivityReadings, CmvProjectFinancialType.Productivity);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Productivity))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Productivity];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            if (projectVersion.EroiProfitabilityReadings != null && projectVersion.EroiProfitabilityReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiProfitabilityReadings, CmvProjectFinancialType.Profitability);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Profitability))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.Profitability];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }

            // Last group. The full order is Water, Waste, Asset, Energy or MiscOperationalCosts,
            // AirQuality, reliability as Asset, Productivity, Profitability, ReducedCost, with
            // empty groups skipped.
            if (projectVersion.EroiReducedCostReadings != null && projectVersion.EroiReducedCostReadings.Any())
            {
                var cmvProjectFinancial = new CmvProjectFinancial(projectVersion.EroiReducedCostReadings, CmvProjectFinancialType.ReducedCost);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.ReducedCost))
                {
                    var value = cmvProjectFiancialGuids[CmvProjectFinancialType.ReducedCost];
                    if (value != Guid.Empty)
                    {
                        cmvProjectFinancial.Id = value;
                    }
                }
                CmvProjectFinancial.Add(cmvProjectFinancial);
            }
        }
    }
}
