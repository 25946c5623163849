/*
 * Minimal contract for an asset tree property tied to a context point, with its modification
 * details.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public interface IAssetTreeProperty
    {
        string Id { get; set; }
        long ContextPointId { get; set; }
        DateTime ModifiedOn { get; set; }
        long ModifiedBy { get; set; }
    }
}
