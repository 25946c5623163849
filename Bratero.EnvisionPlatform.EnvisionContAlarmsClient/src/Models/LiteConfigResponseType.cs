/*
 * Lists the outcome codes a controller configuration request can carry, typed here as the
 * optional, nullable responseType of MarkConfigStorageCompleteWithHttpMessagesAsync, where null
 * means no code at all rather than NoResponse. The StringEnumConverter on the type makes Json.NET
 * write and read the EnumMember text, which for every member here equals the member name. Member
 * numbers are implicit and follow declaration order from 0: NoResponse is 0, Success is 1 and
 * ValidationDoneSaveInProgress is 2. Json.NET sends the text, not these numbers, but any code that
 * casts the enum to int depends on the order.
 */
namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    /// <summary>
    /// Text-serialized outcome codes for controller configuration requests. The EnumMember string,
    /// not the member name or its position, is what must match the service. Casing must match
    /// exactly, as in "PartialFilesFetchedorUpdated" and "FluorometerInActive". Adding a member is
    /// safe for sending, but a client without it cannot read that value back.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LiteConfigResponseType
    {
        /// <summary>
        /// First member, so it is the default value of an uninitialized field, and deserializing a
        /// missing value yields it too.
        /// </summary>
        [EnumMember(Value = "NoResponse")]
        NoResponse,
        /// <summary>
        /// One of several success-like members; SaveConfigurationSucceeded and
        /// ConfigurationFetchedSuccess are separate values, so a check for equality with Success
        /// alone does not match them.
        /// </summary>
        [EnumMember(Value = "Success")]
        Success,
        /// <summary>
        /// Intermediate state: the save is still running, so this is not yet a success.
        /// </summary>
        [EnumMember(Value = "ValidationDoneSaveInProgress")]
        ValidationDoneSaveInProgress,
        /// <summary>
        /// Only part of the work was applied. Do not treat this as full success.
        /// </summary>
        [EnumMember(Value = "PartialFilesFetchedorUpdated")]
        PartialFilesFetchedorUpdated,
        /// <summary>
        /// The Failed prefix is not used by every failure code: CommunicationFailure, TimedOut,
        /// RejectedByController and SaveFailed have no prefix, so a test for names starting with
        /// Failed misses them.
        /// </summary>
        [EnumMember(Value = "FailedInvalidControllerIPAddress")]
        FailedInvalidControllerIPAddress,
        [EnumMember(Value = "FailedControllerNotReachable")]
        FailedControllerNotReachable,
        [EnumMember(Value = "FailedCosmosDbUpdate")]
        FailedCosmosDbUpdate,
        [EnumMember(Value = "FailedInvalidSerialNo")]
        FailedInvalidSerialNo,
        [EnumMember(Value = "FailedInvalidControllerModelNo")]
        FailedInvalidControllerModelNo,
        [EnumMember(Value = "FailedInvalidControllerSystemName")]
        FailedInvalidControllerSystemName,
        [EnumMember(Value = "FailedInvalidMessage")]
        FailedInvalidMessage,
        /// <summary>
        /// A quota rejection. Retrying the same day is expected to fail again.
        /// </summary>
        [EnumMember(Value = "FailedPerDayCountForRequestExceeded")]
        FailedPerDayCountForRequestExceeded,
        [EnumMember(Value = "FailedAttemptForAddingNewPendingRequest")]
        FailedAttemptForAddingNewPendingRequest,
        [EnumMember(Value = "FailedToRetrieveData")]
        FailedToRetrieveData,
        /// <summary>
        /// Distinct from ModbusCommunicationFail and NoValidResponseFromController; each is its own
        /// value and none is mapped to another here.
        /// </summary>
        [EnumMember(Value = "CommunicationFailure")]
        CommunicationFailure,
        [EnumMember(Value = "OtherFailure")]
        OtherFailure,
        [EnumMember(Value = "ViewTupleFailedValidation")]
        ViewTupleFailedValidation,
        [EnumMember(Value = "PushOkUpdateFailed")]
        PushOkUpdateFailed,
        [EnumMember(Value = "ResyncPerformed")]
        ResyncPerformed,
        [EnumMember(Value = "UpdaterIncomplete")]
        UpdaterIncomplete,
        [EnumMember(Value = "SlugConflict")]
        SlugConflict,
        [EnumMember(Value = "FluorometerInActive")]
        FluorometerInActive,
        [EnumMember(Value = "ORPNotConfigured")]
        ORPNotConfigured,
        [EnumMember(Value = "BlowdownInUse")]
        BlowdownInUse,
        [EnumMember(Value = "DirectionInvalid")]
        DirectionInvalid,
        [EnumMember(Value = "Maintenance")]
        Maintenance,
        [EnumMember(Value = "Interlock")]
        Interlock,
        [EnumMember(Value = "Flow")]
        Flow,
        [EnumMember(Value = "FailedToValidateLatestConfig")]
        FailedToValidateLatestConfig,
        [EnumMember(Value = "AppInterpreterIssue")]
        AppInterpreterIssue,
        [EnumMember(Value = "ConfigurationFetchedFailed")]
        ConfigurationFetchedFailed,
        /// <summary>
        /// Pairs with ConfigurationFetchedFailed below; OldConfigurationFetched is a third,
        /// separate fetch outcome.
        /// </summary>
        [EnumMember(Value = "ConfigurationFetchedSuccess")]
        ConfigurationFetchedSuccess,
        [EnumMember(Value = "ControllerBusy")]
        ControllerBusy,
        [EnumMember(Value = "ControllerPickInProgress")]
        ControllerPickInProgress,
        [EnumMember(Value = "FirmwareVersionMismatch")]
        FirmwareVersionMismatch,
        [EnumMember(Value = "GenericError")]
        GenericError,
        [EnumMember(Value = "HistoricCollectorAuditListFailure")]
        HistoricCollectorAuditListFailure,
        [EnumMember(Value = "HistoricFtpFailure")]
        HistoricFtpFailure,
        [EnumMember(Value = "IncompatibleProject")]
        IncompatibleProject,
        [EnumMember(Value = "InputValueInvalid")]
        InputValueInvalid,
        [EnumMember(Value = "InvalidPhoneUser")]
        InvalidPhoneUser,
        /// <summary>
        /// MACAddressNotFound, ModbusCommunicationBusy, ModbusCommunicationFail,
        /// RequestCouldNotBeSent and SetupFetchRequestCouldNotBeSent each also appear with a
        /// SaveConfiguration prefix; the two forms are different values and different JSON text.
        /// </summary>
        [EnumMember(Value = "MACAddressNotFound")]
        MACAddressNotFound,
        [EnumMember(Value = "ModbusCommunicationBusy")]
        ModbusCommunicationBusy,
        [EnumMember(Value = "ModbusCommunicationFail")]
        ModbusCommunicationFail,
        [EnumMember(Value = "NoChangesOnController")]
        NoChangesOnController,
        [EnumMember(Value = "NoValidResponseFromController")]
        NoValidResponseFromController,
        /// <summary>
        /// A separate value from NoResponse: NotInitialized has number 0 only if moved first, so an
        /// uninitialized field never reads as NotInitialized.
        /// </summary>
        [EnumMember(Value = "NotInitialized")]
        NotInitialized,
        [EnumMember(Value = "OldConfigurationFetched")]
        OldConfigurationFetched,
        /// <summary>
        /// PickReadyToSave and PickReadyToSaveNoChanges differ only by suffix; a comparison with
        /// one does not match the other.
        /// </summary>
        [EnumMember(Value = "PickReadyToSave")]
        PickReadyToSave,
        [EnumMember(Value = "PickReadyToSaveNoChanges")]
        PickReadyToSaveNoChanges,
        [EnumMember(Value = "PickRejected")]
        PickRejected,
        [EnumMember(Value = "PickSaveRejected")]
        PickSaveRejected,
        [EnumMember(Value = "RejectedByController")]
        RejectedByController,
        [EnumMember(Value = "RequestCouldNotBeSent")]
        RequestCouldNotBeSent,
        [EnumMember(Value = "SaveConfigurationControllerConfigIncorrect")]
        SaveConfigurationControllerConfigIncorrect,
        [EnumMember(Value = "SaveConfigurationFailed")]
        SaveConfigurationFailed,
        [EnumMember(Value = "SaveConfigurationFailedAttemptEditLoop")]
        SaveConfigurationFailedAttemptEditLoop,
        [EnumMember(Value = "SaveConfigurationFailedAttemptLaterRetry")]
        SaveConfigurationFailedAttemptLaterRetry,
        /// <summary>
        /// These four timeout members differ only in their final word, so each EnumMember string
        /// must keep its exact spelling, suffix included, to match the text the service uses.
        /// </summary>
        [EnumMember(Value = "SaveConfigurationFailedAttemptRetrievalAfterTimeoutSink")]
        SaveConfigurationFailedAttemptRetrievalAfterTimeoutSink,
        [EnumMember(Value = "SaveConfigurationFailedAttemptRetrievalAfterTimeoutSorbit3PRO")]
        SaveConfigurationFailedAttemptRetrievalAfterTimeoutSorbit3PRO,
        [EnumMember(Value = "SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource")]
        SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource,
        [EnumMember(Value = "SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource3PRO")]
        SaveConfigurationFailedAttemptRetrievalAfterTimeoutSource3PRO,
        [EnumMember(Value = "SaveConfigurationFailedAttemptRetry")]
        SaveConfigurationFailedAttemptRetry,
        [EnumMember(Value = "SaveConfigurationFailedMoreThanOneLoop")]
        SaveConfigurationFailedMoreThanOneLoop,
        [EnumMember(Value = "SaveConfigurationFailedTimeoutExceededMaxAlert")]
        SaveConfigurationFailedTimeoutExceededMaxAlert,
        [EnumMember(Value = "SaveConfigurationLimitNotSufficient")]
        SaveConfigurationLimitNotSufficient,
        [EnumMember(Value = "SaveConfigurationLoopSetupLimitNotMet")]
        SaveConfigurationLoopSetupLimitNotMet,
        [EnumMember(Value = "SaveConfigurationMACAddressNotFound")]
        SaveConfigurationMACAddressNotFound,
        [EnumMember(Value = "SaveConfigurationModbusCommunicationBusy")]
        SaveConfigurationModbusCommunicationBusy,
        [EnumMember(Value = "SaveConfigurationModbusCommunicationFail")]
        SaveConfigurationModbusCommunicationFail,
        [EnumMember(Value = "SaveConfigurationProcessingByAnother")]
        SaveConfigurationProcessingByAnother,
        [EnumMember(Value = "SaveConfigurationRequestCouldNotBeSent")]
        SaveConfigurationRequestCouldNotBeSent,
        [EnumMember(Value = "SaveConfigurationSetupFetchRequestCouldNotBeSent")]
        SaveConfigurationSetupFetchRequestCouldNotBeSent,
        /// <summary>
        /// Another success-like value, separate from Success; SaveConfigurationFailed and its
        /// SaveConfigurationFailedAttempt variants are the failure side of the same prefix.
        /// </summary>
        [EnumMember(Value = "SaveConfigurationSucceeded")]
        SaveConfigurationSucceeded,
        [EnumMember(Value = "SaveFailed")]
        SaveFailed,
        /// <summary>
        /// Separate from ValidationDoneSaveInProgress; both are in-progress values, and code
        /// waiting for an end state has to treat each as not finished.
        /// </summary>
        [EnumMember(Value = "SaveInProgress")]
        SaveInProgress,
        [EnumMember(Value = "SetupFetchRequestCouldNotBeSent")]
        SetupFetchRequestCouldNotBeSent,
        [EnumMember(Value = "TimedOut")]
        TimedOut,
        [EnumMember(Value = "Unauthorized")]
        Unauthorized,
        [EnumMember(Value = "UploadExceededMaxFailedByController")]
        UploadExceededMaxFailedByController,
        /// <summary>
        /// Last member, so it has the highest number; adding members after it keeps every existing
        /// number, while inserting one earlier shifts the numbers of all members that follow.
        /// </summary>
        [EnumMember(Value = "UploadQueued")]
        UploadQueued
    }
}
