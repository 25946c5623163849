/*
 * Pairs a site id with a service type number. The only constructor requires both values, so no
 * empty instance can be created.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Service
{
    public class ServiceEntity
    {
        public Int32 ServiceTypeId { get;  set; }
        public long SiteId { get; set; }

        public ServiceEntity (long siteId, Int32 serviceTypeId)
        {
            SiteId = siteId;
            ServiceTypeId = serviceTypeId;
        }
    }
}
