/*
 * Maps each alarms-service call to one HTTP request on the shared EnvisionContAlarmsApi client.
 * Every method fixes the verb, the route under api/Alarms, a body object or null, and named query
 * pairs, then returns the task from Client.SendAsync without awaiting or inspecting it. All GET
 * calls pass a null body. POST calls send a model body, query pairs, both, or neither. The type
 * argument of each SendAsync call sets what the reply is read as.
 */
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
    /// AlarmsOperations operations: each one names its route (api/Alarms/{operation}) and its query and body,
    /// and hands them to the client's shared request code.
    /// </summary>
    public partial class AlarmsOperations : IServiceOperations<EnvisionContAlarmsApi>, IAlarmsOperations
    {
        /// <summary>
        /// Initializes a new instance of the AlarmsOperations class.
        /// </summary>
        public AlarmsOperations(EnvisionContAlarmsApi client)
        {
            // A null client is rejected here because every operation dereferences Client without a
            // check of its own.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            // The setter is private, so the client given here stays fixed for the life of this
            // object, and every call goes through it.
            Client = client;
        }

        /// <summary>
        /// Gets a reference to the EnvisionContAlarmsApi
        /// </summary>
        public EnvisionContAlarmsApi Client { get; private set; }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ControllerFacility>>> GetFacilitiesWithHttpMessagesAsync(int noOfDays, string searchTerm = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // noOfDays and the optional searchTerm go as query pairs in that order. searchTerm is
            // passed exactly as given, so a caller's null is handed on as null.
            return Client.SendAsync<IList<ControllerFacility>>(HttpMethod.Get, "api/Alarms/GetFacilities", null, customHeaders, cancellationToken, ("noOfDays", noOfDays), ("searchTerm", searchTerm));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ControllerFacility>>> GetFacilitiesByIdsWithHttpMessagesAsync(int noOfDays, IList<int?> facilityIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole facilityIds list, which may hold nullable ints, goes in as one tuple
            // value. How it becomes query text is up to SendAsync, not to this method.
            return Client.SendAsync<IList<ControllerFacility>>(HttpMethod.Get, "api/Alarms/GetFacilitiesByIds", null, customHeaders, cancellationToken, ("noOfDays", noOfDays), ("facilityIds", facilityIds));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ControllerLite>>> GetControllersByFacilityIdWithHttpMessagesAsync(int facilityId, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Here facilityId comes before noOfDays, the reverse of the facility lookups above.
            // Each value is tagged with its query name, so the pairs stay matched to their keys.
            return Client.SendAsync<IList<ControllerLite>>(HttpMethod.Get, "api/Alarms/GetControllersByFacilityId", null, customHeaders, cancellationToken, ("facilityId", facilityId), ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<AlarmDetails>>> GetAlarmsByControllerIdAsyncWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The route segment itself ends in "Async", which is why the method name carries it
            // twice. Editing the string would address a different endpoint. The bool is sent as a
            // query value like the ints.
            return Client.SendAsync<IList<AlarmDetails>>(HttpMethod.Get, "api/Alarms/GetAlarmsByControllerIdAsync", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("conTechId", conTechId), ("isNextGenController", isNextGenController), ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<AlarmDetails>>> GetAlarmsHistoryByControllerIdWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends the same four query pairs, in the same order, as GetAlarmsByControllerIdAsync;
            // only the route string differs.
            return Client.SendAsync<IList<AlarmDetails>>(HttpMethod.Get, "api/Alarms/GetAlarmsHistoryByControllerId", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("conTechId", conTechId), ("isNextGenController", isNextGenController), ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<AlarmCollection>>> GetActiveAlarmsAndFacilitiesWithHttpMessagesAsync(int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes only the day window, with no facility filter, and reads the reply as a list of
            // AlarmCollection.
            return Client.SendAsync<IList<AlarmCollection>>(HttpMethod.Get, "api/Alarms/GetActiveAlarmsAndFacilities", null, customHeaders, cancellationToken, ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<AlarmCollection>>> GetActiveAlarmsAndFacilitiesByIdsWithHttpMessagesAsync(IList<int?> facilityIds, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // facilityIds comes before noOfDays in both the signature and the pairs, the opposite
            // of GetFacilitiesByIds, so callers who pass arguments by position must follow this
            // order.
            return Client.SendAsync<IList<AlarmCollection>>(HttpMethod.Get, "api/Alarms/GetActiveAlarmsAndFacilitiesByIds", null, customHeaders, cancellationToken, ("facilityIds", facilityIds), ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<UserProfile>> GetUserProfileAndNotificationSettingsWithHttpMessagesAsync(long userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // userId is a long, unlike the int ids elsewhere, and the reply is a single
            // UserProfile object rather than a list.
            return Client.SendAsync<UserProfile>(HttpMethod.Get, "api/Alarms/GetUserProfileAndNotificationSettings", null, customHeaders, cancellationToken, ("userId", userId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ControllerParameterInfo>>> GetParametersWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses the same three controller values as the alarm lookups but no day window.
            return Client.SendAsync<IList<ControllerParameterInfo>>(HttpMethod.Get, "api/Alarms/GetParameters", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("conTechId", conTechId), ("isNextGenController", isNextGenController));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<AlarmGraphDetailsandRecommendations>> GetGraphDetailsAndSACRecommendationsAsyncWithHttpMessagesAsync(int controllerId, IList<int?> parameterIds, int noOfDays, int contAlarmLogId, int conTechId, bool isNextGenController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The widest GET here sends six query pairs, including the parameterIds list and the
            // alarm log id. The reply is read as one AlarmGraphDetailsandRecommendations object.
            return Client.SendAsync<AlarmGraphDetailsandRecommendations>(HttpMethod.Get, "api/Alarms/GetGraphDetailsAndSACRecommendationsAsync", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("parameterIds", parameterIds), ("noOfDays", noOfDays), ("contAlarmLogId", contAlarmLogId), ("conTechId", conTechId), ("isNextGenController", isNextGenController));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<AlarmGraphDetails>> GetGraphDetailsWithHttpMessagesAsync(int controllerId, IList<int?> parameterIds, int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends the same first three pairs as the call above, without the alarm log or
            // controller-type values, and reads the reply as AlarmGraphDetails.
            return Client.SendAsync<AlarmGraphDetails>(HttpMethod.Get, "api/Alarms/GetGraphDetails", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("parameterIds", parameterIds), ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ActionLog>>> GetActionLogByAlarmWithHttpMessagesAsync(int contAlarmLogId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // contAlarmLogId is the only query pair, and the reply is a list of ActionLog entries.
            return Client.SendAsync<IList<ActionLog>>(HttpMethod.Get, "api/Alarms/GetActionLogByAlarm", null, customHeaders, cancellationToken, ("contAlarmLogId", contAlarmLogId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<SACAlarmMessageHistory>>> GetChatHistoryByAlarmWithHttpMessagesAsync(int contAlarmLogId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses the same single key as the action-log call but reads SACAlarmMessageHistory
            // items, the same type that SaveChatDetails posts.
            return Client.SendAsync<IList<SACAlarmMessageHistory>>(HttpMethod.Get, "api/Alarms/GetChatHistoryByAlarm", null, customHeaders, cancellationToken, ("contAlarmLogId", contAlarmLogId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<string>>> GetManualRelaysWithHttpMessagesAsync(int controllerId, int conTechId, bool isNextGenController, string serialNo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // serialNo is a string passed as given, next to the three controller values. Each
            // relay comes back as a plain string.
            return Client.SendAsync<IList<string>>(HttpMethod.Get, "api/Alarms/GetManualRelays", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("conTechId", conTechId), ("isNextGenController", isNextGenController), ("serialNo", serialNo));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<UserNotifications>>> GetNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends no query pairs and no body; the request carries only the route and any custom
            // headers.
            return Client.SendAsync<IList<UserNotifications>>(HttpMethod.Get, "api/Alarms/GetNotifications", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<int?>> GetNotificationsCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The reply is read as int?, so the caller can receive a null count and must handle it
            // before doing arithmetic.
            return Client.SendAsync<int?>(HttpMethod.Get, "api/Alarms/GetNotificationsCount", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetAlarmManagerAppCurrentVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // platform defaults to null and is still passed as a pair. The version comes back as a
            // raw string, and nothing here parses it.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Alarms/GetAlarmManagerAppCurrentVersion", null, customHeaders, cancellationToken, ("platform", platform));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<string>> GetAlarmManagerAppForceUpdateVersionWithHttpMessagesAsync(string platform = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Mirrors the current-version call with its own route. Both return strings that
            // callers compare themselves.
            return Client.SendAsync<string>(HttpMethod.Get, "api/Alarms/GetAlarmManagerAppForceUpdateVersion", null, customHeaders, cancellationToken, ("platform", platform));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<IList<ControllerFacility>>> GetFavoriteFacilitiesWithHttpMessagesAsync(int noOfDays, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses only the day window; GetFacilities adds a search term on top of it.
            return Client.SendAsync<IList<ControllerFacility>>(HttpMethod.Get, "api/Alarms/GetFavoriteFacilities", null, customHeaders, cancellationToken, ("noOfDays", noOfDays));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> UpdateFavoriteStatusByFacilityIdUserIdWithHttpMessagesAsync(UserFavoriteFacilityAndController favoriteFacilityAndController, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The favourite model is the whole request body, and there are no query pairs. The
            // bool? reply is returned as read, so it may be null.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/UpdateFavoriteStatusByFacilityIdUserId", favoriteFacilityAndController, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> UpdateAlarmAcknowledgementByUserIdWithHttpMessagesAsync(int contAlarmLogId, long userId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST that passes null as the body; the alarm log id and the long user id travel
            // only as query pairs.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/UpdateAlarmAcknowledgementByUserId", null, customHeaders, cancellationToken, ("contAlarmLogId", contAlarmLogId), ("userId", userId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> UpdateAlarmSnoozeDetailsWithHttpMessagesAsync(AlarmSnooze alarmSnoozeDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The snooze details go entirely in the body.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/UpdateAlarmSnoozeDetails", alarmSnoozeDetails, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> AcknowledgeUserAlarmNotificationsWithHttpMessagesAsync(int controllerId, int contAlarmLogId, int notificationType, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // notificationType is a raw int rather than an enum, so the caller supplies the
            // numeric code directly.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/AcknowledgeUserAlarmNotifications", null, customHeaders, cancellationToken, ("controllerId", controllerId), ("contAlarmLogId", contAlarmLogId), ("notificationType", notificationType));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveAlarmChangeRequestsWithHttpMessagesAsync(AlarmChangeRequestDetails alarmChangeDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The change requests are posted as one body object.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveAlarmChangeRequests", alarmChangeDetails, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveControllerRelayControlActionsWithHttpMessagesAsync(IList<ControllerRelayControlActions> contRelayDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole list of relay actions is sent as the body of one request, not as one call
            // per relay.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveControllerRelayControlActions", contRelayDetails, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveUserNotificationSettingsWithHttpMessagesAsync(UserAlarmPreferences userAlarmPreferences, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The preferences object is the body, with no query pairs.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveUserNotificationSettings", userAlarmPreferences, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveChatDetailsWithHttpMessagesAsync(SACAlarmMessageHistory chatHistoryDetails, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Posts one chat message; its type matches the items that GetChatHistoryByAlarm
            // returns.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveChatDetails", chatHistoryDetails, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveUserMobileDetailsWithHttpMessagesAsync(UserMobileDevice userMobileDeviceDetails, System.Guid oldDeviceUUID, int oldUserID, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses both channels: the device model is the body, while oldDeviceUUID and oldUserID
            // go as query pairs. The Guid is passed as a Guid value, and SendAsync formats it.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveUserMobileDetails", userMobileDeviceDetails, customHeaders, cancellationToken, ("oldDeviceUUID", oldDeviceUUID), ("oldUserID", oldUserID));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> AcknowledgeAllAlarmNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST with neither a body nor query pairs, so the route alone identifies the
            // action.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/AcknowledgeAllAlarmNotifications", null, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SetControllerToMaintenanceModeWithHttpMessagesAsync(ControllerMaintenanceModeRequests controllerMaintenanceModeObject, int? contAlarmLogId = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // contAlarmLogId is optional and nullable. It is still passed as a pair when null,
            // alongside the maintenance-mode body.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SetControllerToMaintenanceMode", controllerMaintenanceModeObject, customHeaders, cancellationToken, ("contAlarmLogId", contAlarmLogId));
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<bool?>> SaveNotificationsWithHttpMessagesAsync(UserAlarmNotifications notification, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The notification model is the body.
            return Client.SendAsync<bool?>(HttpMethod.Post, "api/Alarms/SaveNotifications", notification, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<AzureOperationResponse<PasswordOfTheDay>> GetPasswordOfTheDayWithHttpMessagesAsync(string passwordDate, int passwordReason, string serialNo, bool isStandAlone, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Despite its many arguments this is a GET with a null body. passwordDate is a string,
            // so the caller chooses its format, and passwordReason is a raw int.
            return Client.SendAsync<PasswordOfTheDay>(HttpMethod.Get, "api/Alarms/GetPasswordOfTheDay", null, customHeaders, cancellationToken, ("passwordDate", passwordDate), ("passwordReason", passwordReason), ("serialNo", serialNo), ("isStandAlone", isStandAlone));
        }
    }
}
