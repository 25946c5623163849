/*
 * Describes an offline asset span at a site. Several constructors serve different callers, and
 * each fills only its own subset of members, leaving the rest at their defaults. One constructor
 * derives a grouped system sub-type from a raw sub-type id, and another copies the type ids as
 * given. The last two record asset, data source and span ids with the offline window.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.CorePlatform.Library.Model.WaterServices
{
    public class OfflineAssets
    {
        public long SiteId { get; set; }
        public long ContextPointId { get; set; }
        public ContextPointType ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public int SystemTypeId { get; set; }
        public int SystemSubTypeId { get; set; }
        public DateTime StartOn { get; set; }
        /// <summary>
        /// The window runs from StartOn up to EndBefore; nothing here checks their order.
        /// </summary>
        public DateTime EndBefore { get; set; }

        public long AssetId { get; set; }
        public long DataSourceCPId { get; set; }
        public long SpanId { get; set; }
        public int SpanTypeId { get; set; }
        public int AssetSubTypeId { get; set; }
        public OfflineAssets()
        {

        }
        /// <summary>
        /// Sets the site, context point and window, fixes SystemTypeId at 8000, and derives
        /// SystemSubTypeId from the system sub-type id; ContextPointTypeId and
        /// ContextPointSubTypeId keep their defaults.
        /// </summary>
        public OfflineAssets(long siteId, long contextPointId, ContextPointType contextPointTypeId, long contextPointSubTypeId, DateTime startOn, DateTime endBefore, int systemContextPointTypeId, int systemContextPointSubTypeId)
        {
            this.SiteId = siteId;
            this.ContextPointId = contextPointId;
            this.StartOn = startOn;
            this.EndBefore = endBefore;

            this.SystemTypeId = 8000;
            // For example, 98 falls in the second list and gives 2, 184 gives 3, and an id in no
            // list, such as 500, leaves SystemSubTypeId at 0.
            if (systemContextPointSubTypeId == 93 || systemContextPointSubTypeId == 175)
            {
                this.SystemSubTypeId = 1;
            }
            else if (systemContextPointSubTypeId == 227 || systemContextPointSubTypeId == 98 || systemContextPointSubTypeId == 186 || systemContextPointSubTypeId == 35)
            {
                this.SystemSubTypeId = 2;
            }
            else if (systemContextPointSubTypeId == 134 || systemContextPointSubTypeId == 184)
            {
                this.SystemSubTypeId = 3;
            }
            else if (systemContextPointSubTypeId == 118 || systemContextPointSubTypeId == 188 || systemContextPointSubTypeId == 140 || systemContextPointSubTypeId == 57 || systemContextPointSubTypeId == 30)
            {
                this.SystemSubTypeId = 4;
            }
        }
        public OfflineAssets(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, int systemContextPointTypeId, int systemContextPointSubTypeId, long siteId)
        {
            this.ContextPointId = contextPointId;
            // The int is cast without a range check, so a number with no named ContextPointType
            // member is still stored.
            this.ContextPointTypeId = (ContextPointType)contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            // Unlike the first constructor, this one copies the system type and sub-type ids as
            // given, with no grouping.
            this.SystemTypeId = systemContextPointTypeId;
            this.SystemSubTypeId = systemContextPointSubTypeId;
            this.SiteId = siteId;
        }
        public OfflineAssets(long siteId, long assetId, long datasourceCpId, long spanId, long contextPointId, int spanTypeId, DateTime startOn, DateTime endBefore)
        {
            this.SiteId = siteId;
            this.AssetId = assetId;
            this.DataSourceCPId = datasourceCpId;
            this.SpanId = spanId;
            this.ContextPointId = contextPointId;
            this.SpanTypeId = spanTypeId;
            this.StartOn = startOn;
            this.EndBefore = endBefore;
        }
        /// <summary>
        /// Same as the previous constructor plus AssetSubTypeId, which the previous one leaves at
        /// 0.
        /// </summary>
        public OfflineAssets(long siteId, long assetId, long datasourceCpId, int assetSubTypeId, long spanId, long contextPointId, int spanTypeId, DateTime startOn, DateTime endBefore)
        {
            this.SiteId = siteId;
            this.AssetId = assetId;
            this.DataSourceCPId = datasourceCpId;
            this.AssetSubTypeId = assetSubTypeId;
            this.SpanId = spanId;
            this.ContextPointId = contextPointId;
            this.SpanTypeId = spanTypeId;
            this.StartOn = startOn;
            this.EndBefore = endBefore;
        }
    }
}
