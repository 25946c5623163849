/*
 * Checks InventoryUtility's conversion of inventory readings to base units before saving, and how
 * Mde.Source picks its display name.
 */
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory;
using Xunit;

namespace Envision.Tests
{
    public class InventoryTests
    {
        [Fact]
        public void Tank_readings_are_saved_in_gallons_kilograms_or_counts()
        {
            // 378.5411784 liters is exactly 100 US gallons and 10 pounds is about 4.5359
            // kilograms. Drums are counted as they are.
            var readings = new List<InventoryReadingModel>
            {
                new InventoryReadingModel { BaseUnit = "Volume", SubUnit = "liter", ReadingValue = 378.5411784 },
                new InventoryReadingModel { BaseUnit = "Mass_Inventory", SubUnit = "pound", ReadingValue = 10 },
                new InventoryReadingModel { BaseUnit = "unit", SubUnit = "drum", ReadingValue = 4 },
            };

            // The readings are changed in place: each value is converted and BaseUnit is set to
            // the matching "_Inventory" name.
            InventoryUtility.ConvertToBaseUnitBeforeSave(0, readings);

            Assert.Equal(100.0, readings[0].ReadingValue, 4);
            Assert.Equal("Volume_Inventory", readings[0].BaseUnit);
            Assert.Equal(4.5359, readings[1].ReadingValue, 4);
            Assert.Equal("Mass_Inventory", readings[1].BaseUnit);
            Assert.Equal(4.0, readings[2].ReadingValue);
            Assert.Equal("Count_Inventory", readings[2].BaseUnit);
        }

        [Fact]
        public void Source_name_comes_from_the_Mde_resources_when_a_key_is_given()
        {
            // A resource key gives the resource text; a blank key leaves the raw name.
            Assert.Equal("Grab Sample", new Bratero.EnvisionPlatform.Library.Model.Mde.Source(1, true, "raw", "Source_GrabSample").SourceName);
            Assert.Equal("raw", new Bratero.EnvisionPlatform.Library.Model.Mde.Source(1, true, "raw", " ").SourceName);
        }

        [Fact]
        public void A_reading_without_subunit_is_rejected()
        {
            var reading = new InventoryReadingModel { BaseUnit = "Volume", SubUnit = " ", ReadingValue = 1 };
            // A blank SubUnit leaves no unit to convert from, and the conversion is expected to
            // raise ArgumentException.
            Assert.Throws<System.ArgumentException>(() => InventoryUtility.ConvertToBaseUnitBeforeSave(0, reading));
        }
    }
}
