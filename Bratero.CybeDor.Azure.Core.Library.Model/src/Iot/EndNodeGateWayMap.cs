namespace Bratero.CybeDor.Azure.Core.Library.Model.Iot
{
    using System;
    using Entity.Iot;

    /// <summary>Defines the management of end node and global gateway mapping.</summary>
    public class EndNodeGateWayMap : EndNodeGateWayMapEntity
    {
        /// <summary>Initializes a new instance of the <see cref="EndNodeGateWayMap"/> class.</summary>
        public EndNodeGateWayMap()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="EndNodeGateWayMap"/> class.</summary>
        /// <param name="EndNodeId">The End Node ID to Global Gateway mapping Valid Forlong value</param>
        /// <param name="GatewayID">The Global Gateway ID Valid Forlong value</param>
        /// <param name="ModifiedOn">Time at which entry is being made Valid Date Value in UTC</param>
        public EndNodeGateWayMap(long EndNodeId, long GatewayID, DateTime ModifiedOn)
            : base(EndNodeId, GatewayID, ModifiedOn)
        {
            // Intentionally empty.
        }
    }
}
