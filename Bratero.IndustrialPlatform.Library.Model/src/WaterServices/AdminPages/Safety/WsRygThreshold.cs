/*
 * Holds a KPI type with Red, Yellow and Green values and two threshold boundary strings.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.Aggregation;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsRygThreshold
    {
        public string KpiType { get; set; }
        public string Red { get; set; }
        public string Yellow { get; set; }
        public string Green { get; set; }
        public string ThresholdRedAmber { get; set; }
        public string ThresholdAmberGreen { get; set; }

        public WsRygThreshold() { }

        /// <summary>
        /// Leaves ThresholdRedAmber and ThresholdAmberGreen null; WsOverviewSettings fills those
        /// after using the parameterless constructor. The KPI type is parsed ignoring case and
        /// stored as the enum's name, which is the zero value's name when parsing fails.
        /// </summary>
        public WsRygThreshold(string kpiType, string red, string yellow, string green)
        {
            Red = red;
            Yellow = yellow;
            Green = green;
            Enum.TryParse(kpiType, true, out Base.Aggregation.KpiType type);
            KpiType = type.ToString();
        }

    }
}
