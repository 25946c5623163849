/*
 * Carries a context point's id, its type and subtype ids, a business unit code and a time-zone
 * value. The constructor stores its siteTimeZone argument in the MsWindows property, so code that
 * reads the zone must use that name.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class ContextPointHierarchyEntity
    {
        public long ContextPointId { get; set; }

        public int ContextPointTypeId { get; set; }

        public int ContextPointSubtypeId { get; set; }

        public string BusinessUnitCode { get; set; }

        public string MsWindows { get; set; }

        public ContextPointHierarchyEntity()
        {
        }

        public ContextPointHierarchyEntity(long contextPointId, int contextPointTypeId, int contextPointSubtypeId, string businessUnitCode,string siteTimeZone)
        {
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubtypeId = contextPointSubtypeId;
            BusinessUnitCode = businessUnitCode;
            MsWindows = siteTimeZone;
        }
    }
}
