/*
 * Plain settings records for a data aggregator: the identifiers and keys used for provisioning,
 * the data-source tags per model, and the queue names per distributor. Every string starts as
 * string.Empty and the queue list starts empty, so they are not null unless assigned null.
 */
namespace Bratero.CorePlatform.Library.Model.Configurations
{
    public class DataAggregatorProvisioningConfiguration
    {
        public Guid Id { get; set; }
        public string DeviceKey { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string ModelNumber { get; set; } = string.Empty;
        public string AccountId { get; set; } = string.Empty;
        public string IotDeviceId { get; set; } = string.Empty;
        public string IotDeviceKey { get; set; } = string.Empty;
    }

    public class DataAggregatorDataSourceTag
    {
        public string id { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the other members, this list has no initializer, so it is null until set.
        /// </summary>
        public List<DataSourceTag>? DataSourceTags { get; set; }
    }

    public class DataSourceTag
    {
        public string ModelNumber { get; set; } = string.Empty;
        public string FriendlyName { get; set; } = string.Empty;
        public string EnvisionTag { get; set; } = string.Empty;
    }

    public class DistributorQueues
    {
        public string id { get; set; } = string.Empty;
        public List<string> queues { get; set; } = new List<string>();
    }
}
