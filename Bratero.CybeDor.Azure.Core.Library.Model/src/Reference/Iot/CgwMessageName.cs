namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot
{
    /// <summary>
    /// Defines the Message Names
    /// </summary>
    public static class CgwMessageName
    {
        /// <summary>
        /// App Message Namespace
        /// </summary>
        public const string MessageNamespace = "Cumulus.Common.MessageTypes";

        /// <summary>
        /// The application metadata
        /// </summary>
        public const string AppMetadata = "WirelessAggregatorAppMetadata";
        /// <summary>
        /// The application telemetry
        /// </summary>
        public const string AppTelemetry = "WirelessAggregatorAppTelemetry";
        /// <summary>
        /// The application events
        /// </summary>
        public const string Events = "WirelessAggregatorEvents";
        /// <summary>
        /// The end node command response
        /// </summary>
        public const string EndNodeAck = "EndNodeCommandResponse";
        /// <summary>
        /// The conduit command response
        /// </summary>
        public const string ConduitAck = "ConduitCommandResponse";
        /// <summary>
        /// The application get node configuration
        /// </summary>
        public const string AppGetNodeConfig = "WirelessAggregatorAppGetNodeConfig";
        /// <summary>
        /// The get configuration
        /// </summary>
        public const string GetConfig = "WirelessAggregatorGetConfigMessage";

        /// <summary>
        /// The platform metadata
        /// </summary>
        public const string PlatformMetadata = "CONDUITMetadata";
        /// <summary>
        /// The platform telemetry
        /// </summary>
        public const string PlatformTelemetry = "CONDUITTelemetry";
        /// <summary>
        /// The platform heartbeat
        /// </summary>
        public const string PlatformHeartbeat = "ConduitHeartbeat";
        /// <summary>
        /// The platform events
        /// </summary>
        public const string PlatformEvents = "CONDUITEvents";
        /// <summary>
        /// The end node command request
        /// </summary>
        public const string EndNodeCommandRequest = "EndNodeCommandRequest";
    }
}
