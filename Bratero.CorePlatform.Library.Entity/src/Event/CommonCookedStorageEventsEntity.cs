/*
 * Plain property bag for one stored event record: ids, a partition value, event type, site, a list
 * of event properties, a status string and audit fields, with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Entity.Event
{
    public class CommonCookedStorageEventsEntity
    {       
        public string Id { get; set; }       
        public long PartitionBy { get; set; }
        public long EventInstanceId { get; set; }
        public string EventType { get; set; }
        public long SiteId { get; set; }
        /// <summary>
        /// Nothing initializes this list, so it stays null until a caller assigns one.
        /// </summary>
        public List< EventProperties> EventProperties { get; set; }
        public string Status { get; set; }        
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
