/*
 * Holds the metric names reported to AppDynamics as string constants, grouped into screen views,
 * user actions and item selections, and wraps the agent calls the app uses. SetupAPPD initializes
 * the agent with a key taken from the app settings. ReportAppDynamicActionMetric sends a named
 * metric with an integer value. Both methods are static and the class keeps no state of its own,
 * so any ordering between them rests with the agent itself.
 */
using System;
using System.Collections.Generic;
using AppDynamics.Agent;
using Bratero.EnvisionApps.Library.AppCore;
namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// AppDynamics Helper method
    /// </summary>
    public static class AppDynamicsHelper
    {
        /// <summary>
        /// Screen names: the string value, not the constant name, is what reaches the agent when
        /// one of these is passed as a metric name. Renaming a constant leaves reported data
        /// unchanged, while editing a value changes the name that is reported.
        /// </summary>
        public const string APPD_METRIC_LANDING_SCREEN = "Landing screen";
        public const string APPD_METRIC_ACTION_LOG_SCREEN = "Action Log screen";
        public const string APPD_METRIC_ACTIVE_ALARMS_SCREEN = "Active Alarms screen";
        public const string APPD_METRIC_CHAT_SCREEN = "Chat screen";
        public const string APPD_METRIC_ALARMS_CUSTOMERS_LIST_SCREEN = "Alarms Customers List screen";
        public const string APPD_METRIC_ALARM_DETAILS_SCREEN = "Alarm Details screen";
        public const string APPD_METRIC_ALARM_DETAILS_PARAMETERS_SCREEN = "Alarm Details with Parameters screen";
        public const string APPD_METRIC_ALARM_LIMIT_SETPOINT_SCREEN = "Alarm Limit and SetPoint screen";
        public const string APPD_METRIC_MANUAL_RELAY_SCREEN = "Alarm Manual Relay screen";
        public const string APPD_METRIC_FILTERS_SCREEN = "Filters screen";
        public const string APPD_METRIC_SORT_OPTIONS_SCREEN = "Sort Options screen";
        public const string APPD_METRIC_CONTROLLER_CHAT_SCREEN = "Controller Chat screen";
        public const string APPD_METRIC_CONTROLLER_DETAILS_SCREEN = "Controller Details screen";
        public const string APPD_METRIC_CONTROLLER_LIST_SCREEN = "Controller List screen";
        public const string APPD_METRIC_NOTIFICATIONS_SCREEN = "Notifications screen";
        public const string APPD_METRIC_ALARMS_CUSTOMERS_SEARCH_SCREEN = "Alarms Customers Search screen";
        public const string APPD_METRIC_SEND_EMAIL_SCREEN = "Send Email screen";
        public const string APPD_METRIC_SNOOZE_ALARM_SCREEN = "Snooze Alarm screen";
        public const string APPD_METRIC_TECHNOLOGY_LIST_SCREEN = "Technologies List screen";
        public const string APPD_METRIC_USER_PROFILE_SCREEN = "User Profile screen";
        public const string APPD_METRIC_CONTROL_LOOP_SCREEN = "Control Loop Screen";
        public const string APPD_METRIC_CONTROL_SETTINGS_SCREEN = "Control Settings Screen";
        public const string APPD_METRIC_SLAVE_SCREEN = "Slave Screen";
        public const string APPD_METRIC_MANUAL_CONTROL_SCREEN = "Manual Control Screen";
        public const string APPD_METRIC_RECOMMENDATION_SCREEN = "Recommendation Screen";
        public const string APPD_METRIC_ADD_ACTIONS_TAKEN_SCREEN = "Actions Taken Screen";
        public const string APPD_METRIC_USER_VOICE_SCREEN = "User Voice screen";
        /// <summary>
        /// The name reported here is "Response Screen", which is worded differently from the
        /// constant's name.
        /// </summary>
        public const string APPD_METRIC_CONFIGURATOR_FAILURE_RESPONSE_POPUP = "Response Screen";
        public const string APPD_METRIC_RECOMMENDATIONS_SUMMARY_SCREEN = "Recommendations Summary Screen";
        public const string APPD_METRIC_LEGEND_SCREEN = "Legend Screen";
        public const string APPD_METRIC_PASSWORD_GENEARTOR_SCREEN = "Password Generator Screen";

        /// <summary>
        /// Names for user actions, as opposed to the screen names above.
        /// </summary>
        public const string APPD_METRIC_CALL_FEATURE = "Call feature";
        public const string APPD_METRIC_EMAIL_WITHOUT_ATTACHMENT = "Email without attachment";
        public const string APPD_METRIC_EMAIL_WITH_ATTACHMENT = "Email with attachment";
        public const string APPD_METRIC_FILTER_APPLIED = "Filter applied";
        public const string APPD_METRIC_SORT_APPLIED = "Sort applied";
        public const string APPD_METRIC_FAVORITE_ACTION = "Favorite action";
        public const string APPD_METRIC_GRAPH_VIEWED_IN_LANDSCAPE = "Graph viewed in Landscape";

        /// <summary>
        /// Names for selecting an item such as an alarm, a facility, a technology or a controller.
        /// </summary>
        public const string APPD_METRIC_ALARM_SELECTED = "Selected Alarm";
        public const string APPD_METRIC_ALARM_LIMITSETPOINT_SELECTED = "Selected Alarm Limit Setpoint Change";
        public const string APPD_METRIC_FACILITY_SELECTED = "Selected Facility";
        public const string APPD_METRIC_TECHNOLOGY_SELECTED = "Selected Technology";
        public const string APPD_METRIC_CONTROLLER_SELECTED = "Selected Controller";

        #region AppD Config & Methods

        /// <summary>
        /// Set APPD configuration
        /// </summary>
        public static void SetupAPPD()
        {
            // The agent key is read from the APPD_ALARMS_APP_KEY entry of
            // AppSettingsManager.Settings, turned into an AgentConfiguration and handed to
            // Instrumentation in a single expression, so the settings have to be loaded before
            // this runs.
            Instrumentation.InitWithConfiguration(AgentConfiguration.Create(AppSettingsManager.Settings["APPD_ALARMS_APP_KEY"]));
        }

        /// <summary>
        /// Report Action
        /// </summary>
        /// <param name="actionName">action name</param>
        /// <param name="actionValue">action value</param>
        public static void ReportAppDynamicActionMetric(string actionName, int actionValue = 1)
        {
            // Null, empty or whitespace-only names are dropped without reporting anything and
            // without raising an error, so callers need not check the name first.
            if (!string.IsNullOrWhiteSpace(actionName))
            {
                // actionValue defaults to 1, so passing just a name such as
                // APPD_METRIC_SORT_APPLIED reports "Sort applied" with value 1; a caller can pass
                // another integer instead.
                Instrumentation.ReportMetricWithName(actionName, actionValue);
            }
        }
        #endregion
    }
}
