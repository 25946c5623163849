/*
 * Records one change entry for a context point: the entry's own id, the affected context point, a
 * table name and an operation as free strings, and who created it and when. The constructor copies
 * each value, and nothing checks the operation text.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class SiteContextPointMapCdmUpdateEntity
    {
        public long SiteContextPointMapCdmUpdateId { get; set; }
        public long ContextPointId { get; set; }
        public string TableName { get; set; }
        public string Operation { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }

        public SiteContextPointMapCdmUpdateEntity()
        {

        }

        public SiteContextPointMapCdmUpdateEntity(long siteContextPointMapCdmUpdateId, long contextPointId, string tableName, string operation, long createdBy, DateTime createdOn)
        {
            SiteContextPointMapCdmUpdateId = siteContextPointMapCdmUpdateId;
            ContextPointId = contextPointId;
            TableName = tableName;
            Operation = operation;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
        }
    }
}
