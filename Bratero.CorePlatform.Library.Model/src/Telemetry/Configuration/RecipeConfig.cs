/*
 * Describes a recipe for a data source: a root service bus and queue plus step handlers, each with
 * an operation, a handler type name and untyped configuration properties.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    public class RecipeConfig
    {
        public string DataSource { get; set; }

        public string TelemetryForm { get; set; }

        public string RootServiceBus { get; set; }

        public string RootQueue { get; set; }

        public List<RecipeStepHandlerConfig> RecipeStepHandlers { get; set; }
    }

    public class RecipeStepHandlerConfig
    {
        public string Operation { get; set; }

        public string RecipeStepHandlerType { get; set; }

        public object ConfigurationProperties { get; set; }
    }
}
