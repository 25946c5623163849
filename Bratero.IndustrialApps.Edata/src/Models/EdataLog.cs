/*
 * A tree of log entries keyed by an hour string; each new node starts with an empty Children list.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialApps.Edata.Models
{
    public class EdataLog
    {
        public string Hour { get; set; }
        public List<EdataLog> Children { get; set; }
        public EdataLog(string hour)
        {
            Hour = hour;
            Children = new List<EdataLog>();
        }
    }
}
