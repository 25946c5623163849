/*
 * Carries one data-source context point: its id, site and corporate account ids, type and
 * parent-type names and numeric ids, DAG id, and a few optional equipment and service values. Each
 * constructor fills a different subset of the properties, and any property it does not set keeps
 * its default: 0 for numbers, null for strings and nullable fields. Two constructors chain into
 * the name-based one with zero ids. Dispose only marks the instance as disposed; it releases
 * nothing else.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DatasourceContextPoint : IDisposable
    {
        public long ContextPointId { get; set; }

        public long SiteContextPointId { get; set; }

        public long CorporateAccountId { get; set; }

        public string ContextPointType { get; set; }

        public string ContextPointSubType { get; set; }

        public string ContextPointParentType { get; set; }

        public string ContextPointParentSubType { get; set; }

        public string ContextPointName { get; set; }

        public int ContextPointTypeId { get; set; }

        public int ContextPointSubTypeId { get; set; }

        public long DagId { get; set; }

        /// <summary>
        /// Null means no service type was supplied; only the constructor that takes serviceTypeId
        /// sets it.
        /// </summary>
        public long? ServiceTypeId { get; set; }

        public long? IsEquipmentCreated { get; set; }

        public long? CurrentEquipmentEdgeWithDataSource { get; set; }

        /// <summary>
        /// Set only by the constructor that takes equipmentContextPointStatusTypeId, which may pass
        /// null itself.
        /// </summary>
        public int? EquipmentContextPointStatusTypeId { get; set; }

        public DatasourceContextPoint() { }

        /// <summary>
        /// Name-based form. ContextPointTypeId, ContextPointSubTypeId and DagId stay 0, and every
        /// nullable property stays null.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, long siteContextPointId, long corporateAccountId, string contextPointType, string contextPointSubType, string contextPointParentType, string contextPointParentSubType, string contextPointName)
        {
            ContextPointId = contextPointId;
            SiteContextPointId = siteContextPointId;
            CorporateAccountId = corporateAccountId;
            ContextPointType = contextPointType;
            ContextPointSubType = contextPointSubType;
            ContextPointParentType = contextPointParentType;
            ContextPointParentSubType = contextPointParentSubType;
            ContextPointName = contextPointName;
        }

        /// <summary>
        /// Same as the name-based form, but also sets the numeric type and subtype ids and DagId.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, long siteContextPointId, long corporateAccountId, string contextPointType, string contextPointSubType, string contextPointParentType, string contextPointParentSubType, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, long dagId)
        {
            ContextPointId = contextPointId;
            SiteContextPointId = siteContextPointId;
            CorporateAccountId = corporateAccountId;
            ContextPointType = contextPointType;
            ContextPointSubType = contextPointSubType;
            ContextPointParentType = contextPointParentType;
            ContextPointParentSubType = contextPointParentSubType;
            ContextPointName = contextPointName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            DagId = dagId;
        }

        /// <summary>
        /// Id-only form. Every string property (type, subtype, parent types, name) stays null.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long siteContextPointId, long corporateAccountId, long dagId)
        {
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteContextPointId = siteContextPointId;
            CorporateAccountId = corporateAccountId;
            DagId = dagId;
        }

        /// <summary>
        /// The int serviceTypeId is widened into the long? property, so objects built here always
        /// have a non-null ServiceTypeId.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long siteContextPointId, long corporateAccountId, long dagId, int serviceTypeId)
        {
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            SiteContextPointId = siteContextPointId;
            CorporateAccountId = corporateAccountId;
            DagId = dagId;
            ServiceTypeId = serviceTypeId;
        }

        /// <summary>
        /// Chains with corporateAccountId fixed at 0. For example, (5, 9, "LINE", ...) gives
        /// ContextPointId 5, SiteContextPointId 9 and CorporateAccountId 0.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, long siteContextPointId, string contextPointType, string contextPointSubType, string contextPointParentType, string contextPointParentSubType, string contextPointName)
            : this(contextPointId, siteContextPointId, 0, contextPointType, contextPointSubType, contextPointParentType, contextPointParentSubType, contextPointName)
        {
        }

        /// <summary>
        /// Chains through the site-level constructor with siteContextPointId 0, so both
        /// SiteContextPointId and CorporateAccountId end up 0.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, string contextPointType, string contextPointSubType, string contextPointParentType, string contextPointParentSubType, string contextPointName)
            : this(contextPointId, 0, contextPointType, contextPointSubType, contextPointParentType, contextPointParentSubType, contextPointName)
        {
        }

        /// <summary>
        /// Like the name-based form plus the equipment status id. The numeric type ids and DagId
        /// are left at 0.
        /// </summary>
        public DatasourceContextPoint(long contextPointId, long siteContextPointId, long corporateAccountId, string contextPointType, string contextPointSubType, string contextPointParentType, string contextPointParentSubType, string contextPointName, int? equipmentContextPointStatusTypeId)
        {
            ContextPointId = contextPointId;
            SiteContextPointId = siteContextPointId;
            CorporateAccountId = corporateAccountId;
            ContextPointType = contextPointType;
            ContextPointSubType = contextPointSubType;
            ContextPointParentType = contextPointParentType;
            ContextPointParentSubType = contextPointParentSubType;
            ContextPointName = contextPointName;
            EquipmentContextPointStatusTypeId = equipmentContextPointStatusTypeId;
        }

        /// <summary>
        /// Sets only ContextPointId; all other properties keep their defaults.
        /// </summary>
        public DatasourceContextPoint(long contextPointId) => ContextPointId = contextPointId;

        /// <summary>
        /// Turns true on the first Dispose call, so later calls skip the body.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// The only work here is flipping disposedValue. The disposing argument is not read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Tells the runtime not to run a finalizer for this object once Dispose has run.
            GC.SuppressFinalize(this);
        }
    }
}
