namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using Contextualization;
    using Reference.Iot;

    /// <summary>Defines settings a Garvolio Gateway and End Node, together with the context point they are linked to.</summary>
    public class GarvolioTransmitterSettings 
    {
        /// <summary>
        /// Gets or sets the end node.
        /// </summary>
        /// <value>
        /// The end node.
        /// </value>
        public GarvolioEndNodeConfig EndNode { get; set; }

        /// <summary>
        /// Gets or sets the gateway.
        /// </summary>
        /// <value>
        /// The gateway.
        /// </value>
        public CommonGatewayConfig Gateway { get; set; }

        /// <summary>
        /// Gets or sets the context point.
        /// </summary>
        /// <value>
        /// The context point.
        /// </value>
        public ContextPoint ContextPoint { get; set; }

    }
}
