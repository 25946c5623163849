/*
 * An async SQLite connection to the event-log database that creates the log table when
 * constructed, then inserts timestamped entries and deletes old ones by age.
 */
using SQLite;
using System.Threading.Tasks;
using System;
using Bratero.IndustrialApps.Edata.Entities;

namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class EdataLogSqliteConnection : SQLiteAsyncConnection
    {
        /// <summary>
        /// The true argument stores DateTime as ticks, and the table is created synchronously, so
        /// it exists before any query or insert runs.
        /// </summary>
        public EdataLogSqliteConnection() : base(EdataConstants.EDATA_EVENTLOG_DB_PATH, true)
        {
            this.GetConnection().CreateTable<EdataLogEvent>();
        }

        public AsyncTableQuery<EdataLogEvent> EdataLogEvents
        {
            get
            {
                return this.Table<EdataLogEvent>();
            }
        }

        public async void WriteEdataLogEvent(string title, string message, string exceptionStackTrace = null)
        {
            EdataLogEvent logEvent = new EdataLogEvent()
            {
                Title = title,
                Message = message,
                Timestamp = DateTime.Now,
                ExceptionStackTrace = exceptionStackTrace
            };

            await InsertAsync(logEvent);
        }

        public async Task ClearLogByRetentionAsync(int retentionInDays)
        {
            // Cutoff is now minus whole days: retention 7 run at noon deletes rows stamped before
            // noon seven days earlier, and 0 deletes everything older than now.
            DateTime dateToDelete = DateTime.Now.Subtract(new TimeSpan(retentionInDays, 0, 0, 0));
            await Table<EdataLogEvent>().DeleteAsync(i => i.Timestamp < dateToDelete);
        }
    }
}
