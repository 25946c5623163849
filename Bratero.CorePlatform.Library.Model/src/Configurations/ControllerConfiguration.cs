/*
 * Describes a data-source controller by type, model and serial number, with optional treatment
 * limits, and pairs an XML file name with its optional content.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Limits;

namespace Bratero.CorePlatform.Library.Model.Configurations
{
    public class ControllerConfiguration
    {
        public long DatasourceCpId { get; set; }
        public AutomaticDataSourceType ControllerType { get; set; }
        public string ControllerModelNumber { get; set; }
        public string ControllerSerialNumber { get; set; }
        public List<AssetLimit>? TreatmentLimits { get; set; }
    }

    public class ControllerConfig
    {
        public string XmlName { get; set; }
        public string? XmlContent { get; set; }
    }
}
