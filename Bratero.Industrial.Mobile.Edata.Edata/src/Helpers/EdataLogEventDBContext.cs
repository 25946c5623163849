/*
 * Keeps a local SQLite event log through one lazily created shared connection. That connection
 * makes sure the EdataLogEvent table exists, writes entries stamped with local time, and deletes
 * entries older than a retention window.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using SQLite;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
{
    public static class EdataLogEventDBHelper
    {
        private static EdataLogSqliteConnection instance;

        /// <summary>
        /// The connection is built on first read, and every later read returns that same
        /// connection.
        /// </summary>
        public static EdataLogSqliteConnection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EdataLogSqliteConnection();
                }
                return instance;
            }
        }        
    }

    public class EdataLogSqliteConnection : SQLiteAsyncConnection
    {
        /// <summary>
        /// Table creation runs synchronously on the underlying connection, so the table exists
        /// before any insert or query is issued.
        /// </summary>
        public EdataLogSqliteConnection() : base(EdataConstants.EDATA_EVENTLOG_DB_PATH)
        {
            GetConnection().CreateTable<EdataLogEvent>();
        }
        public AsyncTableQuery<EdataLogEvent> EdataLogEvents
        {
            get { return Table<EdataLogEvent>(); }
        }

        /// <summary>
        /// Because this is async void, callers cannot await the insert or observe an exception it
        /// raises.
        /// </summary>
        public async void WriteEdataLogEvent(string title, string message, string exceptionStackTrace = null)
        {
            var dbEvent = new EdataLogEvent()
            {
                Title = title,
                Message = message,
                Timestamp = DateTime.Now,
                ExceptionStackTrace = exceptionStackTrace
            };

            await InsertAsync(dbEvent);
        }

        public async Task ClearLogByRetentionAsync(int retentionInDays)
        {
            // For example, retention 30 at 10:00 on day 31 deletes entries stamped before 10:00 on
            // day 1, while retention 0 deletes everything older than now.
            DateTime dateToDelete = DateTime.Now.Subtract(new TimeSpan(retentionInDays, 0, 0, 0));
            await Table<EdataLogEvent>().DeleteAsync(i => i.Timestamp < dateToDelete);
        }
    }
}
