namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using Entity.Telemetry;

    /// <summary>Defines the management and mapping of Iot Device Ids on the Azure platform.</summary>
    public class GatewayDeviceMap : GatewayDeviceMapEntity
    {
        /// <summary>Initializes a new instance of the <see cref="GatewayDeviceMap"/> class.</summary>
        public GatewayDeviceMap()
        {
            // Intentionally emoty.
        }

        /// <summary>Initializes a new instance of the <see cref="GatewayDeviceMap"/> class.</summary>
        /// <param name="contextId">Warm backup unique id for migration.</param>
        /// <param name="platformDeviceId">Azure Platform Unique ID.</param>
        /// <param name="applicationDeviceId">Application Side Unique ID.</param>
        public GatewayDeviceMap(long contextId, string platformDeviceId, string applicationDeviceId)
            : base(contextId: contextId, platformDeviceId: platformDeviceId, applicationDeviceId: applicationDeviceId)
        {
            // Intentionally emoty.
        }
    }
}
