/*
 * Reduced form of the source identifier map holding only the identifier, the target context point
 * and the modification time; both constructors forward to the base entity.
 */
using Bratero.IndustrialPlatform.Library.Entity.LimsCosmos;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.LimsCosmos
{
  public class SourceIdentifierContextPointMapLite : SourceIdentifierContextPointMapLiteEntity
  {
    #region Constructors
    public SourceIdentifierContextPointMapLite() : base()
    {
    }

    public SourceIdentifierContextPointMapLite(string sourceIdentifier, long toContextPointId, DateTime modifiedOn)
        : base(sourceIdentifier, toContextPointId, modifiedOn)
    {
    }
    #endregion Constructors
  }
}
