/*
 * Model type over LiteConfiguratorRequestManagerEntity that adds no members, so it can be built
 * either empty or with every request field. The ten-argument constructor passes the request guid,
 * requester, data source id, requested and completed times, request, status and response type
 * codes, retry count and RequestSourceType to the base in the same order. Its parameters must
 * therefore stay aligned with the entity constructor's signature.
 */
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.CorePlatform.Library.Entity.Tracking;

namespace Bratero.CorePlatform.Library.Model.Tracking
{
    public class LiteConfiguratorRequestManager : LiteConfiguratorRequestManagerEntity
    {
        public LiteConfiguratorRequestManager() { }

        public LiteConfiguratorRequestManager(Guid requestGuid,
                                             long requestedBy,
                                             long datasourceCpId,
                                             DateTime requestedOn,
                                             DateTime completedOn,
                                             int requestType,
                                             int requestStatusType,
                                             int responseType,
                                             int retryCount,
                                             RequestSourceType requestSourceType) :
        base(requestGuid,
             requestedBy,
             datasourceCpId,
             requestedOn,
             completedOn,
             requestType,
             requestStatusType,
             responseType,
             retryCount,
             requestSourceType)
        {
        }
    }
}
