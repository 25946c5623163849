/*
 * Tracks one configurator request identified by a GUID: who asked, for which datasource context
 * point, when it was requested and completed, and its type, status, response and retry count. The
 * constructor takes the type, status and response as plain integers and casts them to their enums.
 * The request source arrives already typed.
 */
using Bratero.CorePlatform.Library.Base.MultiConfig;
using System;

namespace Bratero.CorePlatform.Library.Entity.Tracking
{
    public class LiteConfiguratorRequestManagerEntity
    {
        public Guid RequestGuid { get; set; }
        public long RequestedBy { get; set; }
        public long DatasourceCpId { get; set; }
        public DateTime RequestedOn { get; set; }
        /// <summary>
        /// This is not nullable, so an unfinished request still holds a completion value. The empty
        /// constructor leaves it at DateTime.MinValue.
        /// </summary>
        public DateTime CompletedOn { get; set; }
        public LiteConfigRequestType RequestType { get; set; }
        public LiteConfigRequestStatusType RequestStatusType { get; set; }
        public LiteConfigResponseType ResponseType { get; set; }
        public int RetryCount { get; set; }
        public RequestSourceType RequestSourceType { get; set; }

        public LiteConfiguratorRequestManagerEntity() { }

        public LiteConfiguratorRequestManagerEntity
                (
                        Guid requestGuid,
                        long requestedBy,
                        long datasourceCpId,
                        DateTime requestedOn,
                        DateTime completedOn,
                        int requestType,
                        int requestStatusType,
                        int responseType,
                        int retryCount,
                        RequestSourceType requestSourceType
                )
        {
            RequestGuid = requestGuid;
            RequestedBy = requestedBy;
            DatasourceCpId = datasourceCpId;
            RequestedOn = requestedOn;
            CompletedOn = completedOn;
            // Enum casts do not check that the integer matches a defined member. An undefined
            // value such as 99 is kept as it is.
            RequestType = (LiteConfigRequestType)requestType;
            RequestStatusType = (LiteConfigRequestStatusType)requestStatusType;
            ResponseType = (LiteConfigResponseType)responseType;
            RetryCount = retryCount;
            RequestSourceType = requestSourceType;
        }
    }
}
