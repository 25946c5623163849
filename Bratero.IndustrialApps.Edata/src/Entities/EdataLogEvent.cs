using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Log Event Database table for Edata Application
    /// </summary>
    public class EdataLogEvent {
        /// <summary>
        /// The key is generated locally. The stack trace can be null when no exception was logged.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string ExceptionStackTrace { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
