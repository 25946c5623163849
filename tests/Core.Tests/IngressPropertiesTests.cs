/*
 * Checks the typed property wrappers that read and write a message's properties held in a plain
 * dictionary. Each wrapper works on the dictionary it is given, so a new wrapper over the same
 * dictionary reads back what an earlier one wrote. The property bag is stored as one JSON string.
 * Typed values round-trip through string-valued dictionaries, keys are matched without regard to
 * case, and copying from a source can skip empty values. A further test checks that a weather
 * record deserialized from JSON keeps both humidity fields.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Telemetry;
using Bratero.CorePlatform.Library.Base.Telemetry.PropertyBag;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Xunit;

namespace Core.Tests
{
    public class IngressPropertiesTests
    {
        [Fact]
        public void WeatherRecord_KeepsItsSpecificHumidity()
        {
            // The short JSON names relHumAvg and spcHumAvg must land in two separate properties,
            // so the specific humidity is not lost to the relative one.
            var measures = Newtonsoft.Json.JsonConvert.DeserializeObject<Bratero.Industrial.Library.Model.Ingestion.WeatherMeasures>("{\"relHumAvg\":61.5,\"spcHumAvg\":7.25}");

            Assert.Equal(61.5, measures.humidity_relative_2m_pct);
            Assert.Equal(7.25, measures.humidity_specific_2m_gpkg);
        }

        [Fact]
        public void PropertyBag_IsStoredAsJsonUnderAreaKeyAndReadBack()
        {
            var message = new Dictionary<string, object>();
            var props = new IngressProperties(message);
            props.SetPropertyBagValue(PropertyBagKey.RollupLevel, PropertyBagValue.RollupLevel_Site);
            props.SetPropertyBagValue(PropertyBagKey.AdvisoryType, PropertyBagValue.AdvisoryType_Informational);

            // The whole bag is written as a single string under Ingress.PropertyBag, holding each
            // value's name.
            Assert.Contains("RollupLevel_Site", (string)message["Ingress.PropertyBag"]);

            // A fresh wrapper over the same dictionary proves the values come from the stored JSON
            // and not from the first wrapper's state.
            var read = new IngressProperties(message);
            Assert.Equal(PropertyBagValue.RollupLevel_Site, read.GetPropertyBagValue(PropertyBagKey.RollupLevel));
            Assert.Equal(PropertyBagValue.AdvisoryType_Informational, read.PropertyBag[PropertyBagKey.AdvisoryType]);
            // A key that was never set reads back as null.
            Assert.Null(read.GetPropertyBagValue(PropertyBagKey.LimsSampleTest));
        }

        [Fact]
        public void TypedProperties_RoundTripThroughStringMessage()
        {
            var message = new Dictionary<string, string>();
            var id = Guid.NewGuid();
            var received = new DateTime(2024, 3, 5, 14, 30, 0);
            new IngressProperties(message)
            {
                CorrelationId = id,
                ReceivedTimeUtc = received,
                TelemetryCategory = TelemetryCategory.Processed,
                Fragment = 3,
                DeviceId = "dev-1",
            };
            // PipelineProperties writes into the same dictionary under its own Pipeline prefix,
            // alongside the ingress values.
            new PipelineProperties(message) { Recipe = "R7" };

            var read = new IngressProperties(message);
            Assert.Equal(id, read.CorrelationId);
            Assert.Equal(received, read.ReceivedTimeUtc);
            Assert.Equal(TelemetryCategory.Processed, read.TelemetryCategory);
            Assert.Equal(3, read.Fragment);
            Assert.Equal("R7", message["Pipeline.Recipe"]);
            // A key stored in lower case, deviceid, is still found by DeviceId.
            Assert.Equal("dev-1", new IngressProperties(new Dictionary<string, string> { ["deviceid"] = "dev-1" }).DeviceId);
            // Values that were never set come back as their empty forms: null for the nullable
            // time and Guid.Empty for the group id.
            Assert.Null(read.EnqueuedTimeUtc);
            Assert.Equal(Guid.Empty, read.GroupId);
        }

        [Fact]
        public void Set_UpdatesAKeyStoredInOtherCase()
        {
            var message = new Dictionary<string, string> { ["deviceid"] = "dev-1" };

            // Setting the value replaces the entry under the existing lower-case key instead of
            // adding a second entry, so the dictionary keeps one item.
            var props = new IngressProperties(message) { DeviceId = "dev-2" };

            Assert.Equal("dev-2", props.DeviceId);
            Assert.Single(message);
        }

        [Fact]
        public void CopyFrom_SkipEmptyLeavesExistingValues()
        {
            var target = new Dictionary<string, string> { ["DeviceId"] = "keep" };
            var source = new Dictionary<string, object> { ["DeviceId"] = "", ["SiteId"] = 42L };

            // With skipEmpty the empty DeviceId in the source leaves keep in place, while the long
            // 42 is copied in as the string "42".
            var props = new IngressProperties(target, source, skipEmpty: true);

            Assert.Equal("keep", props.DeviceId);
            Assert.Equal("42", props.SiteId);
        }
    }
}
