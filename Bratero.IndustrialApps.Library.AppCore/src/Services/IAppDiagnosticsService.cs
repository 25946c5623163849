/*
 * Contract for crash, error and AppDynamics metric reporting; actionValue defaults to 1 when left
 * out.
 */
using System;

namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    public interface IAppDiagnosticsService
    {
        void AddAttachmentToCrashReport();
        void ReportException(Exception ex);
        void ReportAppDynamicScreenName(string AppDMetricName);
        void ReportAppDynamicActionMetric(string actionName, long actionValue = 1);
    }
}
