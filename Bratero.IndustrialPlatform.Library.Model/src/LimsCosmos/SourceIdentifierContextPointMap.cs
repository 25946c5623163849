/*
 * Model type over SourceIdentifierContextPointMapEntity that maps a source and source identifier
 * to a from and a to context point. It adds no members, and both constructors forward to the base.
 */
using System;
using Bratero.IndustrialPlatform.Library.Entity.LimsCosmos;

namespace Bratero.IndustrialPlatform.Library.Model.LimsCosmos
{
  public class SourceIdentifierContextPointMap : SourceIdentifierContextPointMapEntity
  {
    #region Constructors
    public SourceIdentifierContextPointMap() : base()
    {
    }

    /// <summary>
    /// Passes every argument through in the same order, including both timestamps.
    /// </summary>
    public SourceIdentifierContextPointMap(long sourceIdentifierContextPointMapId, string source, string sourceIdentifier,
                                  long fromContextPointId, long toContextPointId, DateTime createdOn, DateTime modifiedOn)
        : base(sourceIdentifierContextPointMapId, source, sourceIdentifier,
                                  fromContextPointId, toContextPointId, createdOn, modifiedOn)
    {
    }
    #endregion Constructors
  }
}
