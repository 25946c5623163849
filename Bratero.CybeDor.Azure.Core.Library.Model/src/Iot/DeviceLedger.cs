namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using Newtonsoft.Json;

    /// <summary>Defines ledeger entry for tracking updates made against a device table.</summary>
    public class DeviceLedger
    {
        /// <summary>Gets or sets the External Device ID (Also known as Application ID).</summary>
        public string DeviceId { get; set; }

        /// <summary>Gets or sets the earliest Event Sequence Number recognized by the system.</summary>
        public long MinEventId { get; set; }

        /// <summary>Gets or sets the latest Event Sequence Nubmer recognized by the system.</summary>
        public long MaxEventId { get; set; }

        /// <summary>Gets or sets the Unique Update Identifier. Used Primarily in Azure Table Storage.</summary>
        [JsonIgnore]
        public string ETag { get; set; }
    }
}
