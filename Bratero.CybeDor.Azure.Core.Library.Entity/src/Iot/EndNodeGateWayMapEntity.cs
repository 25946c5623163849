/*
 * Maps an end-node id to a gateway id with a modification time.
 */
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Iot
{
    public class EndNodeGateWayMapEntity
    {
        public long EndNodeId { get; set; }
        public long GatewayID { get; set; }
        public DateTime ModifiedOn { get; set; }

        public EndNodeGateWayMapEntity() { }

        public EndNodeGateWayMapEntity(long EndNodeId, long GatewayID, DateTime ModifiedOn)
        {
            // The parameters share the property names, so this. is needed; without it each line
            // would assign a parameter to itself.
            this.EndNodeId = EndNodeId;
            this.GatewayID = GatewayID;
            this.ModifiedOn = ModifiedOn;
        }
    }
}
