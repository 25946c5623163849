namespace Bratero.EnvisionPlatform.EnvisionContAlarmsClient
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Azure;
    using Models;
    using Library.Model.Alarms;
    using CybeDor.Azure.Core.Library.Model.Telemetry;
    using CybeDor.Azure.Core.Library.Model.Alarms;
    using CybeDor.Azure.Core.Library.Model.Core.Community;

    /// <summary>
    /// AlarmsOperations operations.
    /// </summary>
    public partial interface IAlarmsOperations
    {
        /// <summary>
        /// Gets the facilities.
        /// </summary>
        Task<AzureOperationResponse<IList<ControllerFacility>>> GetFacilitiesWithHttpMessagesAsync(int noOfDays, string searchTerm = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the facilities by ids.
        /// </summary>
        Task<AzureOperationResponse<IList<ControllerFacility>>> GetFacilitiesByIdsWithHttpMessagesAsync(int noOfDays, IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the controllers by facility identifier.
        /// </summary>
        Task<AzureOperationResponse<IList<ControllerLite>>> GetControllersByFacilityIdWithHttpMessagesAsync(int facilityId, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the alarms by controller identifier asynchronous.
        /// </summary>
        Task<AzureOperationResponse<IList<AlarmDetails>>> GetAlarmsByControllerIdAsyncWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the alarms history by controller identifier.
        /// </summary>
        Task<AzureOperationResponse<IList<AlarmDetails>>> GetAlarmsHistoryByControllerIdWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the active alarms and facilities.
        /// </summary>
        Task<AzureOperationResponse<IList<AlarmCollection>>> GetActiveAlarmsAndFacilitiesWithHttpMessagesAsync(int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the active alarms and facilities by ids.
        /// </summary>
        Task<AzureOperationResponse<IList<AlarmCollection>>> GetActiveAlarmsAndFacilitiesByIdsWithHttpMessagesAsync(IList<int?> facilityIds, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the user profile and notification settings.
        /// </summary>
        Task<AzureOperationResponse<UserProfile>> GetUserProfileAndNotificationSettingsWithHttpMessagesAsync(long userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        Task<AzureOperationResponse<IList<ControllerParameterInfo>>> GetParametersWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the graph details and sac recommendations asynchronous.
        /// </summary>
        Task<AzureOperationResponse<AlarmGraphDetailsandRecommendations>> GetGraphDetailsAndSACRecommendationsAsyncWithHttpMessagesAsync(int controllerId, IList<int?> parameterIds, int noOfDays, int contAlarmLogId, int conTechId, bool isNextGenController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the graph details.
        /// </summary>
        Task<AzureOperationResponse<AlarmGraphDetails>> GetGraphDetailsWithHttpMessagesAsync(int controllerId, IList<int?> parameterIds, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the action log by alarm.
        /// </summary>
        Task<AzureOperationResponse<IList<ActionLog>>> GetActionLogByAlarmWithHttpMessagesAsync(int contAlarmLogId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the chat history by alarm.
        /// </summary>
        Task<AzureOperationResponse<IList<SACAlarmMessageHistory>>> GetChatHistoryByAlarmWithHttpMessagesAsync(int contAlarmLogId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the manual relays.
        /// </summary>
        Task<AzureOperationResponse<IList<string>>> GetManualRelaysWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, string serialNo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the notifications.
        /// </summary>
        Task<AzureOperationResponse<IList<UserNotifications>>> GetNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the notifications count.
        /// </summary>
        Task<AzureOperationResponse<int?>> GetNotificationsCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetAlarmManagerAppCurrentVersion
        /// </summary>
        Task<AzureOperationResponse<string>> GetAlarmManagerAppCurrentVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// GetAlarmManagerAppForceUpdateVersion
        /// </summary>
        Task<AzureOperationResponse<string>> GetAlarmManagerAppForceUpdateVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the favorite facilities.
        /// </summary>
        Task<AzureOperationResponse<IList<ControllerFacility>>> GetFavoriteFacilitiesWithHttpMessagesAsync(int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update Favorite status by userId and accessId
        /// </summary>
        Task<AzureOperationResponse<bool?>> UpdateFavoriteStatusByFacilityIdUserIdWithHttpMessagesAsync(UserFavoriteFacilityAndController favoriteFacilityAndController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update Alarm Acknowledge By UserId
        /// </summary>
        Task<AzureOperationResponse<bool?>> UpdateAlarmAcknowledgementByUserIdWithHttpMessagesAsync(int contAlarmLogId, long userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// UpdateAlarmSnoozeDetails
        /// </summary>
        Task<AzureOperationResponse<bool?>> UpdateAlarmSnoozeDetailsWithHttpMessagesAsync(AlarmSnooze alarmSnoozeDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// AcknowledgeUserAlarmNotifications
        /// </summary>
        Task<AzureOperationResponse<bool?>> AcknowledgeUserAlarmNotificationsWithHttpMessagesAsync(int controllerId, int contAlarmLogId, int notificationType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save Alarm Change Requests
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveAlarmChangeRequestsWithHttpMessagesAsync(AlarmChangeRequestDetails alarmChangeDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save Controller Relay Control Actions
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveControllerRelayControlActionsWithHttpMessagesAsync(IList<ControllerRelayControlActions> contRelayDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save User Notification Settings
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveUserNotificationSettingsWithHttpMessagesAsync(UserAlarmPreferences userAlarmPreferences, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// SaveChatDetails
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveChatDetailsWithHttpMessagesAsync(SACAlarmMessageHistory chatHistoryDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// SaveUserMobileDetails
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveUserMobileDetailsWithHttpMessagesAsync(UserMobileDevice userMobileDeviceDetails, System.Guid oldDeviceUUID, int oldUserID, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Acknowledge Applicable User Acknowledge Notifications
        /// </summary>
        Task<AzureOperationResponse<bool?>> AcknowledgeAllAlarmNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Set Controller To Maintenance Mode
        /// </summary>
        Task<AzureOperationResponse<bool?>> SetControllerToMaintenanceModeWithHttpMessagesAsync(ControllerMaintenanceModeRequests controllerMaintenanceModeObject, int? contAlarmLogId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save Notifications.
        /// </summary>
        Task<AzureOperationResponse<bool?>> SaveNotificationsWithHttpMessagesAsync(UserAlarmNotifications notification, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get Password Of the day
        /// </summary>
        Task<AzureOperationResponse<PasswordOfTheDay>> GetPasswordOfTheDayWithHttpMessagesAsync(string passwordDate, int passwordReason, string serialNo, bool isStandAlone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
