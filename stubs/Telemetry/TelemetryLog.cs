// Stand-in for the App Center and AppDynamics back ends: one local log file that every report is appended to.
using System;
using System.Globalization;
using System.IO;

namespace Telemetry
{
    public static class TelemetryLog
    {
        private static readonly object sLock = new object();

        /// <summary>The log file; the host points it into its data folder.</summary>
        public static string FilePath { get; set; } = Path.Combine(Path.GetTempPath(), "telemetry", "telemetry.log");

        /// <summary>Appends "time [source] text" as one line.</summary>
        public static void Write(string source, string text)
        {
            lock (sLock)
            {
                var folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                Directory.CreateDirectory(folder);
                var line = string.Format(CultureInfo.InvariantCulture, "{0:O} [{1}] {2}{3}",
                    DateTime.UtcNow, source, (text ?? string.Empty).Replace(Environment.NewLine, " | "), Environment.NewLine);
                File.AppendAllText(FilePath, line);
            }
        }
    }
}
