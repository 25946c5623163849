/*
 * Total kilobytes used by one SIM over a date range. The parameterless constructor leaves Iccid
 * null, usage at 0 and both dates at DateTime.MinValue; the other constructor sets all four.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.Usage
{
    public class DataUsage
    {
        public string Iccid { get; set; }
        public double TotalKBUsage { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        public DataUsage()
        {
            
        }

        public DataUsage(string iccid, double totalKbUsage, DateTime fromDate, DateTime toDate)
        {
            Iccid = iccid;
            TotalKBUsage = totalKbUsage;
            FromDate = fromDate;
            ToDate = toDate;
        }
    }
}
