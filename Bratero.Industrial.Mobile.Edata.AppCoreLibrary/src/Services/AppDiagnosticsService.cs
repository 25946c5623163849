/*
 * Forwards diagnostics to the AppDynamics agent through its static Instrumentation calls, so
 * reports only reach the controller on platforms where AppDiagnosticsModule started the agent.
 * Every method except ReportException ignores a null, empty or whitespace name or key.
 */
using AppDynamics.Agent;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using System;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services
{
    public class AppDiagnosticsService : IAppDiagnosticsService
    {
        public AppDiagnosticsService()
        {
        }

        public void ReportException(Exception ex)
        {
            // Exceptions are sent as errors with Warning severity.
            Instrumentation.ReportError(ex, ErrorSeverityLevel.Warning);
        }

        public void ReportAppDynamicScreenName(string AppDMetricName)
        {
            // Tags later reports with the screen name under the Component user-data key, and
            // counts one hit on a metric with the same name.
            if(!string.IsNullOrWhiteSpace(AppDMetricName))
            {
                Instrumentation.SetUserData("Component", AppDMetricName);
                Instrumentation.ReportMetricWithName(AppDMetricName, 1);
            }
        }

        public void ReportAppDynamicActionMetric(string actionName, long actionValue = 1)
        {
            if (!string.IsNullOrWhiteSpace(actionName))
                Instrumentation.ReportMetricWithName(actionName, actionValue);
        }

        public void ReportAppDynamicCustomData(string key, string value)
        {
            // The value is stored under the key as user data, and a metric named after the key is
            // raised by 1 on each call.
            if (!string.IsNullOrWhiteSpace(key))
            {
                Instrumentation.SetUserData(key, value);
                Instrumentation.ReportMetricWithName(key, 1);
            }
        }

        /// <summary>
        /// Start and end timers pair by name, so ReportAppDynamicEndTimer must be called with the
        /// same key string.
        /// </summary>
        public void ReportAppDynamicStartTimer(string key)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                Instrumentation.StartTimerWithName(key);
            }
        }

        public void ReportAppDynamicEndTimer(string key)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                Instrumentation.StopTimerWithName(key);
            }
        }
    }
}
