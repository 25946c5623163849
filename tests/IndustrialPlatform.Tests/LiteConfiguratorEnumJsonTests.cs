using Bratero.IndustrialPlatform.Library.Base.LiteConfigurator;
using Newtonsoft.Json;
using Xunit;

namespace IndustrialPlatform.Tests
{
    public class LiteConfiguratorEnumJsonTests
    {
        private class ManualControl
        {
            public ManualValueTypes Value { get; set; }
            public ManualControlOverridesTypes Override { get; set; }
        }

        [Fact]
        public void ManualControlEnums_RoundTripThroughNewtonsoftAsNames()
        {
            var json = JsonConvert.SerializeObject(new ManualControl { Value = ManualValueTypes.ON, Override = ManualControlOverridesTypes.ManualSetPoint });

            Assert.Equal("{\"Value\":\"ON\",\"Override\":\"ManualSetPoint\"}", json);
            var back = JsonConvert.DeserializeObject<ManualControl>(json);
            Assert.Equal(ManualValueTypes.ON, back.Value);
            Assert.Equal(ManualControlOverridesTypes.ManualSetPoint, back.Override);
        }

        [Theory]
        [InlineData("{\"Value\":100,\"Override\":6}", ManualValueTypes.ON, ManualControlOverridesTypes.Timed)]
        [InlineData("{\"Value\":\"\",\"Override\":\"continuous\"}", ManualValueTypes.OFF, ManualControlOverridesTypes.Continuous)]
        public void ManualControlEnums_ReadNumbersEmptyTextAndAnyCase(string json, ManualValueTypes value, ManualControlOverridesTypes overrideType)
        {
            var back = JsonConvert.DeserializeObject<ManualControl>(json);

            Assert.Equal(value, back.Value);
            Assert.Equal(overrideType, back.Override);
        }
    }
}
