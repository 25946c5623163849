/*
 * Identifies a data source context point by id, type and subtype. Neither constructor sets
 * RequestGuid, so it stays Guid.Empty until assigned.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class DataSourceDetail
  {
    public long ContextPointId { get; set; }

    public ContextPointType ContextPointType { get; set; }

    public int ContextPointSubTypeId { get; set; }

    public Guid RequestGuid { get; set; }

    public DataSourceDetail() { }

    /// <summary>
    /// Takes the subtype before the type, unlike the property order; the int type is cast to the
    /// enum unchecked.
    /// </summary>
    public DataSourceDetail(long contextPointId, int contextPointSubTypeId, int contextPointType)
    {
      ContextPointId = contextPointId;
      ContextPointSubTypeId = contextPointSubTypeId;
      ContextPointType = (ContextPointType)contextPointType;
    }
  }
}
