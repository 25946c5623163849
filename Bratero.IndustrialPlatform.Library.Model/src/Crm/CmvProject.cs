/*
 * Builds a CRM project record from a TCO project version. The mapping constructor first looks up
 * the calculator type group and the two miscellaneous savings readings once, then runs one block
 * per reading category. Each block adds a financial entry only when its readings are non-empty,
 * copies the miscellaneous savings into it for the calculator types or groups it matches, and
 * reuses an existing financial Id from the supplied dictionary. The group and the two savings
 * readings are shared by several blocks, so the same savings values can land on more than one
 * entry. The parameterless constructor sets nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Model.Tco;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    /// <summary>
    /// Holds the project's CRM fields; the two lists are null after the parameterless constructor
    /// and non-null, possibly empty, after the mapping constructor.
    /// </summary>
    public class CmvProject
    {
        /// <summary>
        /// Project Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Project Name
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Project Stage
        /// </summary>
        public CmvProjectStageType Stage { get; set; }

        /// <summary>
        /// Project Cmv
        /// </summary>
        public Cmv Cmv { get; set; }

        /// <summary>
        /// CmvAccount
        /// </summary>
        public CrmAccount CmvAccount { get; set; }

        /// <summary>
        /// Account Number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// CmvProjectFinancial
        /// </summary>
        public List<CmvProjectFinancial> CmvProjectFinancial { get; set; }

        /// <summary>
        /// CrmUserId
        /// </summary>
        public Guid CrmUserId { get; set; }

        /// <summary>
        /// Sbu
        /// </summary>
        public string Sbu { get; set; }

        /// <summary>
        /// Site Guid
        /// </summary>
        public Guid SiteGuid { get; set; }

        /// <summary>
        /// CmvAssets
        /// </summary>
        public List<CmvCustomerAsset> CmvAssets { get; set; }

        /// <summary>
        /// Leaves every property at its default: Id is Guid.Empty and both CmvAssets and
        /// CmvProjectFinancial stay null until a caller sets them.
        /// </summary>
        public CmvProject()
        {
        }

        /// <summary>
        /// Constructor for mapping TcoProjectVersion to CmvProject
        /// </summary>
        /// <param name="projectVersion">ProjectVersion</param>

        public CmvProject(TcoProjectVersion projectVersion, Dictionary<CmvProjectFinancialType, Guid> cmvProjectFiancialGuids, Guid crmUserId)
        {
            // The user Id is taken straight from the argument; the version is not consulted for
            // it.
            CrmUserId = crmUserId;
            // Takes the first group that lists a calculator type whose Id matches the version's,
            // ignoring case. The result is null when no group matches, and the energy and
            // electrical blocks then skip the miscellaneous savings. projectVersion.CalculatorType
            // must be non-null here, since its Id is read directly.
            TcoCalculatorTypeGroup tcoCalculatorTypeGroup = TcoCalculatorTypeGroup.GetGroups().FirstOrDefault(x => x.CalculatorTypes.Any(y => y.Id.Equals(projectVersion.CalculatorType.Id, StringComparison.OrdinalIgnoreCase)));
            // Both savings readings are found once, by case-insensitive ParameterId. Each is null
            // when absent, and that null only makes the later blocks skip the savings.
            // SavingsReadings itself must not be null, because FirstOrDefault throws on a null
            // source.
            TcoParameterReading miscellaneousCost_Savings = projectVersion.SavingsReadings.FirstOrDefault(x => x.ParameterId.Equals("MiscellaneousCost_Savings", StringComparison.OrdinalIgnoreCase));
            TcoParameterReading miscellaneousCapital_Savings = projectVersion.SavingsReadings.FirstOrDefault(x => x.ParameterId.Equals("MiscellaneousCapital_Savings", StringComparison.OrdinalIgnoreCase));

            // When the version has no project Guid, Id stays Guid.Empty.
            if (projectVersion.CmvProjectGuid != Guid.Empty)
            {
                Id = projectVersion.CmvProjectGuid;
            }
            Name = projectVersion.ProjectName;
            // The stage is always set to Identified, whatever the version holds.
            Stage = CmvProjectStageType.Identified;
            // Keeps the text before the first slash: "1234/North Plant" gives "1234", and "/North"
            // gives an empty string. A name without a slash is used whole, and a null name stays
            // null.
            AccountNumber = projectVersion?.AccountName != null && projectVersion.AccountName.Contains('/') ? projectVersion.AccountName.Split('/')[0] : projectVersion.AccountName;

            // Cmv is copied only from an existing CmvProject on the version that already has one;
            // otherwise it remains null.
            if (projectVersion.CmvProject?.Cmv != null)
            {
                Cmv = projectVersion.CmvProject.Cmv;
            }

            // Starts empty, and nothing in this constructor adds to it.
            CmvAssets = new List<CmvCustomerAsset>();
            // Must be created before the category blocks, since each of them calls Add on it.
            CmvProjectFinancial = new List<CmvProjectFinancial>();

            // Every category block has the same shape: skip on null or empty readings, build the
            // entry from the readings and its type, maybe set the savings, then override Id from
            // the dictionary. Entries are appended in block order, so the list runs Water, Waste,
            // Assets, thermal energy, electrical energy, and then the rest.
            if (projectVersion.EroiWaterReadings != null && projectVersion.EroiWaterReadings.Any())
            {
                CmvProjectFinancial waterObj = new CmvProjectFinancial(projectVersion.EroiWaterReadings, CmvProjectFinancialType.Water);

                // The water entry receives the miscellaneous savings only for the
                // CoolingWaterCycle calculator type, matched ignoring case. The assignments
                // replace any value the financial's constructor gave.
                if (projectVersion.CalculatorType.Id.Equals("CoolingWaterCycle", StringComparison.OrdinalIgnoreCase))
                {
                    if (miscellaneousCost_Savings != null)
                    {
                        // Each savings field is set independently, so a version with only the cost
                        // reading leaves CapatialSavings as constructed.
                        waterObj.ExpenseSavings = miscellaneousCost_Savings.NumericDisplayValue;
                    }
                    if (miscellaneousCapital_Savings != null)
                    {
                        waterObj.CapatialSavings = miscellaneousCapital_Savings.NumericDisplayValue;
                    }
                }
                // An Id is reused only when the dictionary is non-null and has the key with a
                // non-empty Guid. Otherwise the entry keeps whatever Id its constructor assigned.
                // A null dictionary is allowed and simply skips every lookup.
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Water))
                {
                    Guid waterGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Water];
                    if (waterGuid != Guid.Empty)
                    {
                        waterObj.Id = waterGuid;
                    }
                }
                CmvProjectFinancial.Add(waterObj);
            }

            // Waste never takes the miscellaneous savings, only the reused Id.
            if (projectVersion.EroiWasteReadings != null && projectVersion.EroiWasteReadings.Any())
            {
                CmvProjectFinancial wasteObj = new CmvProjectFinancial(projectVersion.EroiWasteReadings, CmvProjectFinancialType.Waste);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Waste))
                {
                    Guid wasteGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Waste];
                    if (wasteGuid != Guid.Empty)
                    {
                        wasteObj.Id = wasteGuid;
                    }
                }
                CmvProjectFinancial.Add(wasteObj);
            }

            if (projectVersion.EroiAssetReadings != null && projectVersion.EroiAssetReadings.Any())
            {
                CmvProjectFinancial assetReturnObj = new CmvProjectFinancial(projectVersion.EroiAssetReadings, CmvProjectFinancialType.Assets);
                // Here the savings go to the assets entry, but only for the ReducedCorrosionRates
                // calculator type.
                if (projectVersion.CalculatorType.Id.Equals("ReducedCorrosionRates", StringComparison.OrdinalIgnoreCase))
                {
                    if (miscellaneousCost_Savings != null)
                    {
                        assetReturnObj.ExpenseSavings = miscellaneousCost_Savings.NumericDisplayValue;
                    }
                    if (miscellaneousCapital_Savings != null)
                    {
                        assetReturnObj.CapatialSavings = miscellaneousCapital_Savings.NumericDisplayValue;
                    }
                }
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Assets))
                {
                    Guid assetReturnGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Assets];
                    if (assetReturnGuid != Guid.Empty)
                    {
                        assetReturnObj.Id = assetReturnGuid;
                    }
                }
                CmvProjectFinancial.Add(assetReturnObj);
            }

            if (projectVersion.EroiEnergyReadings != null && projectVersion.EroiEnergyReadings.Any())
            {
                // The type is held in a local so that the constructor and the dictionary lookup
                // use the same key.
                CmvProjectFinancialType type = CmvProjectFinancialType.Termal_Energy;
                CmvProjectFinancial energyObj = new CmvProjectFinancial(projectVersion.EroiEnergyReadings, type);
                // With no matching group, this entry never gets the miscellaneous savings,
                // whatever the calculator type.
                if (tcoCalculatorTypeGroup != null)
                {
                    // The Boiler and ClosedLoop groups feed the same savings to both this entry
                    // and the electrical one. For example, a Boiler version with a cost reading of
                    // 500 and both energy reading sets gives ExpenseSavings 500 on both entries.
                    if (tcoCalculatorTypeGroup.Id.Equals("Boiler", StringComparison.OrdinalIgnoreCase) || tcoCalculatorTypeGroup.Id.Equals("ClosedLoop", StringComparison.OrdinalIgnoreCase))
                    {
                        if (miscellaneousCost_Savings != null)
                        {
                            energyObj.ExpenseSavings = miscellaneousCost_Savings.NumericDisplayValue;
                        }
                        if (miscellaneousCapital_Savings != null)
                        {
                            energyObj.CapatialSavings = miscellaneousCapital_Savings.NumericDisplayValue;
                        }
                    }
                }

                // The lookup uses the same Termal_Energy key that built the entry.
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(type))
                {
                    Guid energyGuid = cmvProjectFiancialGuids[type];
                    if (energyGuid != Guid.Empty)
                    {
                        energyObj.Id = energyGuid;
                    }
                }
                CmvProjectFinancial.Add(energyObj);
            }

            if (projectVersion.EroiElectricalEnergyReadings != null && projectVersion.EroiElectricalEnergyReadings.Any())
            {
                // The AmmoniaCondensers test is only reached inside the group check below. An
                // ammonia calculator type that belongs to no group therefore gets no savings on
                // this entry.
                bool isAmmonia = projectVersion.CalculatorType.Id.Equals("AmmoniaCondensers", StringComparison.OrdinalIgnoreCase);
                CmvProjectFinancialType type = CmvProjectFinancialType.Electrical_Energy;
                CmvProjectFinancial electricalObj = new CmvProjectFinancial(projectVersion.EroiElectricalEnergyReadings, type);
                if (tcoCalculatorTypeGroup != null)
                {
                    // The Boiler and ClosedLoop groups, or the ammonia type, qualify. The values
                    // are the same readings used by the energy block above.
                    if (tcoCalculatorTypeGroup.Id.Equals("Boiler", StringComparison.OrdinalIgnoreCase) || tcoCalculatorTypeGroup.Id.Equals("ClosedLoop", StringComparison.OrdinalIgnoreCase) || isAmmonia)
                    {
                        if (miscellaneousCost_Savings != null)
                        {
                            electricalObj.ExpenseSavings = miscellaneousCost_Savings.NumericDisplayValue;
                        }
                        if (miscellaneousCapital_Savings != null)
                        {
                            electricalObj.CapatialSavings = miscellaneousCapital_Savings.NumericDisplayValue;
                        }
                    }
                }
                // The Id is reused under the Electrical_Energy key with the same non-empty rule as
                // the other categories.
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(type))
                {
                    Guid electricalGuid = cmvProjectFiancialGuids[type];
                    if (electricalGuid != Guid.Empty)
                    {
                        electricalObj.Id = electricalGuid;
                    }
                }
                CmvProjectFinancial.Add(electricalObj);
            }

            // Air, like all the categories after it, takes readings and an optional reused Id, but
            // never the miscellaneous savings.
            if (projectVersion.EroiAirQualityReadings != null && projectVersion.EroiAirQualityReadings.Any())
            {
                CmvProjectFinancial airObj = new CmvProjectFinancial(projectVersion.EroiAirQualityReadings, CmvProjectFinancialType.Air);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Air))
                {
                    Guid airGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Air];
                    if (airGuid != Guid.Empty)
                    {
                        airObj.Id = airGuid;
                    }
                }
                CmvProjectFinancial.Add(airObj);
            }

            // Reliability entries follow the plain pattern: added only when readings exist, with
            // the Id taken from the dictionary when present and non-empty.
            if (projectVersion.EroiReliabilityReadings != null && projectVersion.EroiReliabilityReadings.Any())
            {
                CmvProjectFinancial reliabilityObj = new CmvProjectFinancial(projectVersion.EroiReliabilityReadings, CmvProjectFinancialType.Reliability);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Reliability))
                {
                    Guid reliabilityGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Reliability];
                    if (reliabilityGuid != Guid.Empty)
                    {
                        reliabilityObj.Id = reliabilityGuid;
                    }
                }
                CmvProjectFinancial.Add(reliabilityObj);
            }

            // The productivity readings map to the Productivity type. The local name laborObj has
            // no effect on the mapping.
            if (projectVersion.EroiProductivityReadings != null && projectVersion.EroiProductivityReadings.Any())
            {
                CmvProjectFinancial laborObj = new CmvProjectFinancial(projectVersion.EroiProductivityReadings, CmvProjectFinancialType.Productivity);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Productivity))
                {
                    Guid laborGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Productivity];
                    if (laborGuid != Guid.Empty)
                    {
                        laborObj.Id = laborGuid;
                    }
                }
                CmvProjectFinancial.Add(laborObj);
            }

            // The profitability readings map to the Profibitality type, and that same key is used
            // for the Id lookup.
            if (projectVersion.EroiProfitabilityReadings != null && projectVersion.EroiProfitabilityReadings.Any())
            {
                CmvProjectFinancial optimizationObj = new CmvProjectFinancial(projectVersion.EroiProfitabilityReadings, CmvProjectFinancialType.Profibitality);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Profibitality))
                {
                    Guid optimizationGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Profibitality];
                    if (optimizationGuid != Guid.Empty)
                    {
                        optimizationObj.Id = optimizationGuid;
                    }
                }
                CmvProjectFinancial.Add(optimizationObj);
            }

            // The reduced-cost readings map to Reduced_Cost, and the Id is reused under that key.
            if (projectVersion.EroiReducedCostReadings != null && projectVersion.EroiReducedCostReadings.Any())
            {
                CmvProjectFinancial rcObj = new CmvProjectFinancial(projectVersion.EroiReducedCostReadings, CmvProjectFinancialType.Reduced_Cost);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Reduced_Cost))
                {
                    Guid rcGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Reduced_Cost];
                    if (rcGuid != Guid.Empty)
                    {
                        rcObj.Id = rcGuid;
                    }
                }
                CmvProjectFinancial.Add(rcObj);
            }

            // The productivity-chemistry readings map to the Chemistry type, not to Productivity,
            // so they form their own entry.
            if (projectVersion.EroiProductivityChemistryReadings != null && projectVersion.EroiProductivityChemistryReadings.Any())
            {
                CmvProjectFinancial pcObj = new CmvProjectFinancial(projectVersion.EroiProductivityChemistryReadings, CmvProjectFinancialType.Chemistry);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Chemistry))
                {
                    Guid pcGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Chemistry];
                    if (pcGuid != Guid.Empty)
                    {
                        pcObj.Id = pcGuid;
                    }
                }
                CmvProjectFinancial.Add(pcObj);
            }

            // The compliance readings map to the Compliance type, with the same non-empty Guid
            // rule for the Id.
            if (projectVersion.EroiComplianceReadings != null && projectVersion.EroiComplianceReadings.Any())
            {
                CmvProjectFinancial ulbObj = new CmvProjectFinancial(projectVersion.EroiComplianceReadings, CmvProjectFinancialType.Compliance);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Compliance))
                {
                    Guid ulbGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Compliance];
                    if (ulbGuid != Guid.Empty)
                    {
                        ulbObj.Id = ulbGuid;
                    }
                }
                CmvProjectFinancial.Add(ulbObj);
            }

            // The product quality readings map to ProductQuality, and an empty dictionary Guid
            // leaves the constructed Id.
            if (projectVersion.EroiQualityProductReadings != null && projectVersion.EroiQualityProductReadings.Any())
            {
                CmvProjectFinancial qualityProductObj = new CmvProjectFinancial(projectVersion.EroiQualityProductReadings, CmvProjectFinancialType.ProductQuality);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.ProductQuality))
                {
                    Guid qualityProductGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.ProductQuality];
                    if (qualityProductGuid != Guid.Empty)
                    {
                        qualityProductObj.Id = qualityProductGuid;
                    }
                }
                CmvProjectFinancial.Add(qualityProductObj);
            }

            // This is the last block, so a raw-materials entry, when present, always ends the
            // list. A version with no readings at all yields an empty list.
            if (projectVersion.EroiProductivityRawMaterialsReadings != null && projectVersion.EroiProductivityRawMaterialsReadings.Any())
            {
                CmvProjectFinancial prmObj = new CmvProjectFinancial(projectVersion.EroiProductivityRawMaterialsReadings, CmvProjectFinancialType.Productivity_Raw_Materials);
                if (cmvProjectFiancialGuids != null && cmvProjectFiancialGuids.Any() && cmvProjectFiancialGuids.ContainsKey(CmvProjectFinancialType.Productivity_Raw_Materials))
                {
                    Guid rmpGuid = cmvProjectFiancialGuids[CmvProjectFinancialType.Productivity_Raw_Materials];
                    if (rmpGuid != Guid.Empty)
                    {
                        prmObj.Id = rmpGuid;
                    }
                }
                CmvProjectFinancial.Add(prmObj);
            }
        }
    }
}
