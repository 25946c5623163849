/*
 * Checks ProjectVersion's handling of TCO parameter readings. This covers building readings from a
 * Setup, unit display for the chosen measurement system, recalculation links between readings,
 * resync, clone and copy, table row compaction, and building a CmvProject from eROI and savings
 * readings. MakeSetup gives one group of four parameters and two calculations: Switch drives
 * Optional through a One_To_One calculation, and Volume feeds VolumeCopy through a
 * Unit_Conversion. Synced makes a version for that setup in the chosen unit system.
 */
using System.Collections.Generic;
using System.Linq;
using Bratero.CybeDor.Azure.Core.Library.Base.Core.Community;
using Bratero.EnvisionPlatform.Library.Base.Crm;
using Bratero.EnvisionPlatform.Library.Model.Crm;
using Bratero.EnvisionPlatform.Library.Model.Tco;
using Xunit;

namespace Envision.Tests
{
    public class ProjectVersionTests
    {
        /// <summary>
        /// A new Setup is built on every call, so a resync receives separate objects with the same
        /// definition.
        /// </summary>
        private static Setup MakeSetup()
        {
            return new Setup
            {
                Generic = new List<TcoParameterGroup>
                {
                    new TcoParameterGroup
                    {
                        Parameters = new List<TcoParameter>
                        {
                            new TcoParameter { Id = "Switch", DefaultValue = 1 },
                            new TcoParameter { Id = "Volume", UsageKey = "Volume", DefaultValue = 2 },
                            new TcoParameter { Id = "Optional" },
                            new TcoParameter { Id = "VolumeCopy", UsageKey = "Volume" },
                        }
                    }
                },
                ParameterCalculations = new List<TcoCalculation>
                {
                    new TcoCalculation { CalculationType = CalculationType.One_To_One, InputParameters = new List<string> { "Switch" }, OutputParameters = new List<string> { "Optional" } },
                    new TcoCalculation { CalculationType = CalculationType.Unit_Conversion, InputParameters = new List<string> { "Volume" }, OutputParameters = new List<string> { "VolumeCopy" } },
                }
            };
        }

        private static ProjectVersion Synced(UnitsofMeasureSystem units)
        {
            // CalculatorTypeId names the calculator whose class name is expected in each reading's
            // AssemblyClass.
            var version = new ProjectVersion { CalculatorTypeId = "CoolingWaterCycle", ProjectName = "Plant A", UnitOfMeasure = units };
            version.SyncProjectVersionWithSetup(MakeSetup());
            return version;
        }

        private static TcoParameterReading Reading(ProjectVersion v, string id) => v.GenericReadings.Single(r => r.ParameterId == id);

        [Fact]
        public void Sync_creates_prepared_readings_and_recalculate_links_them()
        {
            var version = Synced(UnitsofMeasureSystem.USCustomary);

            // There is one reading per parameter, four in all.
            Assert.Equal(4, version.GenericReadings.Count);
            Assert.Equal("gallon", Reading(version, "Volume").SubUnitSelected.Name);
            // The default 2 shows as 528.344 gallons, or 264.172 gallons per stored unit, which is
            // the number of US gallons in a cubic metre.
            Assert.Equal(528.344, Reading(version, "Volume").NumericDisplayValue.Value, 3);
            Assert.Equal("Bratero.EnvisionPlatform.Library.Calculation.Tco.CoolingWaterCycle", Reading(version, "Volume").AssemblyClass);
            Assert.True(Reading(version, "Optional").IsEnabled);

            // After RecalculateReadings, VolumeCopy holds Volume's value 2. From then on, a change
            // to Volume (here 5) reaches VolumeCopy without another call.
            version.RecalculateReadings();
            Assert.Equal(2.0, Reading(version, "VolumeCopy").NumericValue);

            Reading(version, "Volume").NumericValue = 5;
            Assert.Equal(5.0, Reading(version, "VolumeCopy").NumericValue);
        }

        [Fact]
        public void Switch_value_two_disables_and_one_enables_the_output()
        {
            var version = Synced(UnitsofMeasureSystem.Metric);
            // In the metric system the same reading is displayed in liters.
            Assert.Equal("liter", Reading(version, "Volume").SubUnitSelected.Name);

            // Through the One_To_One calculation, setting Switch to 2 disables Optional and
            // setting it back to 1 enables it again.
            Reading(version, "Switch").NumericValue = 2;
            Assert.False(Reading(version, "Optional").IsEnabled);
            Reading(version, "Switch").NumericValue = 1;
            Assert.True(Reading(version, "Optional").IsEnabled);
        }

        [Fact]
        public void Resync_keeps_entered_values_and_subunits()
        {
            var version = Synced(UnitsofMeasureSystem.USCustomary);
            Reading(version, "Volume").NumericValue = 7;

            // Syncing again with a fresh Setup keeps the reading count at four, and keeps both the
            // entered 7 and the gallon sub-unit.
            version.SyncProjectVersionWithSetup(MakeSetup());

            Assert.Equal(4, version.GenericReadings.Count);
            Assert.Equal(7.0, Reading(version, "Volume").NumericValue);
            Assert.Equal("gallon", Reading(version, "Volume").SubUnitSelected.Name);
        }

        [Fact]
        public void Clone_is_equal_and_copy_is_a_new_project()
        {
            var version = Synced(UnitsofMeasureSystem.USCustomary);

            var clone = version.Clone();
            var copy = version.Copy();

            // The clone compares equal but holds its own reading objects, so changing one of them
            // afterwards makes it differ.
            Assert.True(clone.IsEqualTo(version));
            Assert.NotSame(version.GenericReadings[0], clone.GenericReadings[0]);
            // Copy makes a new project with a new ProjectId and "_copy" appended to the name, so
            // it does not compare equal.
            Assert.False(copy.IsEqualTo(version));
            Assert.Equal("Plant A_copy", copy.ProjectName);
            Assert.NotEqual(version.ProjectId, copy.ProjectId);

            clone.GenericReadings[1].NumericValue = 9;
            Assert.False(clone.IsEqualTo(version));
        }

        [Fact]
        public void Table_rows_after_a_row_without_readings_keep_their_values()
        {
            // Row 2 has no readings at all, so row 3's readings already sit in the first free slots.
            var version = new ProjectVersion
            {
                TableParameterReadings = new List<TcoParameterReading>
                {
                    new TcoParameterReading { ParameterId = "Flow_1", NumericValue = 10 },
                    new TcoParameterReading { ParameterId = "Flow_3", NumericValue = 30, StringValue = "Tower B" },
                }
            };

            // After the call, the values stay 10 and 30 in their order, and Flow_3's StringValue
            // stays with its reading.
            version.SwapTableParameterReadingRow();

            Assert.Equal(new double?[] { 10, 30 }, version.TableParameterReadings.Select(r => r.NumericValue));
            Assert.Equal("Tower B", version.TableParameterReadings[1].StringValue);
        }

        [Fact]
        public void Crm_project_takes_eroi_savings_per_category()
        {
            var version = new ProjectVersion { CalculatorType = new CalculatorType("CoolingWaterCycle"), ProjectName = "Plant A" };
            version.EroiWaterReadings.Add(new TcoParameterReading { ParameterId = "eROISavedWater_Cost", NumericValue = 1000 });
            version.EroiWaterReadings.Add(new TcoParameterReading { ParameterId = "eROISavedWater", NumericValue = 50 });
            version.SavingsReadings.Add(new TcoParameterReading { ParameterId = "MiscellaneousCost_Savings", NumericValue = 5 });

            // The eROI water cost reading becomes PotentialSavings, the saved-water amount becomes
            // UnitValue, and the miscellaneous cost savings become ExpenseSavings, all on a single
            // Water financial entry.
            var project = new CmvProject(version, null, System.Guid.Empty);

            var water = Assert.Single(project.CmvProjectFinancial);
            Assert.Equal(CmvProjectFinancialType.Water, water.Type);
            Assert.Equal(1000.0, water.PotentialSavings);
            Assert.Equal(50.0, water.UnitValue);
            Assert.Equal(5.0, water.ExpenseSavings);
            Assert.Equal("Plant A", project.Name);
        }
    }
}
