/*
 * Checks model mapping: ReflectPropertyInfo.ReflectType copies the current IDataReader row into a
 * new object's properties, JSON deserialisation reads nested ContextPoint children, and
 * ContextPointLiteEntity builds a name from its stored name, type and subtype.
 */
using System;
using System.Data;
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.Cada;
using Bratero.CorePlatform.Library.Model.Cada.ATandT.Usage;
using Bratero.CorePlatform.Library.Model.Graph;
using Newtonsoft.Json;
using Xunit;

namespace Core.Tests
{
    public class ModelMappingTests
    {
        [Fact]
        public void ReflectType_FillsDataFieldPropertiesFromTheRowAndSkipsDbNull()
        {
            var table = new DataTable();
            table.Columns.Add("Iccid", typeof(string));
            table.Columns.Add("TotalKBUsage", typeof(decimal));
            table.Columns.Add("UsageDate", typeof(string));
            table.Columns.Add("RecordCreationDate", typeof(DateTime));
            table.Columns.Add("Carrier", typeof(long));
            table.Rows.Add("8901", 2048.5m, "2024-05-01", DBNull.Value, 3L);
            using var reader = table.CreateDataReader();
            // A data reader starts before the first row; Read moves onto it so ReflectType has
            // values to copy.
            reader.Read();

            var usage = ReflectPropertyInfo.ReflectType<SimDataUsage>(reader);

            // RecordCreationDate was DBNull in the row and stays at default(DateTime) instead of
            // failing.
            Assert.Equal(("8901", 2048.5, "2024-05-01", default(DateTime), 3), (usage.Iccid, usage.TotalKBUsage, usage.UsageDate, usage.RecordCreationDate, usage.Carrier));
        }

        [Fact]
        public void ContextPointChildrenAreReadAsContextPoints()
        {
            var point = JsonConvert.DeserializeObject<ContextPoint>(
                "{\"ContextPointId\":1,\"Children\":[{\"ContextPointId\":2,\"ContextPointName\":\"Tower\",\"Children\":[{\"ContextPointId\":3}]}]}");

            // Children at both levels come back typed as ContextPoint, down to the grandchild with
            // id 3.
            var child = Assert.IsType<ContextPoint>(Assert.Single(point.Children));
            Assert.Equal((2L, "Tower"), (child.ContextPointId, child.ContextPointName));
            Assert.Equal(3, Assert.Single(child.Children).ContextPointId);
        }

        [Theory]
        [InlineData(6000, 3, "foodandbeverage", "Food & Beverage")]
        [InlineData(6000, 2, "foodandbeverage", "foodandbeverage")]
        public void DivisionalAccountGroupPointsAreNamedByTheirDescription(int type, int subType, string stored, string expected)
        {
            // Type 6000 with subtype 3 maps the stored key to the description Food & Beverage;
            // with subtype 2 the stored name is kept.
            Assert.Equal(expected, new ContextPointLiteEntity(7, stored, 1, type, subType, "DAG").ContextPointName);
        }
    }
}
