/*
 * Sends errors to App Center Crashes and to AppDynamics, and records AppDynamics metrics. Each
 * report copies the current user name and email from IAppDiagnosticsOptions into a dictionary.
 * That dictionary serves both as the error properties and as the text of a crash attachment. The
 * attachment callback is set on the static Crashes class, so it applies to every crash report App
 * Center sends afterwards, not only to this instance's calls.
 */
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public class AppDiagnosticsService : IAppDiagnosticsService
    {
        private const string LOGGED_USER_EMAIL = "LoggedInUserEmailId";
        private const string LOGGED_USER_NAME = "LoggedInUsername";

        private const string CRASH_ATTACHMENT_TEXT_FORMAT = "Email: {0}, Name: {1}";
        private const string CRASH_ATTACHMENT_TEXT_FILE_NAME = "CrashReportEntry.txt";
        /// <summary>
        /// Read on every report, so changes to the options' user fields show up in the next report.
        /// </summary>
        IAppDiagnosticsOptions AppDiagnosticParameters
        {
            get;
        }

        /// <summary>
        /// Lives as long as the instance; both keys are overwritten on each report.
        /// </summary>
        Dictionary<string, string> AppCenterCrashParameters = new Dictionary<string, string>();

        public AppDiagnosticsService(IAppDiagnosticsOptions options)
        {
            AppDiagnosticParameters = options;
        }

        public void AddAttachmentToCrashReport()
        {
            SetupAppCenterCrashInfo();

            string crashReportText = string.Empty, email = string.Empty, name = string.Empty;
            if (AppCenterCrashParameters.Count > 0)
            {
                if (AppCenterCrashParameters.ContainsKey(LOGGED_USER_EMAIL))
                {
                    email = AppCenterCrashParameters[LOGGED_USER_EMAIL];
                }

                if (AppCenterCrashParameters.ContainsKey(LOGGED_USER_NAME))
                {
                    name = AppCenterCrashParameters[LOGGED_USER_NAME];
                }

                crashReportText = string.Format(CultureInfo.CurrentCulture, CRASH_ATTACHMENT_TEXT_FORMAT, email, name);
            }
            else
            {
                crashReportText = "No Logged-In User details available";
            }

            // Replaces any earlier callback. The text captured here is attached to every later
            // crash report until this method runs again.
            Crashes.GetErrorAttachments = (report) =>
            {
                return new[]
                {
                        ErrorAttachmentLog.AttachmentWithText(crashReportText,  CRASH_ATTACHMENT_TEXT_FILE_NAME)
                };
            };
        }

        public void ReportException(Exception ex)
        {
            AddAttachmentToCrashReport();
            // Service details, when set, go along as a second JSON attachment named after the
            // service, so ServiceName Orders gives Orders.txt.
            if (AppDiagnosticParameters.ServiceDiagnostics != null)
            {
                Crashes.TrackError(ex, AppCenterCrashParameters,
                      ErrorAttachmentLog.AttachmentWithText(JsonConvert.SerializeObject(AppDiagnosticParameters.ServiceDiagnostics), AppDiagnosticParameters.ServiceDiagnostics.ServiceName + ".txt"));
            }
            else
            {
                Crashes.TrackError(ex, AppCenterCrashParameters);
            }
            // AppDynamics receives the exception in both branches, after App Center.
            AppDynamics.Agent.Instrumentation.ReportError(ex);
        }

        private void SetupAppCenterCrashInfo()
        {
            if (AppCenterCrashParameters == null)
            {
                AppCenterCrashParameters = new Dictionary<string, string>();
            }
            AppCenterCrashParameters[LOGGED_USER_NAME] = AppDiagnosticParameters.LoggedInUserName;
            AppCenterCrashParameters[LOGGED_USER_EMAIL] = AppDiagnosticParameters.LoggedInUserEmailId;

        }

        public void ReportAppDynamicScreenName(string AppDMetricName)
        {
            // Blank names are ignored. Otherwise the name becomes the Component user data and is
            // reported as a metric with value 1.
            if (!String.IsNullOrWhiteSpace(AppDMetricName))
            {
                AppDynamics.Agent.Instrumentation.SetUserData("Component", AppDMetricName);
                AppDynamics.Agent.Instrumentation.ReportMetricWithName(AppDMetricName, 1);
            }
        }

        public void ReportAppDynamicActionMetric(string actionName, long actionValue = 1)
        {
            if (!String.IsNullOrWhiteSpace(actionName))
            {
                AppDynamics.Agent.Instrumentation.ReportMetricWithName(actionName, actionValue);
            }
        }
    }
}
