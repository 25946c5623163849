/*
 * Checks how ManagedController derives connection flags from the phase-one answers, and how it
 * copies server-side values into another controller.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using Bratero.EnvisionPlatform.Library.Base.DeviceManagement;
using Bratero.EnvisionPlatform.Library.Model.DeviceManagement;
using Xunit;

namespace Envision.Tests
{
    public class ManagedControllerTests
    {
        [Fact]
        public void Phase_one_answers_give_the_connection_flags()
        {
            // With this CustomerNetworkConnected value the test expects ModbusToPlcOrDcs to follow
            // IsModbus485Connected, AnalogOrDigital to follow IsDigitalInputConnected and
            // InternetViaCustomer to follow IsEthernetConnected.
            var controller = new ManagedController(ControllerType.Nxc, "NX-1")
            {
                CustomerNetworkConnected = (TriState)1,
                IsModbus485Connected = true,
                IsDigitalInputConnected = false,
                IsEthernetConnected = true
            };

            controller.UpdateFromPhaseOne();

            Assert.True(controller.ModbusToPlcOrDcs);
            Assert.False(controller.AnalogOrDigital);
            Assert.True(controller.InternetViaCustomer);
        }

        [Fact]
        public void Phase_one_flags_are_cleared_without_a_network()
        {
            // With CustomerNetworkConnected cast from 2, the flags become null even though
            // Ethernet is connected.
            var controller = new ManagedController(ControllerType.Nxc, "NX-1") { CustomerNetworkConnected = (TriState)2, IsEthernetConnected = true };

            controller.UpdateFromPhaseOne();

            Assert.Null(controller.InternetViaCustomer);
            Assert.Null(controller.ModbusToPlcOrDcs);
        }

        [Fact]
        public void Source_values_are_copied_and_territory_follows_the_facility()
        {
            // The location name is split: "1234" before the slash becomes SoldTo, "5678" after it
            // becomes ShipTo, and the text after the closing parenthesis and comma becomes
            // FacilityName.
            var source = new ManagedController(ControllerType.Ngc, "NG-7")
            {
                ControllerId = 42,
                FacilityId = 9,
                LocationFullName = "Acme Mills (1234/5678), Plant 2",
                SystemName = "Tower A",
                District = null,
                Territory = "T-1"
            };
            var dest = new ManagedController(ControllerType.Ngc, "NG-7") { District = "D-9", Territory = "old", IsNew = true, NeedUserUpdate = true };

            source.CopyNonAppControlledValuesTo(dest);

            Assert.Equal(42, dest.ControllerId);
            Assert.Equal("1234", dest.SoldTo);
            Assert.Equal("5678", dest.ShipTo);
            Assert.Equal("Plant 2", dest.FacilityName);
            // A null District on the source does not overwrite the destination's "D-9".
            Assert.Equal("D-9", dest.District);
            Assert.Equal("T-1", dest.Territory);
            // Copying also clears IsNew and NeedUserUpdate on the destination.
            Assert.False(dest.IsNew);
            Assert.False(dest.NeedUserUpdate);

            // With a negative FacilityId, Territory is not taken from the source and the
            // destination's is set to null.
            source.FacilityId = -3;
            source.CopyNonAppControlledValuesTo(dest);
            Assert.Null(dest.Territory);
        }
    }
}
