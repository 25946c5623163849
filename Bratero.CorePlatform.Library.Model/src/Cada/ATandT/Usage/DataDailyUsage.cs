/*
 * Result of a daily usage request: a success flag, status code, message and file type, plus the
 * per-SIM SimDataUsage rows.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.Usage
{
    public class DataDailyUsage
    {
        public bool IsSuccess { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public string FileType { get; set; }
        
        public List<SimDataUsage> DailyUsageRecords { get; set; }
    }
}
