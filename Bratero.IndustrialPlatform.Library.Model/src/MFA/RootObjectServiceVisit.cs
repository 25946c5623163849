/*
 * Maps one OData work-order record: its etag, formatted status and signer, id, number and summary.
 * The expanded bookings navigation is typed by the caller through T, so the same class fits
 * whatever shape that navigation is deserialized into.
 */
using Newtonsoft.Json;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class RootObjectServiceVisit<T>
    {

        [JsonProperty("@odata.etag")]
        public string Etag { get; set; }

        [JsonProperty("_msdyn_reportedbycontact_value@OData.Community.Display.V1.FormattedValue")]
        public string SignedByUser { get; set; }

        /// <summary>
        /// Typed as Object, so a null or non-date value deserializes without failing; consumers
        /// must check the runtime type before using it.
        /// </summary>
        [JsonProperty("ecl_firstcommitteddatelocal")]
        public Object ServiceVisitCommitedDate { get; set; }

        [JsonProperty("msdyn_workorderid")]
        public string ServiceVisitId { get; set; }

        [JsonProperty("ecl_datecompletedbytechnician")]
        public Object ServiceVisitCompletedByTechnician { get; set; }

        [JsonProperty("msdyn_name")]
        public string ServiceVisitNumber { get; set; }

        [JsonProperty("msdyn_systemstatus@OData.Community.Display.V1.FormattedValue")]
        public string ServiceVisitStatus { get; set; }

        [JsonProperty("msdyn_workordersummary")]
        public string PurposeOfVisit { get; set; }

        public T msdyn_msdyn_workorder_bookableresourcebooking_WorkOrder { get; set; }
    }
}
