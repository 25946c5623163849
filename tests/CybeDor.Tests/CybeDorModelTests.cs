/*
 * Covers several model types: a CommonCooked JSON round trip through Newtonsoft with null members
 * left out, and CgwEvent's MAC conversions and Unix-seconds time. It also tests the end-node
 * configuration sub-commands, DimensionalUnitConverter by unit name, and CpmtDesign comparison and
 * merging. Two more tests cover a stored TemporalCollection with a null entry and DataAnnotations
 * validation of three entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Bratero.CorePlatform.Library.Base.Identity;
using Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot;
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.DimensionalUnit;
using Bratero.CybeDor.Azure.Core.Library.Model.Hierarchy;
using Bratero.CybeDor.Azure.Core.Library.Model.Pipeline;
using Bratero.CybeDor.Azure.Core.Library.Model.Reference;
using Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Iot;
using Newtonsoft.Json;
using Xunit;

namespace CybeDor.Tests
{
    public class CybeDorModelTests
    {
        [Fact]
        public void CommonCookedJsonRoundTripsAndOmitsNulls()
        {
            var cooked = new CommonCooked { Measures = new TemporalCollection<Dictionary<long, CookedMeasurement>>() };
            // The time indexer creates the entry on first access, so measurement 5 can be set
            // straight away.
            cooked.Measures[new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc)][5] = new CookedMeasurement(5, "pH", 7.25);
            // SetControllerInfo fills Identity and Metadata from the controller. The facility's
            // ShipTo is read back later as Metadata.ShipTo.
            cooked.SetControllerInfo(new ControllerLite
            {
                ControllerId = 42, SerialNo = "SN-1", ConTechId = ControllerTechnologyType.CoolingWater,
                Facility = new Facility { SoldTo = "1001", ShipTo = "2002" }
            });

            var json = cooked.ToJson();
            var back = JsonConvert.DeserializeObject<CommonCooked>(json);

            // Serialising the deserialised object gives the same text, so no member is lost or
            // reshaped in the round trip.
            Assert.Equal(json, back.ToJson());
            Assert.Equal(cooked.Id, back.Id);
            Assert.Equal(ContextUniverse.Controller, back.Identity.ContextUniverse);
            Assert.Equal(MeasurementUniverse.Standard, back.Identity.MeasurementUniverse);
            Assert.Equal("2002", back.Metadata.ShipTo);
            Assert.Equal(7.25, back.Measures.ByTime.Values.Single()[5].NumericValue);
            // No events were set, so the null member must be left out of the JSON.
            Assert.DoesNotContain("\"events\"", json);
        }

        [Fact]
        public void CgwEventExpandsAndRestoresTheMacAndReadsUnixSeconds()
        {
            // 86400 seconds after the Unix epoch is one day later, 1970-01-02.
            var evt = new CgwEvent { MacAddress = "0123456789abcDEF", UtcTimeSeconds = 86400 };

            evt.HackMac();
            // The 16 characters become the dashed form of 23 characters, written as two hex digits
            // per ASCII character, which gives 46. The expected prefix encodes the characters 0,
            // 1, dash, 2 and 3.
            Assert.Equal(46, evt.MacAddress.Length);
            Assert.StartsWith("30312d3233", evt.MacAddress);
            evt.UnhackMac();
            Assert.Equal("0123456789abcDEF", evt.MacAddress);

            evt.MacAddress = "01-23-45-67-89-ab-cd-ef";
            // A dashed MAC is also accepted. The dashes are removed, which leaves 16 characters.
            evt.UnhackMac();
            Assert.Equal("0123456789abcdef", evt.MacAddress);
            Assert.Equal(new DateTime(1970, 1, 2), evt.UtcTime);
        }

        [Fact]
        public void EndNodeSubCommandsCoverChangedSettingsWithAUserInEnumOrder()
        {
            // Only TransmitInterval and EventConfirmMode change a value and have a user id.
            // SerialNumber is unchanged, and BatteryVoltage has no user id.
            var config = new GarvolioEndNodeConfig
            {
                EventConfirmMode = new ConfigurationData<bool> { ConfigValue = false, UserValue = true, UserId = 5 },
                TransmitInterval = new ConfigurationData<int> { ConfigValue = 60, UserValue = 30, UserId = 5 },
                SerialNumber = new ConfigurationData<string> { ConfigValue = "A1", UserValue = "A1", UserId = 5 },
                BatteryVoltage = new ConfigurationData<float> { ConfigValue = 3.6f, UserValue = 3.3f }
            };

            var commands = config.GetEndNodeConfigSubCommand();

            // The commands come out in the enum's order, not in the order the settings are
            // declared.
            Assert.Equal(new[] { CgwConfigurationType.TransmitInterval, CgwConfigurationType.EventConfirmMode }, commands.Select(c => c.ConfigType));
            // Each value is the user value as a string, so a bool becomes True.
            Assert.Equal(new[] { "30", "True" }, commands.Select(c => c.Value));
            Assert.Empty(new GarvolioEndNodeConfig().GetEndNodeConfigSubCommand());
        }

        [Theory]
        [InlineData(1.0, "Length", "foot", "inch", 12.0)]
        [InlineData(2.0, "Volume", "gallon", "liter", 7.570823568)]
        // An empty target unit means the first Subunit member, cubic_meter.
        [InlineData(1000.0, "Volume", "liter", "", 1.0)]
        public void DimensionalUnitConverterConvertsByUnitNames(double value, string unit, string from, string to, double expected)
        {
            // For example, 2 gallons × 3.785411784 liters per gallon = 7.570823568 liters, matched
            // to six decimals.
            Assert.Equal(expected, DimensionalUnitConverter.Convert(value, unit, from, to), 6);
        }

        [Fact]
        public void DimensionalUnitConverterRejectsAnUnknownSubunit()
        {
            // An unknown subunit name throws rather than returning a value.
            Assert.Throws<ArgumentException>(() => DimensionalUnitConverter.Convert(1.0, "Length", "furlongs", "inch"));
        }

        [Fact]
        public void DesignComparesMarkedValuesAndOverwriteJoinsTheDateRanges()
        {
            CpmtDesign Design(double duty, DateTime start, DateTime end) => new CpmtDesign
            {
                DesignDuty = new Velrirel.Numerics.SI.Power(duty, Velrirel.Numerics.SI.Power.Subunit.watt),
                DesignWetBulb = new Velrirel.Numerics.SI.Temperature(start.Day, Velrirel.Numerics.SI.Temperature.Subunit.kelvin),
                StartDate = start, EndDate = end
            };
            var saved = Design(5e6, new DateTime(2024, 3, 1), new DateTime(2024, 6, 30));
            var changed = Design(5e6, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31));
            // The designs differ only in their dates, and Compare still calls them equal, so the
            // date range is not among the compared values.
            Assert.True(changed.Compare(saved));
            // A different design duty is a real difference, so Compare returns false.
            Assert.False(Design(6e6, saved.StartDate, saved.EndDate).Compare(saved));

            changed.OverwriteSameConfiguration(saved);
            // The merged range runs from the earlier start to the later end, and the saved
            // design's Id is kept.
            Assert.Equal((new DateTime(2024, 1, 1), new DateTime(2024, 6, 30), saved.Id), (changed.StartDate, changed.EndDate, changed.Id));
        }

        [Fact]
        public void StoredMeasuresWithANullEntryTakeNewReadings()
        {
            // The stored JSON has a timestamp whose dictionary is null.
            var stored = JsonConvert.DeserializeObject<TemporalCollection<Dictionary<long, CookedMeasurement>>>("{\"byTime\":{\"2024-05-01T12:00:00Z\":null}}");

            // The indexer must give a usable dictionary for that time instead of the stored null.
            stored[stored.ByTime.Keys.Single()][5] = new CookedMeasurement(5, "pH", 7.25);

            Assert.Equal(7.25, stored.ByTime.Values.Single()[5].NumericValue);
        }

        [Fact]
        public void AlarmStatesDataCollectorsAndAlarmMessagesPassValidation()
        {
            // Passing true validates all properties, so length and format attributes are checked
            // along with Required.
            bool Valid(object entity) => Validator.TryValidateObject(entity, new ValidationContext(entity), new List<ValidationResult>(), true);

            Assert.True(Valid(new MonitorAlarmState("plant-1/tower", "ph-high", true, new DateTime(2024, 5, 1))));
            Assert.True(Valid(new DataCollector { NodeName = "node-7", Comments = "Moved to the north tower." }));
            Assert.True(Valid(new Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry.ControllerAlarmMessageEntity { AlarmTip = "Check the probe.", EventId = 12 }));
        }
    }
}
