using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Bratero.EnvisionApps.Library.AppCore.Helpers;

namespace Bratero.EnvisionApps.ControllerApp.Helpers
{
    /// <summary>
    /// Runs the app's calls to the alarms service off the UI thread: a failure is reported to App
    /// Center with the call's diagnostics and handed to the caller's error handler, and the result
    /// is then the type's default.
    /// </summary>
    public static class AlarmsServiceClientHelper
    {
        public static async Task<T> PerformActionAsync<T>(Func<T> action, Action<Exception> exceptionHandler = null, ServiceDiagnostics serviceDiagnosticsInfo = null)
        {
            try
            {
                return await Task.Run(action);
            }
            catch (Exception ex)
            {
                HandleException(ex, exceptionHandler, serviceDiagnosticsInfo);
                return default(T);
            }
        }

        public static async Task<T> PerformActionAsync<T>(Func<Task<T>> action, Action<Exception> exceptionHandler = null, ServiceDiagnostics serviceDiagnosticsInfo = null)
        {
            try
            {
                return await Task.Run(action);
            }
            catch (Exception ex)
            {
                HandleException(ex, exceptionHandler, serviceDiagnosticsInfo);
                return default(T);
            }
        }

        /// <summary>
        /// Reports an exception that a caller has caught, with what the app was doing.
        /// </summary>
        public static void LogExceptions(Exception ex, string message)
        {
            Debug.WriteLine($"{message}: {ex}");
            App.ReportExceptionToAppCenter(ex, null, message);
        }

        static void HandleException(Exception ex, Action<Exception> exceptionHandler, ServiceDiagnostics serviceDiagnostics)
        {
            // A call blocked on with .Result fails with an AggregateException around the real error.
            var error = ex is AggregateException aggregate && aggregate.InnerExceptions.Count == 1 ? aggregate.InnerException : ex;
            App.ReportExceptionToAppCenter(error, serviceDiagnostics);
            exceptionHandler?.Invoke(error);
        }
    }
}
