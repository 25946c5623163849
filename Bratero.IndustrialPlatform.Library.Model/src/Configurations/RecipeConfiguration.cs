/*
 * Names a data source and a telemetry form, the root service bus and queue, and the list of step
 * handler configurations.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Configuration;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class RecipeConfiguration
    {
        public string? Id { get; set; }

        public string DataSource { get; set; }

        public string TelemetryForm { get; set; }

        public string RootServiceBus { get; set; }

        public string RootQueue { get; set; }

        public List<RecipeStepHandlerConfig> recipeStepHandlers { get; set; }
    }
}
