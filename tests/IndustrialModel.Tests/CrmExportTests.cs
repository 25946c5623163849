/*
 * Checks how a TCO project version becomes a CRM project with one financial line per savings
 * category. The Version helper fills water, energy and miscellaneous readings. The CmvProject
 * constructor maps these onto Water and Termal_Energy lines and takes line ids from an optional
 * dictionary. The calculator type decides which line, if any, receives the miscellaneous savings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.IndustrialPlatform.Library.Base.Crm;
using Bratero.IndustrialPlatform.Library.Model.Crm;
using Bratero.IndustrialPlatform.Library.Model.Tco;
using Xunit;

namespace IndustrialModel.Tests
{
    public class CrmExportTests
    {
        /// <summary>
        /// Currency is optional; here only the cost readings carry one.
        /// </summary>
        private static TcoParameterReading Reading(string id, double value, CurrencyEntity currency = null) =>
            new TcoParameterReading { ParameterId = id, NumericValue = value, Currency = currency };

        private static TcoProjectVersion Version(string calculatorTypeId)
        {
            var usd = new CurrencyEntity("USD", "US Dollar", "$");
            var version = new TcoProjectVersion
            {
                CalculatorType = new TcoCalculatorType(calculatorTypeId),
                ProjectName = "Tower 1",
                AccountName = "12345/Plant A",
                CmvProjectGuid = Guid.NewGuid()
            };
            // The savings type is stored as a numeric reading, so the enum is cast to double.
            version.EroiWaterReadings.AddRange(new[]
            {
                Reading("eROISavedWater", 100),
                Reading("eROISavedWater_Cost", 2500, usd),
                Reading("eROISavedWater_AnnualSavingsType", (double)CmvAnnualSavingsType.Cost_Savings)
            });
            // Energy has only a cost reading, so its line is expected to have no UnitValue.
            version.EroiEnergyReadings.Add(Reading("eROISavedEnergy_Cost", 800, usd));
            version.SavingsReadings.Add(Reading("MiscellaneousCost_Savings", 40));
            return version;
        }

        [Fact]
        public void ProjectCarriesOneFinancialLinePerEroiCategory()
        {
            var version = Version("CoolingWaterCycle");
            var waterGuid = Guid.NewGuid();
            var userId = Guid.NewGuid();

            // Only Water has a preset id. The account number is the text before the slash in
            // "12345/Plant A".
            var project = new CmvProject(version, new Dictionary<CmvProjectFinancialType, Guid> { [CmvProjectFinancialType.Water] = waterGuid }, userId);

            Assert.Equal(version.CmvProjectGuid, project.Id);
            Assert.Equal(CmvProjectStageType.Identified, project.Stage);
            Assert.Equal("12345", project.AccountNumber);
            Assert.Equal(userId, project.CrmUserId);
            Assert.Equal(new[] { CmvProjectFinancialType.Water, CmvProjectFinancialType.Termal_Energy }, project.CmvProjectFinancial.Select(f => f.Type));

            // The water line takes 100 as UnitValue, 2500 as PotentialSavings with its USD
            // currency, and the savings type read back from its double.
            var water = project.CmvProjectFinancial[0];
            Assert.Equal(waterGuid, water.Id);
            Assert.Equal(100, water.UnitValue);
            Assert.Equal(2500, water.PotentialSavings);
            Assert.Equal("USD", water.Currency.CurrencyCode);
            Assert.Equal(CmvAnnualSavingsType.Cost_Savings, water.AnnualSavingsType);
            // CoolingWaterCycle puts the miscellaneous savings on the water line only.
            Assert.Equal(40, water.ExpenseSavings);
            Assert.Null(project.CmvProjectFinancial[1].ExpenseSavings);
            Assert.Null(project.CmvProjectFinancial[1].UnitValue);
        }

        /// <summary>
        /// ClosedLoopLeaksHotWater moves the 40 to the energy line, and an unknown calculator puts
        /// it on neither. A null id map and an empty user id are both accepted.
        /// </summary>
        [Theory]
        [InlineData("ClosedLoopLeaksHotWater", null, 40.0)]
        [InlineData("UnknownCalculator", null, null)]
        public void CalculatorGroupDecidesWhereMiscellaneousSavingsGo(string calculatorTypeId, double? waterSavings, double? energySavings)
        {
            var project = new CmvProject(Version(calculatorTypeId), null, Guid.Empty);

            Assert.Equal(waterSavings, project.CmvProjectFinancial.Single(f => f.Type == CmvProjectFinancialType.Water).ExpenseSavings);
            Assert.Equal(energySavings, project.CmvProjectFinancial.Single(f => f.Type == CmvProjectFinancialType.Termal_Energy).ExpenseSavings);
        }

        [Fact]
        public void FinancialLineFromEmptyReadingsKeepsDefaults()
        {
            // With no readings, the line is expected to keep the enum's default Type and no
            // PotentialSavings, whatever type was passed.
            var line = new CmvProjectFinancial(new List<TcoParameterReading>(), CmvProjectFinancialType.Water);

            Assert.Equal(default, line.Type);
            Assert.Null(line.PotentialSavings);
        }
    }
}
