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
    /// Extension methods for AlarmsOperations.
    /// </summary>
    public static class AlarmsOperationsExtensions
    {
            /// <summary>
            /// Gets the facilities.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='noOfDays'>
            /// Number of days in the past.
            /// </param>
            public static IList<ControllerFacility> GetFacilities(this IAlarmsOperations operations, int noOfDays, string searchTerm = null)
            {
                // The blocking overloads all follow this shape. The async call starts on
                // TaskScheduler.Default, so its continuations never need the caller's
                // SynchronizationContext. That lets a UI or request thread block here without
                // waiting on itself.
                return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetFacilitiesAsync(noOfDays, searchTerm), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the facilities.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='noOfDays'>
            /// Number of days in the past.
            /// </param>
            /// <param name='searchTerm'>
            /// Facility
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<ControllerFacility>> GetFacilitiesAsync(this IAlarmsOperations operations, int noOfDays, string searchTerm = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposing the response releases the underlying request and response messages.
                // Body is read before disposal, so the caller gets the deserialized list and never
                // the HTTP objects.
                using (var _result = await operations.GetFacilitiesWithHttpMessagesAsync(noOfDays, searchTerm, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is handed back as deserialized, with no null check. Callers must cope
                    // with a null or empty list when the service returns nothing.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the facilities by ids.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='noOfDays'>
            /// Number of days in the past.
            /// </param>
            /// <param name='facilityIds'>
            /// </param>
            public static IList<ControllerFacility> GetFacilitiesByIds(this IAlarmsOperations operations, int noOfDays, IList<int?> facilityIds)
            {
                // The operations object goes in as the StartNew state argument rather than being
                // captured. Unwrap turns the Task<Task<T>> into a single task, so GetResult waits
                // for the HTTP call and not just for the start of the lambda.
                return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetFacilitiesByIdsAsync(noOfDays, facilityIds), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the facilities by ids.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='noOfDays'>
            /// Number of days in the past.
            /// </param>
            /// <param name='facilityIds'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<ControllerFacility>> GetFacilitiesByIdsAsync(this IAlarmsOperations operations, int noOfDays, IList<int?> facilityIds, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's context. This is
                // what lets the blocking overload above wait without deadlocking.
                using (var _result = await operations.GetFacilitiesByIdsWithHttpMessagesAsync(noOfDays, facilityIds, null, cancellationToken).ConfigureAwait(false))
                {
                    // facilityIds is forwarded unchanged. An empty or null list is left to the
                    // lower layer and the service to accept or reject.
                    return _result.Body;
                }
            }

        /// <summary>
        /// Gets the controllers by facility identifier.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Controller Facility identifier
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        public static IList<ControllerLite> GetControllersByFacilityId(this IAlarmsOperations operations, int facilityId, int noOfDays)
        {
            // GetAwaiter().GetResult() rethrows the original exception, such as an HTTP or
            // validation error, instead of wrapping it in an AggregateException the way .Result
            // would.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetControllersByFacilityIdAsync(facilityId, noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the controllers by facility identifier.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityId'>
        /// Controller facility identifier
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<ControllerLite>> GetControllersByFacilityIdAsync(this IAlarmsOperations operations, int facilityId, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The null argument is the custom-headers dictionary, so no extra headers are added to
            // this request.
            using (var _result = await operations.GetControllersByFacilityIdWithHttpMessagesAsync(facilityId, noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The list comes straight from the response body. Nothing here filters or sorts by
                // noOfDays; that window is applied by the service.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the alarms by controller identifier asynchronous.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days
        /// </param>
        public static IList<AlarmDetails> GetAlarmsByControllerIdAsync(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, int noOfDays)
        {
            // Despite its Async suffix, this overload blocks the calling thread until the response
            // arrives. The awaitable form is the AsyncAsync method below.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetAlarmsByControllerIdAsyncAsync(controllerId, conTechId, isNextGenController, noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the alarms by controller identifier asynchronous.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<AlarmDetails>> GetAlarmsByControllerIdAsyncAsync(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This calls the operation whose own name ends in Async. The double suffix keeps the
            // awaitable method from clashing with the blocking one above.
            using (var _result = await operations.GetAlarmsByControllerIdAsyncWithHttpMessagesAsync(controllerId, conTechId, isNextGenController, noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // Alarm details are returned exactly as deserialized, with no local caching. Each
                // call makes a fresh round trip.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the alarms history by controller identifier.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='noOfDays'>
        /// No of days
        /// </param>
        public static IList<AlarmDetails> GetAlarmsHistoryByControllerId(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, int noOfDays)
        {
            // CancellationToken.None is passed both to StartNew and, through the default, to the
            // async call. A blocking caller therefore cannot cancel the request and waits until
            // the client times out or fails.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetAlarmsHistoryByControllerIdAsync(controllerId, conTechId, isNextGenController, noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the alarms history by controller identifier.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='noOfDays'>
        /// No of Days
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<AlarmDetails>> GetAlarmsHistoryByControllerIdAsync(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // conTechId and isNextGenController are passed through untouched. Which of them picks
            // the data source is decided beyond this method.
            using (var _result = await operations.GetAlarmsHistoryByControllerIdWithHttpMessagesAsync(controllerId, conTechId, isNextGenController, noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The history list is returned as-is. An empty list and a null body are different
                // results that callers may need to handle separately.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the active alarms and facilities.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past.
        /// </param>
        public static IList<AlarmCollection> GetActiveAlarmsAndFacilities(this IAlarmsOperations operations, int noOfDays)
        {
            // Blocks until the combined alarm and facility list is fetched. Exceptions from the
            // HTTP layer surface here unwrapped.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetActiveAlarmsAndFacilitiesAsync(noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the active alarms and facilities.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<AlarmCollection>> GetActiveAlarmsAndFacilitiesAsync(this IAlarmsOperations operations, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only noOfDays and the token are forwarded, so every active alarm the service scopes
            // to the caller comes back in one response.
            using (var _result = await operations.GetActiveAlarmsAndFacilitiesWithHttpMessagesAsync(noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The collection is returned without disposing or copying its items. It stays
                // valid after the response is disposed.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the active alarms and facilities by ids.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past.
        /// </param>
        public static IList<AlarmCollection> GetActiveAlarmsAndFacilitiesByIds(this IAlarmsOperations operations, IList<int?> facilityIds, int noOfDays)
        {
            // Argument order is facilityIds before noOfDays, which is the reverse of
            // GetFacilitiesByIds. Keep this order when changing either method.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetActiveAlarmsAndFacilitiesByIdsAsync(facilityIds, noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the active alarms and facilities by ids.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='facilityIds'>
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<AlarmCollection>> GetActiveAlarmsAndFacilitiesByIdsAsync(this IAlarmsOperations operations, IList<int?> facilityIds, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The parameter order here must match the WithHttpMessages signature, which also puts
            // facilityIds before noOfDays.
            using (var _result = await operations.GetActiveAlarmsAndFacilitiesByIdsWithHttpMessagesAsync(facilityIds, noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The result reflects only the requested facility ids. Ids the service does not
                // recognise produce no entry rather than an exception here.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the user profile and notification settings.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userId'>
        /// Envision Exchange User Id
        /// </param>
        public static UserProfile GetUserProfileAndNotificationSettings(this IAlarmsOperations operations, long userId)
        {
            // userId is a long, unlike most ids in this class. Narrowing it to int at a call site
            // would truncate large ids.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetUserProfileAndNotificationSettingsAsync(userId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the user profile and notification settings.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userId'>
        /// Envision Exchange User Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<UserProfile> GetUserProfileAndNotificationSettingsAsync(this IAlarmsOperations operations, long userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The profile and notification settings arrive in one response. Disposing the response
            // does not affect the returned UserProfile.
            using (var _result = await operations.GetUserProfileAndNotificationSettingsWithHttpMessagesAsync(userId, null, cancellationToken).ConfigureAwait(false))
            {
                // May be null if the service returns an empty body. Nothing here substitutes a
                // default profile.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Parameter ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        public static IList<ControllerParameterInfo> GetParameters(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController)
        {
            // Blocks on the parameter list. Only controllerId, conTechId and isNextGenController
            // go to the service, and no time window is sent.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetParametersAsync(controllerId, conTechId, isNextGenController), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Parameter ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<ControllerParameterInfo>> GetParametersAsync(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The three identifiers are forwarded in the same order as received. Swapping
            // controllerId and conTechId would still compile, because both are int.
            using (var _result = await operations.GetParametersWithHttpMessagesAsync(controllerId, conTechId, isNextGenController, null, cancellationToken).ConfigureAwait(false))
            {
                // Parameter metadata is returned as deserialized. Callers usually take ids from
                // here to pass as parameterIds to the graph calls.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the graph details and sac recommendations asynchronous.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='parameterIds'>
        /// Parameter ID
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Alarm ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        public static AlarmGraphDetailsandRecommendations GetGraphDetailsAndSACRecommendationsAsync(this IAlarmsOperations operations, int controllerId, IList<int?> parameterIds, int noOfDays, int contAlarmLogId, int conTechId, bool isNextGenController)
        {
            // Another blocking method with an Async suffix. It waits synchronously on
            // GetGraphDetailsAndSACRecommendationsAsyncAsync.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetGraphDetailsAndSACRecommendationsAsyncAsync(controllerId, parameterIds, noOfDays, contAlarmLogId, conTechId, isNextGenController), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the graph details and sac recommendations asynchronous.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller ID
        /// </param>
        /// <param name='parameterIds'>
        /// Parameter ID
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Alarm ID
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<AlarmGraphDetailsandRecommendations> GetGraphDetailsAndSACRecommendationsAsyncAsync(this IAlarmsOperations operations, int controllerId, IList<int?> parameterIds, int noOfDays, int contAlarmLogId, int conTechId, bool isNextGenController, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Six positional values reach the service. controllerId, noOfDays, contAlarmLogId and
            // conTechId are all int, so the compiler cannot catch a reordering.
            using (var _result = await operations.GetGraphDetailsAndSACRecommendationsAsyncWithHttpMessagesAsync(controllerId, parameterIds, noOfDays, contAlarmLogId, conTechId, isNextGenController, null, cancellationToken).ConfigureAwait(false))
            {
                // Graph data and recommendations come back together in one object tied to the
                // given contAlarmLogId.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the graph details.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Id
        /// </param>
        /// <param name='parameterIds'>
        /// Parameter Id
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        public static AlarmGraphDetails GetGraphDetails(this IAlarmsOperations operations, int controllerId, IList<int?> parameterIds, int noOfDays)
        {
            // Blocks on the chart request. No alarm id is sent here, unlike the recommendations
            // variant above.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetGraphDetailsAsync(controllerId, parameterIds, noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the graph details.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Id
        /// </param>
        /// <param name='parameterIds'>
        /// Parameter Id
        /// </param>
        /// <param name='noOfDays'>
        /// Number of Days
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<AlarmGraphDetails> GetGraphDetailsAsync(this IAlarmsOperations operations, int controllerId, IList<int?> parameterIds, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // parameterIds is a list of nullable ints. Null entries are forwarded as they are, and
            // nothing here removes them.
            using (var _result = await operations.GetGraphDetailsWithHttpMessagesAsync(controllerId, parameterIds, noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The graph object is returned without any local post-processing of the series.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the action log by alarm.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Identifier
        /// </param>
        public static IList<ActionLog> GetActionLogByAlarm(this IAlarmsOperations operations, int contAlarmLogId)
        {
            // Blocks until the action log for one alarm is fetched. contAlarmLogId is the only key
            // sent.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetActionLogByAlarmAsync(contAlarmLogId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the action log by alarm.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Identifier
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<ActionLog>> GetActionLogByAlarmAsync(this IAlarmsOperations operations, int contAlarmLogId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Each call is a fresh request, so a log entry written just before this call can
            // appear in the result.
            using (var _result = await operations.GetActionLogByAlarmWithHttpMessagesAsync(contAlarmLogId, null, cancellationToken).ConfigureAwait(false))
            {
                // The action log list is returned in whatever order the service sends it.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the chat history by alarm.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Log Identifier
        /// </param>
        public static IList<SACAlarmMessageHistory> GetChatHistoryByAlarm(this IAlarmsOperations operations, int contAlarmLogId)
        {
            // Blocks on the chat history. SACAlarmMessageHistory is the same type SaveChatDetails
            // sends, so items read here and items posted share one shape.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetChatHistoryByAlarmAsync(contAlarmLogId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the chat history by alarm.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Log Identifier
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<SACAlarmMessageHistory>> GetChatHistoryByAlarmAsync(this IAlarmsOperations operations, int contAlarmLogId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the alarm log id is sent. The history covers that one alarm.
            using (var _result = await operations.GetChatHistoryByAlarmWithHttpMessagesAsync(contAlarmLogId, null, cancellationToken).ConfigureAwait(false))
            {
                // Messages are returned in service order; nothing here sorts them.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the manual relays.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Id
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='serialNo'>
        /// Controller Serial No
        /// </param>
        public static IList<string> GetManualRelays(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, string serialNo)
        {
            // serialNo is sent alongside controllerId. A null serialNo reaches the lower layer
            // unchanged, and any validation happens there.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetManualRelaysAsync(controllerId, conTechId, isNextGenController, serialNo), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the manual relays.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Id
        /// </param>
        /// <param name='conTechId'>
        /// Controller Technology ID
        /// </param>
        /// <param name='isNextGenController'>
        /// </param>
        /// <param name='serialNo'>
        /// Controller Serial No
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<string>> GetManualRelaysAsync(this IAlarmsOperations operations, int controllerId, int conTechId, bool isNextGenController, string serialNo, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The four values are forwarded positionally. The result is a list of strings as the
            // service returns them.
            using (var _result = await operations.GetManualRelaysWithHttpMessagesAsync(controllerId, conTechId, isNextGenController, serialNo, null, cancellationToken).ConfigureAwait(false))
            {
                // The relay names are returned as plain strings with no parsing into a typed form
                // here.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<UserNotifications> GetNotifications(this IAlarmsOperations operations)
        {
            // Takes no arguments. The service decides whose notifications to return, so the result
            // depends on the credentials the client was built with.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetNotificationsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<UserNotifications>> GetNotificationsAsync(this IAlarmsOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the custom-headers slot, here null, and the token are sent.
            using (var _result = await operations.GetNotificationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // The list is returned as deserialized. It can be empty when there is nothing to
                // show.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the notifications count.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static int? GetNotificationsCount(this IAlarmsOperations operations)
        {
            // The count is an int?. A null result is different from zero and should not be read as
            // "no notifications" without checking.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetNotificationsCountAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the notifications count.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<int?> GetNotificationsCountAsync(this IAlarmsOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is a separate request from GetNotifications, so the count and the list can
            // disagree if notifications change between the two calls.
            using (var _result = await operations.GetNotificationsCountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Returned as nullable. Callers that need a number must decide what null means to
                // them.
                return _result.Body;
            }
        }

        /// <summary>
        /// GetAlarmManagerAppCurrentVersion
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// Platform
        /// </param>
        public static string GetAlarmManagerAppCurrentVersion(this IAlarmsOperations operations, string platform = default(string))
        {
            // platform defaults to null and is still forwarded. Whether null gives a generic
            // answer or an error is left to the service.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetAlarmManagerAppCurrentVersionAsync(platform), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetAlarmManagerAppCurrentVersion
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// Platform
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> GetAlarmManagerAppCurrentVersionAsync(this IAlarmsOperations operations, string platform = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The version comes back as a raw string. Any comparison against the running app
            // version is the caller's job.
            using (var _result = await operations.GetAlarmManagerAppCurrentVersionWithHttpMessagesAsync(platform, null, cancellationToken).ConfigureAwait(false))
            {
                // No parsing is done here, so the string format is whatever the service sends.
                return _result.Body;
            }
        }

        /// <summary>
        /// GetAlarmManagerAppForceUpdateVersion
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// Platform
        /// </param>
        public static string GetAlarmManagerAppForceUpdateVersion(this IAlarmsOperations operations, string platform = default(string))
        {
            // Paired with GetAlarmManagerAppCurrentVersion. This returns the version below which
            // an update is forced, again as a raw string.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetAlarmManagerAppForceUpdateVersionAsync(platform), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// GetAlarmManagerAppForceUpdateVersion
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='platform'>
        /// Platform
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> GetAlarmManagerAppForceUpdateVersionAsync(this IAlarmsOperations operations, string platform = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The same platform handling as the current-version call: the value, null included, is
            // passed straight through.
            using (var _result = await operations.GetAlarmManagerAppForceUpdateVersionWithHttpMessagesAsync(platform, null, cancellationToken).ConfigureAwait(false))
            {
                // The string is returned unparsed. Comparing it with version rules is the caller's
                // job.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets the favorite facilities.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past
        /// </param>
        public static IList<ControllerFacility> GetFavoriteFacilities(this IAlarmsOperations operations, int noOfDays)
        {
            // Blocks on the favourites list. It returns the same ControllerFacility type as
            // GetFacilities, so both lists can feed the same views.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetFavoriteFacilitiesAsync(noOfDays), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the favorite facilities.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='noOfDays'>
        /// Number of days in the past
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<ControllerFacility>> GetFavoriteFacilitiesAsync(this IAlarmsOperations operations, int noOfDays, CancellationToken cancellationToken = default(CancellationToken))
        {
            // noOfDays is the only filter sent. Which facilities count as favourites is determined
            // on the service side.
            using (var _result = await operations.GetFavoriteFacilitiesWithHttpMessagesAsync(noOfDays, null, cancellationToken).ConfigureAwait(false))
            {
                // The favourites list is returned as-is and can be empty.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Favorite status by userId and accessId
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='favoriteFacilityAndController'>
        /// Favorite Facility And Controller Details
        /// </param>
        public static bool? UpdateFavoriteStatusByFacilityIdUserId(this IAlarmsOperations operations, UserFavoriteFacilityAndController favoriteFacilityAndController)
        {
            // Blocks on the favourite update. The whole UserFavoriteFacilityAndController object
            // is sent as the request body.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).UpdateFavoriteStatusByFacilityIdUserIdAsync(favoriteFacilityAndController), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Favorite status by userId and accessId
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='favoriteFacilityAndController'>
        /// Favorite Facility And Controller Details
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> UpdateFavoriteStatusByFacilityIdUserIdAsync(this IAlarmsOperations operations, UserFavoriteFacilityAndController favoriteFacilityAndController, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request object is serialized as given. Fields left null are sent as null or
            // omitted according to the serializer settings.
            using (var _result = await operations.UpdateFavoriteStatusByFacilityIdUserIdWithHttpMessagesAsync(favoriteFacilityAndController, null, cancellationToken).ConfigureAwait(false))
            {
                // The bool? result is returned unchanged. Null is a third outcome next to true and
                // false, so do not treat it as success.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Alarm Acknowledge By UserId
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Log Id
        /// </param>
        /// <param name='userId'>
        /// Exchange User Id
        /// </param>
        public static bool? UpdateAlarmAcknowledgementByUserId(this IAlarmsOperations operations, int contAlarmLogId, long userId)
        {
            // Blocks until the acknowledgement is recorded. userId is a long and contAlarmLogId an
            // int, matching the types used elsewhere in this class.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).UpdateAlarmAcknowledgementByUserIdAsync(contAlarmLogId, userId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Alarm Acknowledge By UserId
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Log Id
        /// </param>
        /// <param name='userId'>
        /// Exchange User Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> UpdateAlarmAcknowledgementByUserIdAsync(this IAlarmsOperations operations, int contAlarmLogId, long userId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both identifiers are forwarded. This method sends no check that the user may
            // acknowledge this alarm; the service decides.
            using (var _result = await operations.UpdateAlarmAcknowledgementByUserIdWithHttpMessagesAsync(contAlarmLogId, userId, null, cancellationToken).ConfigureAwait(false))
            {
                // Null, false and true are all possible. Only true should be read as a confirmed
                // acknowledgement.
                return _result.Body;
            }
        }

        /// <summary>
        /// UpdateAlarmSnoozeDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='alarmSnoozeDetails'>
        /// Update Alarm Details
        /// </param>
        public static bool? UpdateAlarmSnoozeDetails(this IAlarmsOperations operations, AlarmSnooze alarmSnoozeDetails)
        {
            // Blocks on the snooze update. The AlarmSnooze object carries all snooze details;
            // nothing is filled in here.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).UpdateAlarmSnoozeDetailsAsync(alarmSnoozeDetails), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// UpdateAlarmSnoozeDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='alarmSnoozeDetails'>
        /// Update Alarm Details
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> UpdateAlarmSnoozeDetailsAsync(this IAlarmsOperations operations, AlarmSnooze alarmSnoozeDetails, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The snooze object is sent unchanged, so its duration or end time must already be set
            // by the caller.
            using (var _result = await operations.UpdateAlarmSnoozeDetailsWithHttpMessagesAsync(alarmSnoozeDetails, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the service's bool? verdict without interpretation.
                return _result.Body;
            }
        }

        /// <summary>
        /// AcknowledgeUserAlarmNotifications
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Identifier
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Container Alarm Log Id
        /// </param>
        /// <param name='notificationType'>
        /// 1- Email, 2- PushNotification
        /// </param>
        public static bool? AcknowledgeUserAlarmNotifications(this IAlarmsOperations operations, int controllerId, int contAlarmLogId, int notificationType)
        {
            // notificationType follows the values in the parameter docs, 1 for email and 2 for
            // push. Other ints are not rejected here.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).AcknowledgeUserAlarmNotificationsAsync(controllerId, contAlarmLogId, notificationType), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// AcknowledgeUserAlarmNotifications
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerId'>
        /// Controller Identifier
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Container Alarm Log Id
        /// </param>
        /// <param name='notificationType'>
        /// 1- Email, 2- PushNotification
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> AcknowledgeUserAlarmNotificationsAsync(this IAlarmsOperations operations, int controllerId, int contAlarmLogId, int notificationType, CancellationToken cancellationToken = default(CancellationToken))
        {
            // All three ints are forwarded positionally. Swapping controllerId and contAlarmLogId
            // would compile but target the wrong record.
            using (var _result = await operations.AcknowledgeUserAlarmNotificationsWithHttpMessagesAsync(controllerId, contAlarmLogId, notificationType, null, cancellationToken).ConfigureAwait(false))
            {
                // The nullable result is returned as-is. Callers decide how to treat a null.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save Alarm Change Requests
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='alarmChangeDetails'>
        /// Alarm Change Details
        /// </param>
        public static bool? SaveAlarmChangeRequests(this IAlarmsOperations operations, AlarmChangeRequestDetails alarmChangeDetails)
        {
            // Blocks on saving the change request. AlarmChangeRequestDetails is sent whole as the
            // body.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveAlarmChangeRequestsAsync(alarmChangeDetails), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Save Alarm Change Requests
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='alarmChangeDetails'>
        /// Alarm Change Details
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveAlarmChangeRequestsAsync(this IAlarmsOperations operations, AlarmChangeRequestDetails alarmChangeDetails, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No local validation happens before the request; a malformed request fails at the
            // lower layer or the service.
            using (var _result = await operations.SaveAlarmChangeRequestsWithHttpMessagesAsync(alarmChangeDetails, null, cancellationToken).ConfigureAwait(false))
            {
                // The service's bool? result is passed back untouched.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save Controller Relay Control Actions
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contRelayDetails'>
        /// Controller Relay Details
        /// </param>
        public static bool? SaveControllerRelayControlActions(this IAlarmsOperations operations, IList<ControllerRelayControlActions> contRelayDetails)
        {
            // Sends a list of relay actions in one request. An empty list is forwarded rather than
            // short-circuited.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveControllerRelayControlActionsAsync(contRelayDetails), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Save Controller Relay Control Actions
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='contRelayDetails'>
        /// Controller Relay Details
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveControllerRelayControlActionsAsync(this IAlarmsOperations operations, IList<ControllerRelayControlActions> contRelayDetails, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The list goes as a single body, so all actions are submitted together in one call.
            using (var _result = await operations.SaveControllerRelayControlActionsWithHttpMessagesAsync(contRelayDetails, null, cancellationToken).ConfigureAwait(false))
            {
                // One bool? covers the whole batch. It does not report success or failure per
                // relay.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save User Notification Settings
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userAlarmPreferences'>
        /// User Preferences
        /// </param>
        public static bool? SaveUserNotificationSettings(this IAlarmsOperations operations, UserAlarmPreferences userAlarmPreferences)
        {
            // Blocks on saving the notification preferences held in UserAlarmPreferences.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveUserNotificationSettingsAsync(userAlarmPreferences), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Save User Notification Settings
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userAlarmPreferences'>
        /// User Preferences
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveUserNotificationSettingsAsync(this IAlarmsOperations operations, UserAlarmPreferences userAlarmPreferences, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The preferences object is serialized in full. Unset fields are sent as their current
            // values, not skipped.
            using (var _result = await operations.SaveUserNotificationSettingsWithHttpMessagesAsync(userAlarmPreferences, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the nullable success flag from the service unchanged.
                return _result.Body;
            }
        }

        /// <summary>
        /// SaveChatDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='chatHistoryDetails'>
        /// ChatHistory Details
        /// </param>
        public static bool? SaveChatDetails(this IAlarmsOperations operations, SACAlarmMessageHistory chatHistoryDetails)
        {
            // Blocks on posting one chat message. The object type matches what
            // GetChatHistoryByAlarm returns.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveChatDetailsAsync(chatHistoryDetails), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// SaveChatDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='chatHistoryDetails'>
        /// ChatHistory Details
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveChatDetailsAsync(this IAlarmsOperations operations, SACAlarmMessageHistory chatHistoryDetails, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The message object is sent as the body. Any ids or timestamps must already be set by
            // the caller or are assigned by the service.
            using (var _result = await operations.SaveChatDetailsWithHttpMessagesAsync(chatHistoryDetails, null, cancellationToken).ConfigureAwait(false))
            {
                // Null, false and true are passed back as received.
                return _result.Body;
            }
        }

        /// <summary>
        /// SaveUserMobileDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userMobileDeviceDetails'>
        /// User and MobileDevice Details
        /// </param>
        /// <param name='oldDeviceUUID'>
        /// Old Mobile Device UUID
        /// </param>
        /// <param name='oldUserID'>
        /// Old User ID
        /// </param>
        public static bool? SaveUserMobileDetails(this IAlarmsOperations operations, UserMobileDevice userMobileDeviceDetails, System.Guid oldDeviceUUID, int oldUserID)
        {
            // oldDeviceUUID is a non-nullable Guid, so callers with no previous device must still
            // pass a value, such as Guid.Empty. How the service treats it is not decided here.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveUserMobileDetailsAsync(userMobileDeviceDetails, oldDeviceUUID, oldUserID), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// SaveUserMobileDetails
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userMobileDeviceDetails'>
        /// User and MobileDevice Details
        /// </param>
        /// <param name='oldDeviceUUID'>
        /// Old Mobile Device UUID
        /// </param>
        /// <param name='oldUserID'>
        /// Old User ID
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveUserMobileDetailsAsync(this IAlarmsOperations operations, UserMobileDevice userMobileDeviceDetails, System.Guid oldDeviceUUID, int oldUserID, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The new device details and the old device and user ids go in one request, so
            // re-registration happens in a single call.
            using (var _result = await operations.SaveUserMobileDetailsWithHttpMessagesAsync(userMobileDeviceDetails, oldDeviceUUID, oldUserID, null, cancellationToken).ConfigureAwait(false))
            {
                // The service's bool? result is returned without further checks.
                return _result.Body;
            }
        }

        /// <summary>
        /// Acknowledge Applicable User Acknowledge Notifications
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static bool? AcknowledgeAllAlarmNotifications(this IAlarmsOperations operations)
        {
            // Takes no arguments. Which notifications are acknowledged is decided by the service
            // for the current credentials.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).AcknowledgeAllAlarmNotificationsAsync(), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Acknowledge Applicable User Acknowledge Notifications
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> AcknowledgeAllAlarmNotificationsAsync(this IAlarmsOperations operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the null header slot and the token are sent. Scoping relies entirely on the
            // authenticated identity.
            using (var _result = await operations.AcknowledgeAllAlarmNotificationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // A single bool? covers every notification affected. It gives no count.
                return _result.Body;
            }
        }

        /// <summary>
        /// Set Controller To Maintenance Mode
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerMaintenanceModeObject'>
        /// Controller Maintenance Mode Request
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Identifier
        /// </param>
        public static bool? SetControllerToMaintenanceMode(this IAlarmsOperations operations, ControllerMaintenanceModeRequests controllerMaintenanceModeObject, int? contAlarmLogId = default(int?))
        {
            // contAlarmLogId is optional and defaults to null, so maintenance mode can be set with
            // or without an alarm.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SetControllerToMaintenanceModeAsync(controllerMaintenanceModeObject, contAlarmLogId), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Set Controller To Maintenance Mode
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='controllerMaintenanceModeObject'>
        /// Controller Maintenance Mode Request
        /// </param>
        /// <param name='contAlarmLogId'>
        /// Controller Alarm Identifier
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SetControllerToMaintenanceModeAsync(this IAlarmsOperations operations, ControllerMaintenanceModeRequests controllerMaintenanceModeObject, int? contAlarmLogId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null contAlarmLogId is forwarded as it is; the lower layer decides whether to
            // leave it out of the request.
            using (var _result = await operations.SetControllerToMaintenanceModeWithHttpMessagesAsync(controllerMaintenanceModeObject, contAlarmLogId, null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the service's nullable result for the maintenance-mode request.
                return _result.Body;
            }
        }

        /// <summary>
        /// Save Notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='notification'>
        /// Notification Details.
        /// </param>
        public static bool? SaveNotifications(this IAlarmsOperations operations, UserAlarmNotifications notification)
        {
            // Blocks on saving a UserAlarmNotifications record sent as the request body.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).SaveNotificationsAsync(notification), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Save Notifications.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='notification'>
        /// Notification Details.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> SaveNotificationsAsync(this IAlarmsOperations operations, UserAlarmNotifications notification, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The notification object is sent unchanged, with no local defaults applied.
            using (var _result = await operations.SaveNotificationsWithHttpMessagesAsync(notification, null, cancellationToken).ConfigureAwait(false))
            {
                // The nullable success flag is returned as received.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get Password Of the day
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='passwordDate'>
        /// Password Date
        /// </param>
        /// <param name='passwordReason'>
        /// PasswordReason
        /// </param>
        /// <param name='serialNo'>
        /// Serial No
        /// </param>
        /// <param name='isStandAlone'>
        /// Is Stand Alone
        /// </param>
        public static PasswordOfTheDay GetPasswordOfTheDay(this IAlarmsOperations operations, string passwordDate, int passwordReason, string serialNo, bool isStandAlone)
        {
            // passwordDate is a string, not a DateTime, so its format is whatever the caller
            // sends. Nothing here parses or normalises it.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAlarmsOperations)s).GetPasswordOfTheDayAsync(passwordDate, passwordReason, serialNo, isStandAlone), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get Password Of the day
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='passwordDate'>
        /// Password Date
        /// </param>
        /// <param name='passwordReason'>
        /// PasswordReason
        /// </param>
        /// <param name='serialNo'>
        /// Serial No
        /// </param>
        /// <param name='isStandAlone'>
        /// Is Stand Alone
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<PasswordOfTheDay> GetPasswordOfTheDayAsync(this IAlarmsOperations operations, string passwordDate, int passwordReason, string serialNo, bool isStandAlone, CancellationToken cancellationToken = default(CancellationToken))
        {
            // passwordReason and isStandAlone are forwarded unchanged alongside serialNo. An
            // out-of-range reason is not rejected here.
            using (var _result = await operations.GetPasswordOfTheDayWithHttpMessagesAsync(passwordDate, passwordReason, serialNo, isStandAlone, null, cancellationToken).ConfigureAwait(false))
            {
                // The PasswordOfTheDay object is returned as deserialized and may be null if the
                // body is empty.
                return _result.Body;
            }
        }
    }
}
