/*
 * SQLite row for one logged event: a title, message, optional exception stack trace and timestamp,
 * keyed by an auto-incremented integer id.
 */
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataLogEvent
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string ExceptionStackTrace { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
#pragma warning restore 1591
