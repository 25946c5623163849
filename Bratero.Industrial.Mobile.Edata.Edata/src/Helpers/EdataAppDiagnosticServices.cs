/*
 * Forwards every diagnostic report to two sinks held as static members of App: the dynamics
 * diagnostic service and the insight logger. Apart from starting a timer, each report is also
 * logged with event id 1, and the key or name goes into the event id's name. This class holds no
 * state of its own, so both App members must be set before any call.
 */
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services;
using Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public class EdataAppDiagnosticServices
    {

        public EdataAppDiagnosticServices()
        {
        }


        /// <summary>
        /// The first sink gets the exception first; then it is logged as critical with the
        /// exception attached under the fixed event name.
        /// </summary>
        public void ReportException(Exception ex)
        {
            App.EdataAppDynamicsDiagnosticService.ReportException(ex);

            var eventID = new EventId(1, "Custom Exception");

            App.EdataAppInsightLogger.LogCritical(
                eventID,
                ex,
                "Exception Report");
        }

        /// <summary>
        /// The value defaults to 1 and is turned into text, which is passed as both the message and
        /// its argument. The screen name travels only in the event id.
        /// </summary>
        public void ReportScreenName(string AppDMetricName, long value = 1)
        {
            App.EdataAppDynamicsDiagnosticService.ReportAppDynamicScreenName(AppDMetricName);

            var eventID = new EventId(1, AppDMetricName);

            App.EdataAppInsightLogger.LogInformation(
                eventID, value.ToString(), value.ToString());
        }

        /// <summary>
        /// Follows the same pattern as ReportScreenName, except the first sink receives the numeric
        /// value as well as the key.
        /// </summary>
        public void ReportActionMetric(string key, long value = 1)
        {
            App.EdataAppDynamicsDiagnosticService.ReportAppDynamicActionMetric(key, value);

            var eventID = new EventId(1, key);

            App.EdataAppInsightLogger.LogInformation(
                eventID, value.ToString(), value.ToString());
        }

        public void ReportCustomData(string key, string value)
        {
            App.EdataAppDynamicsDiagnosticService.ReportAppDynamicCustomData(key, value);

            var eventID = new EventId(1, key);

            App.EdataAppInsightLogger.LogInformation(
                eventID, value, value);
        }

        /// <summary>
        /// Only the key reaches the first sink to end its timer; value appears solely in the logged
        /// entry.
        /// </summary>
        public void ReportEndTimer(string key, string value)
        {
            App.EdataAppDynamicsDiagnosticService.ReportAppDynamicEndTimer(key);

            var eventID = new EventId(1, key);

            App.EdataAppInsightLogger.LogInformation(
                eventID, value, value);
        }

        /// <summary>
        /// Starting a timer is not logged to the insight logger; only the matching end is.
        /// </summary>
        public void ReportStartTimer(string key)
        {
            App.EdataAppDynamicsDiagnosticService.ReportAppDynamicStartTimer(key);
        }

    }
}
