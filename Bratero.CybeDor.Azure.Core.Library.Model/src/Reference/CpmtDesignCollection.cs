/*
 * Wraps one CpmtDesign as its design parameters, together with a design date range, a partition
 * value and an identity, with JSON names set for Newtonsoft serialization.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference
{
    public class CpmtDesignCollection
    {
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }

        public string PartitionBy { get; set; }

        [JsonProperty("ident")]
        public Telemetry.Cooked.Identity Identity { get; private set; }

        [JsonProperty("designDateTimeRange")]
        public Base.DateTimeRange DateTimeRange { get; set; }

        [JsonProperty("designParameters")]
        public CpmtDesign cpmtDesignParameter { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="CpmtDesignCollection"/> class.
        /// </summary>
        public CpmtDesignCollection()
        {
            // Each new wrapper gets a random Guid and a fresh identity; PartitionBy, DateTimeRange
            // and the design itself stay null until assigned.
            Id = Guid.NewGuid();
            Identity = new Telemetry.Cooked.Identity();
        }

    }
}
