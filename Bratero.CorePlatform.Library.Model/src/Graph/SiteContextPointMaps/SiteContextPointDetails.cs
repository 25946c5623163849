/*
 * Associates a ServiceType with one context point's id and name. The parameterless constructor
 * leaves defaults for setters to fill, and the three-argument constructor stores its values
 * unchanged, with no null or range checks.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Entity = Bratero.CorePlatform.Library.Entity;

namespace Bratero.CorePlatform.Library.Model.Graph.SiteContextPointMaps
{
    public class SiteContextPointDetails
    {
        public ServiceType ServiceType { get; set; }
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }

        public SiteContextPointDetails()
        {
        }

        public SiteContextPointDetails(ServiceType serviceType, long contextPointId, string contextPointName)
        {
            ServiceType = serviceType;
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
        }
    }
}
