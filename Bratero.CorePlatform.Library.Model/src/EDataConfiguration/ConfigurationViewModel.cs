/*
 * Bundles configuration records with lightweight lists of measurement instances and context points
 * in one object; nothing here links the three lists.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;

namespace Bratero.CorePlatform.Library.Model.EDataConfiguration
{
    public class ConfigurationViewModel
    {
        public List<Configuration> Configurations { get; set; }

        public List<MeasurementInstanceLite> SiteMeasurementInstances { get; set; }

        public List<ContextPointLite> ContextPoints { get; set; }
    }
}
