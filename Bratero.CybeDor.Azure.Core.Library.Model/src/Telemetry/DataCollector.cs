using Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry
{
    /// <summary>
    /// Model-layer type over the data collector entity, adding no members of its own.
    /// </summary>
    public class DataCollector : DataCollectorEntity
    {
        public DataCollector()
        {
        }
    }
}
