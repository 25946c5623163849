/*
 * Checks the water-data sheet of a new assessment. Init sets the creator, the sheet and phase
 * titles, and a back-reference from the sheet to its assessment. Rows built with the Water helper
 * feed the sheet's derived totals and per-type sums, and deleted rows are left out of them. The
 * rows are also put through a JSON round trip to see which conflict flags survive, and the last
 * test checks how a total cost becomes a unit cost.
 */
using System.Linq;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Model.Tpa;
using Newtonsoft.Json;
using Velrirel.Numerics.SI;
using Xunit;

namespace Envision.Tests
{
    public class TpaTests
    {
        /// <summary>
        /// Builds one water type; setting the unit cost also fills TotalCost (100 m³ at 2.0 gives
        /// 200), which the second test reads back after serialising.
        /// </summary>
        private static WaterTypeData Water(string name, double cubicMeters, double costPerCubicMeter)
        {
            var data = new WaterTypeData().Init();
            data.Description.Value = name;
            data.Volume.Value = new Volume(cubicMeters, Volume.Subunit.cubic_meter);
            data.SetCostPerCubicMeter(costPerCubicMeter);
            return data;
        }

        [Fact]
        public void A_new_assessment_has_titled_sheets()
        {
            var assessment = new Assessment().Init(7);

            Assert.Equal(7, assessment.CreatedBy);
            Assert.Equal("Water Data", assessment.Phases.Assessment.Sheets.WaterData.Title);
            Assert.Equal("Assessment", assessment.Phases.Assessment.Title);
            Assert.Same(assessment, assessment.Phases.Assessment.Sheets.WaterData.Assessment);
        }

        /// <summary>
        /// Row1 holds 100 m³ at 2.0 and 50 m³ at 1.0, so 150 m³ cost 200 + 50 = 250, or 250/150 ≈
        /// 1.667 per m³. Counting row2's 1000 m³ at 9.0 would swamp these figures. No out-types
        /// exist, so the out unit cost is null.
        /// </summary>
        [Fact]
        public void Water_sheet_totals_skip_deleted_rows_and_keep_edits_marked_offline()
        {
            var sheet = new Assessment().Init(1).Phases.Assessment.Sheets.WaterData;
            var row1 = new WaterDataRow().Init();
            row1.InTypes.Add(Water("City", 100, 2.0));
            row1.InTypes.Add(Water("Well", 50, 1.0));
            var row2 = new WaterDataRow().Init();
            row2.InTypes.Add(Water("City", 1000, 9.0));
            sheet.Rows.Add(row1);
            sheet.Rows.Add(row2);
            // Both rows were saved before going offline; a saved row is kept and marked deleted.
            sheet.Rows.ForEach(item => item.Conflict = ConflictType.None);
            sheet.Rows.Delete(row2);

            Assert.Equal(150.0, sheet.InTotalVolume[Volume.Subunit.cubic_meter], 6);
            Assert.Equal(250.0, sheet.InTotalCost, 6);
            Assert.Equal(250.0 / 150.0, sheet.InOverallCostPerCubicMeter.Value, 6);
            Assert.Equal(100.0, sheet.GetTotalInVolumeForType("City")[Volume.Subunit.cubic_meter], 6);
            Assert.Null(sheet.OutOverallCostPerCubicMeter);

            // After the round trip the deleted row is still at index 1, and the nested TotalCost
            // keeps its Modify flag because only the row-level Conflict was reset.
            var json = JsonConvert.SerializeObject(sheet.Rows);
            var restored = JsonConvert.DeserializeObject<SimpleConflictList<WaterDataRow>>(json);
            Assert.Equal(ConflictType.Delete, restored[1].Conflict);
            Assert.Equal(ConflictType.Modify, restored[0].Value.InTypes[0].Value.TotalCost.Conflict);
            Assert.Equal(200.0, restored[0].Value.InTypes[0].Value.TotalCost.Value);
        }

        /// <summary>
        /// 40 m³ for a total of 100 gives 100/40 = 2.5 per m³. A zero volume leaves the unit cost
        /// null instead of dividing by zero, replacing the 3 it started with.
        /// </summary>
        [Fact]
        public void Total_cost_sets_the_unit_cost_unless_the_volume_is_zero()
        {
            var data = Water("City", 40, 0);
            data.SetTotalCost(100);
            Assert.Equal(2.5, data.CostPerCubicMeter.Value);

            var empty = Water("Well", 0, 3);
            empty.SetTotalCost(100);
            Assert.Null(empty.CostPerCubicMeter.Value);
        }
    }
}
