/*
 * Deserializes a resource booking from either of two OData payload shapes: keys prefixed with brb.
 * or plain key names. Each public property has a private set-only twin bound to the alternate key.
 * Both members write the same value, so whichever key appears last in the JSON wins.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class ResourceBooking
    {
        [JsonProperty("@odata.etag")]
        public string ETag { get; set; }

        [JsonProperty("brb.name")]
        public string ResourceBookingNumber { get; set; }

        /// <summary>
        /// Json.NET binds this private member because of the attribute; having no getter, it is
        /// never written on serialization, so output uses the brb.-prefixed names.
        /// </summary>
        [JsonProperty("name")]
        private string ResourceBookingNumber1 { set { ResourceBookingNumber = value; } }


        [JsonProperty("brb.resource@OData.Community.Display.V1.FormattedValue")]
        public string ResourceName { get; set; }

        [JsonProperty("_resource_value@OData.Community.Display.V1.FormattedValue")]
        private string ResourceName1 { set { ResourceName = value; } }

        [JsonProperty("brb.endtime")]
        public DateTime EndTime { get; set; }

        [JsonProperty("endtime")]
        private DateTime EndTime1 { set { EndTime = value; } }

        [JsonProperty("brb.starttime")]
        public DateTime StartTime { get; set; }

        [JsonProperty("starttime")]
        private DateTime StartTime1 { set { StartTime = value; } }


        [JsonProperty("msdyn_workorderid")]
        public string ServiceVisitNumber { get; set; }

        /// <summary>
        /// Depending on which key the payload carries, ServiceVisitNumber receives either the raw
        /// work order id or its formatted display value.
        /// </summary>
        [JsonProperty("_msdyn_workorder_value@OData.Community.Display.V1.FormattedValue")]
        private string ServiceVisitNumber1 { set { ServiceVisitNumber = value; } }
    }
}
