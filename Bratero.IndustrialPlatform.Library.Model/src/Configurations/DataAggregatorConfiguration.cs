/*
 * Describes one data aggregator device: its context point, site and account, device identity and
 * keys, its endpoint and HTTP settings, and the tag sources it reads.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    using Newtonsoft.Json;

    using System;

    public class DataAggregatorConfiguration
    {
        /// <summary>
        /// Newtonsoft.Json writes and reads this property under the lowercase name id, while the
        /// other properties keep their C# names unless serializer settings change them.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }

        public long ContextPointId { get; set; }

        public string Type { get; set; }

        public string SerialNumber { get; set; }

        public string ModelNumber { get; set; }

        public string Platform { get; set; }

        public long SiteId { get; set; }

        public string AccountId { get; set; }

        public string EndPoint { get; set; }

        public string? IotHubConnectionString { get; set; }

        public string DeviceKey { get; set; }

        public string? IotDeviceId { get; set; }

        public string? IotDeviceKey { get; set; }

        public HttpEndpointConfig? HttpServer { get; set; }

        public string? DeviceCertificate { get; set; }

        /// <summary>
        /// Forms a tree in which each TagSource holds DataItems and each DataItem may hold
        /// DataAggregatorAlarms.
        /// </summary>
        public IList<TagSource> DataSources { get; set; }

        public string? DeviceName { get; set; }

        public string SourceIdentifier { get; set; }

        public bool IsDatasourceCreatedInOip { get; set; }

        public bool IsClimateIntelligence { get; set; }
    }
}
