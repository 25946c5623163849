/*
 * Extends a core context point with its parent's context point id and a deletion flag.
 */
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class GraphContextPoint: ContextPoint
{
    /// <summary>
    /// Not set by any constructor, so it defaults to false.
    /// </summary>
    public bool IsDeleted { get; set; }

    public long ContextPointIdParent { get; set; }

    public GraphContextPoint() { }

    /// <summary>
    /// Takes the parent id first and forwards the remaining fifteen arguments, in the same order,
    /// to the base constructor.
    /// </summary>
    public GraphContextPoint(long contextPointIdParent, long contextPointId, string contextPointName, int contextPointStatusTypeId,
        int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, 
        string sourceIdentifier, int? dataIntgExecId, string? sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn) : 
        base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, 
            contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
    {
        ContextPointIdParent = contextPointIdParent;
    }
}
