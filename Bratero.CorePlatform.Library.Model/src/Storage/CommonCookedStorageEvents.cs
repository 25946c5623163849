/*
 * Event storage record whose fields all live on the base entity. The parameterless constructor
 * leaves them at their defaults, and the full constructor copies each argument into the matching
 * inherited property.
 */
using Bratero.CorePlatform.Library.Entity.Event;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class CommonCookedStorageEvents : CommonCookedStorageEventsEntity
    {
        public CommonCookedStorageEvents() { }

        /// <summary>
        /// Arguments map one to one onto inherited properties; none is checked here.
        /// </summary>
        public CommonCookedStorageEvents(String id, Int64 partitionBy, Int64 eventInstanceId, String eventType,
            Int64 siteId, List<EventProperties> eventProperties, String status, Int32 createdBy, DateTime createdDate,
            Int32 modifiedBy, DateTime modifiedOn)
        {
            Id = id;
            PartitionBy = partitionBy;
            EventInstanceId = eventInstanceId;
            EventType = eventType;
            SiteId = siteId;
            EventProperties = eventProperties;
            Status = status;
            CreatedBy = createdBy;
            CreatedDate = createdDate;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }

}
