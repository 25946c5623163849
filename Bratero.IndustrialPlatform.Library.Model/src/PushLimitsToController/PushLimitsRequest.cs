/*
 * Builds a limits-push request record by filling the members inherited from
 * LiteConfiguratorRequestManagerEntity from raw ids, timestamps and integer codes.
 */
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.CorePlatform.Library.Entity.Tracking;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController
{
    public class PushLimitsRequest : LiteConfiguratorRequestManagerEntity
    {
        #region constructor

        public PushLimitsRequest()
        {

        }

        /// <summary>
        /// Chains to the nine-argument constructor first, so all the shared members are set before
        /// RequestSourceType is added.
        /// </summary>
        public PushLimitsRequest(
            Guid requestGuid,
            long requestedBy,
            long datasouceCpId,
            DateTime requestedOn,
            DateTime completedOn,
            int requestType,
            int requestStatusType,
            int responseType,
            int retryCount,
            int requestSourceType)
            : this(requestGuid, requestedBy, datasouceCpId, requestedOn, completedOn, requestType, requestStatusType, responseType, retryCount)
        {
            // Casting an int to an enum does not check it, so a code with no matching member is
            // stored as that raw number.
            RequestSourceType = (RequestSourceType)requestSourceType;
        }

        public PushLimitsRequest(
            Guid requestGuid,
            long requestedBy,
            long datasouceCpId,
            DateTime requestedOn,
            DateTime completedOn,
            int requestType,
            int requestStatusType,
            int responseType,
            int retryCount)
        {
            RequestGuid = requestGuid;
            RequestedBy = requestedBy;
            DatasourceCpId = datasouceCpId;
            RequestedOn = requestedOn;
            CompletedOn = completedOn;
            // The three status codes are cast the same way, so an unknown int stays as a raw enum
            // value. The parameter datasouceCpId fills DatasourceCpId.
            RequestType = (LiteConfigRequestType)requestType;
            RequestStatusType = (LiteConfigRequestStatusType)requestStatusType;
            ResponseType = (LiteConfigResponseType)responseType;
            RetryCount = retryCount;
        }
        #endregion
    }
}
