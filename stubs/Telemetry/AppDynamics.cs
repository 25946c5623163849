// Stand-in for the AppDynamics agent (AppDynamics.Agent for Xamarin, AppDynamics.Droid): initialisation,
// user data, metrics, errors and tracked HTTP requests are appended to the telemetry log.
using System;
using System.Collections.Generic;
using System.Linq;
using Telemetry;

namespace AppDynamics.Agent
{
    public class AgentConfiguration
    {
        public string AppKey { get; private set; }

        public static AgentConfiguration Create(string appKey) => new AgentConfiguration { AppKey = appKey };
    }

    public static class Instrumentation
    {
        public static void InitWithConfiguration(AgentConfiguration configuration)
        {
            // This stub only writes a log line. The real agent starts its instrumentation and
            // sends the collected data to its collector.
            TelemetryLog.Write("AppDynamics", "Init appKey=" + configuration?.AppKey);
        }

        public static void SetUserData(string key, string value)
        {
            TelemetryLog.Write("AppDynamics", "UserData " + key + "=" + value);
        }

        public static void ReportMetricWithName(string name, long value)
        {
            TelemetryLog.Write("AppDynamics", "Metric " + name + "=" + value);
        }

        public static void ReportError(Exception exception)
        {
            TelemetryLog.Write("AppDynamics", "Error " + exception);
        }
    }

    public interface IHttpRequestTracker
    {
        Exception Exception { get; set; }

        int ResponseCode { get; set; }

        string StatusLine { get; set; }

        IEnumerable<KeyValuePair<string, IEnumerable<string>>> RequestHeaderFields { get; set; }

        IEnumerable<KeyValuePair<string, IEnumerable<string>>> ResponseHeaderFields { get; set; }

        /// <summary>Sends the request's record; the fields must be set before.</summary>
        void ReportDone();
    }

    public static class HTTPRequestTracker
    {
        public static IHttpRequestTracker Create(Uri url) => new RequestTracker(url);

        private sealed class RequestTracker : IHttpRequestTracker
        {
            private readonly Uri mUrl;
            private readonly DateTime mStarted = DateTime.UtcNow;

            public RequestTracker(Uri url)
            {
                mUrl = url;
            }

            public Exception Exception { get; set; }

            public int ResponseCode { get; set; }

            public string StatusLine { get; set; }

            public IEnumerable<KeyValuePair<string, IEnumerable<string>>> RequestHeaderFields { get; set; }

            public IEnumerable<KeyValuePair<string, IEnumerable<string>>> ResponseHeaderFields { get; set; }

            public void ReportDone()
            {
                var text = Exception != null
                    ? "Request " + mUrl + " failed: " + Exception.Message
                    : "Request " + mUrl + " " + ResponseCode + " " + StatusLine;
                // This stub writes the record to the local log only, with the time counted from
                // Create. The real tracker sends it to the agent's collector.
                TelemetryLog.Write("AppDynamics", text + " (" + (long)(DateTime.UtcNow - mStarted).TotalMilliseconds + " ms)");
            }
        }
    }

    /// <summary>The headers that let the server side correlate a request with this app.</summary>
    public static class ServerCorrelationHeaders
    {
        public static IDictionary<string, IList<string>> Generate => new Dictionary<string, IList<string>>
        {
            { "ADRUM", new List<string> { "isAjax:true" } },
            { "ADRUM_1", new List<string> { "isMobile:true" } }
        };
    }
}

namespace AppDynamics.Droid
{
    public static class Agent
    {
        /// <summary>Starts the agent from the Android activity (any object here).</summary>
        public static void Init(object activity, object bundle)
        {
            TelemetryLog.Write("AppDynamics", "Droid agent started by " + activity?.GetType().Name);
        }
    }
}
