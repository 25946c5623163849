/*
 * Gathers everything held about one controller data source, keyed by its context point id:
 * identity and type, treatment limits, measurement and cooked configuration, the request messages,
 * products, outputs and control loop settings, and the times of the last configuration and data
 * file receipts. It only composes types from other namespaces and has no behavior of its own. The
 * list properties have no default and stay null until assigned, while the nullable references mark
 * parts that may be absent.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Storage;
using Bratero.CorePlatform.Library.Model.Telemetry.Configuration;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.LiteConfigurator;
using Bratero.IndustrialPlatform.Library.Model.PushLimitsToController;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class ControllerConfiguration
    {
        public long DatasourceCpId { get; set; }

        public AutomaticDataSourceType ControllerType { get; set; }

        public string? ControllerModelNumber { get; set; }

        public string? ControllerTechnology { get; set; }

        public string? ControllerSerialNumber { get; set; }

        public string? SystemName { get; set; }

        public List<LimitDetails> TreatmentLimits { get; set; }

        public MeasurementConfigurations? MeasurementConfigurationsFile { get; set; }

        public DataSourceContext? DataSourceContext { get; set; }

        public RequestMessage? RequestMessage { get; set; }

        public CassadyRequestMessage? CassadyRequestMessage { get; set; }

        public CommonConfigs? CommonConfigs { get; set; }

        public CommonCookedStorage<CommonCookedConfigMeasures>? CommonCookedStorage { get; set; }

        public List<Product> Products { get; set; }

        public List<LiteConfigurator.Output> Outputs { get; set; }

        public List<ControlLoopSetting> ControlLoopSettings { get; set; }

        public DateTime? LastConfigReceivedDateTime { get; set; }

        public DateTime? LastDataFilesReceivedDateTime { get; set; }

        /// <summary>
        /// Non-nullable, unlike the two receipt timestamps, so it is DateTime.MinValue when unset.
        /// </summary>
        public DateTime ModifiedOn { get; set; }
    }
}
