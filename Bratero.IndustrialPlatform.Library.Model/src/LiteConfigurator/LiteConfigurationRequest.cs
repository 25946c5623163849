/*
 * Builds a lite configurator request entity from plain values and converts the four int codes to
 * their enum types. The parameterless constructor sets nothing itself.
 */
using Bratero.CorePlatform.Library.Base.MultiConfig;
using Bratero.CorePlatform.Library.Entity.Tracking;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class LiteConfigurationRequest : LiteConfiguratorRequestManagerEntity
  {

    public LiteConfigurationRequest()
    {

    }

    /// <summary>
    /// Each enum cast keeps any int, defined or not, so an unknown code is stored as given.
    /// completedOn is a non-nullable DateTime here, so a caller must pass some value even for an
    /// unfinished request.
    /// </summary>
    public LiteConfigurationRequest(Guid requestGuid, long requestedBy, long datasouceCpId, DateTime requestedOn, DateTime completedOn, 
      int requestType, int requestStatusType, int responseType, int retryCount, int requestSourceType  )
    {
      RequestGuid = requestGuid;
      RequestedBy = requestedBy;
      DatasourceCpId = datasouceCpId;
      RequestedOn = requestedOn;
      CompletedOn = completedOn;
      RequestType  = (LiteConfigRequestType)requestType;
      RequestStatusType  = (LiteConfigRequestStatusType)requestStatusType;
      ResponseType = (LiteConfigResponseType)responseType;
      RetryCount = retryCount;
      RequestSourceType = (RequestSourceType)requestSourceType;
    }

  }
}
