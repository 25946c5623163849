/*
 * Holds a smaller set of the DataAggregatorConfiguration fields: id, device key, serial and model
 * numbers, account, and an optional device id and key. Unlike that class, its Id has no Json name
 * attribute.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class DataAggregatorProvisioningConfiguration
    {
        public Guid Id { get; set; }

        public string DeviceKey { get; set; }

        public string SerialNumber { get; set; }

        public string ModelNumber { get; set; }

        public string AccountId { get; set; }

        public string? IotDeviceId { get; set; }

        public string? IotDeviceKey { get; set; }
    }
}
