namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
    /// <summary>
    /// NoResponse is 0 and Success is 1. All later values are implicit, ending with NoLimitsUpdated
    /// at 31. Inserting a member renumbers every code after it, so append new members at the end.
    /// </summary>
    public enum LiteConfigResponseType
    {
        NoResponse = 0,
        Success,
        ValidationDoneSaveInProgress,
        PartialFilesFetchedorUpdated,
        FailedInvalidControllerIPAddress,
        FailedControllerNotReachable,
        FailedCosmosDbUpdate,
        FailedInvalidSerialNo,
        FailedInvalidControllerModelNo,
        FailedInvalidControllerSystemName,
        FailedInvalidMessage,       
        FailedPerDayCountForRequestExceeded,
        FailedAttemptForAddingNewPendingRequest,        
        FailedToRetrieveData,
        CommunicationFailure,
        OtherFailure,
        ViewTupleFailedValidation,
        PushOkUpdateFailed,
        ResyncPerformed,
        UpdaterIncomplete,
        SlugConflict,
        FluorometerInActive,
        ORPNotConfigured,
        BlowdownInUse,
        DirectionInvalid,
        Maintenance,
        Interlock,
        Flow,
        FailedToValidateLatestConfig,
        CurrentConfigNotFound,
        InvalidMapConfiguration,
        NoLimitsUpdated
    }
}
