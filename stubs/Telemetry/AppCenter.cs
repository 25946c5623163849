// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes: start,
// install id, events and errors are appended to the telemetry log; the install id is kept beside the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Telemetry;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        internal static bool Started { get; private set; }

        /// <summary>Starts the given services (Analytics, Crashes) with the app secret.</summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Started = true;
            TelemetryLog.Write("AppCenter", "Start services=" + string.Join(",", services.Select(s => s.Name)));
            if (services.Contains(typeof(Crashes.Crashes))) Crashes.Crashes.Enable();
        }

        /// <summary>This installation's id (made at the first call and kept), or null before Start.</summary>
        public static Task<Guid?> GetInstallIdAsync()
        {
            if (!Started) return Task.FromResult<Guid?>(null);
            var path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(TelemetryLog.FilePath)), "appcenter-installid");
            lock (typeof(AppCenter))
            {
                if (File.Exists(path) && Guid.TryParse(File.ReadAllText(path), out var stored)) return Task.FromResult<Guid?>(stored);
                var id = Guid.NewGuid();
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, id.ToString());
                return Task.FromResult<Guid?>(id);
            }
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name)
        {
            TelemetryLog.Write("AppCenter.Analytics", "Event " + name);
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
        public string FileName { get; private set; }

        public string Text { get; private set; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName)
            => new ErrorAttachmentLog { Text = text, FileName = fileName };
    }

    /// <summary>A crash: the unhandled exception.</summary>
    public class ErrorReport
    {
        public Exception Exception { get; internal set; }
    }

    public static class Crashes
    {
        private static bool sEnabled;

        /// <summary>Gives the attachments sent with a crash report.</summary>
        public static Func<ErrorReport, IEnumerable<ErrorAttachmentLog>> GetErrorAttachments { get; set; }

        /// <summary>Records a handled error with its properties and attachments.</summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            var props = properties == null ? string.Empty : string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
            TelemetryLog.Write("AppCenter.Crashes", "Error " + exception + " {" + props + "}");
            foreach (var attachment in attachments ?? Array.Empty<ErrorAttachmentLog>())
                TelemetryLog.Write("AppCenter.Crashes", "Attachment " + attachment.FileName + ": " + attachment.Text);
        }

        /// <summary>From Start on, an unhandled exception is logged as a crash with GetErrorAttachments' attachments.</summary>
        internal static void Enable()
        {
            if (sEnabled) return;
            sEnabled = true;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var report = new ErrorReport { Exception = e.ExceptionObject as Exception };
                TelemetryLog.Write("AppCenter.Crashes", "Crash " + e.ExceptionObject);
                var attachments = GetErrorAttachments?.Invoke(report) ?? Enumerable.Empty<ErrorAttachmentLog>();
                foreach (var attachment in attachments)
                    TelemetryLog.Write("AppCenter.Crashes", "Attachment " + attachment.FileName + ": " + attachment.Text);
            };
        }
    }
}
