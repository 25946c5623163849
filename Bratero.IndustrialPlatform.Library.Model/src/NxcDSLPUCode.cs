/*
 * Holds device type, signal type, location, sample point and UOM. Each Set method returns the text
 * after the last '=' in its argument, or the whole string when there is none, and does not assign
 * the matching property. A null argument throws at Split.
 */
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model
{
    public class NxcDSLPUCode
    {
        public string DeviceType { get; set; }
        public string SetDeviceType(string deviceType)
        {
            return deviceType.Split('=').LastOrDefault();
        }
        public int SignalType { get; set; }
        public int SetSignalType(string signalType)
        {
            // TryParse leaves result at 0 on failure, so "x=abc" gives 0 and "x=12" gives 12.
            int.TryParse(signalType.Split('=').LastOrDefault(), out int result);
            return result;
        }
        public string Location { get; set; }
        public string SetLocation(string location)
        {
            return location.Split('=').LastOrDefault();
        }
        public string SamplePoint { get; set; }
        public string SetSamplePoint(string samplePoint)
        {
            return samplePoint.Split('=').LastOrDefault();
        }
        public int UOM { get; set; }
        public int SetUOM(string unit)
        {
            int.TryParse(unit.Split('=').LastOrDefault(), out int result);
            return result;
        }
    }
}
