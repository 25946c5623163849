/*
 * Node in a context point tree. Each point has an id and name, type and subtype, source, status,
 * lifecycle dates and modifier, plus a Children list of the same interface, so a whole hierarchy
 * nests through it. The three PrettyName properties have only getters, so this contract gives
 * callers no way to set them.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public interface IContextPoint
    {
        long ContextPointId { get; set; }
        string ContextPointName { get; set; }
        ContextPointType ContextPointType { get; set; }
        string ContextPointTypePrettyName { get; }
        int ContextPointSubTypeId { get; set; }
        string ContextPointSubTypeName { get; set; }
        ContextPointSourceType ContextPointSourceType { get; set; }
        string ContextPointSourceTypePrettyName { get; }
        ContextPointStatusType ContextPointStatusType { get; set; }
        string ContextPointStatusTypePrettyName { get; }
        DateTime CreatedOn { get; set; }
        DateTime RetiredOn { get; set; }
        DateTime ModifiedOn { get; set; }
        long ModifiedBy { get; set; }
        string Source { get; set; }
        string SourceIdentifier { get; set; }
        List<IContextPoint> Children { get; set; }
    }
}
