/*
 * One SIM's usage total for a day, with a carrier number and a creation date. Each DataField name
 * equals its property name, so ReflectPropertyInfo.ReflectType fills each property from the column
 * of the same name.
 */
using System;
using Bratero.CorePlatform.Library.Model.Cada;
using static Bratero.CorePlatform.Library.Model.Cada.Attributes;

namespace Bratero.CorePlatform.Library.Model.Cada.ATandT.Usage
{
    public class SimDataUsage
    {
        [DataField("Iccid")]
        public string Iccid { get; set; }
        [DataField("TotalKBUsage")]
        public double TotalKBUsage { get; set; }
        [DataField("UsageDate")]
        public string UsageDate { get; set; }
        [DataField("RecordCreationDate")]
        public DateTime RecordCreationDate { get; set; }
        [DataField("Carrier")]
        public int Carrier { get; set; }
    }
}
