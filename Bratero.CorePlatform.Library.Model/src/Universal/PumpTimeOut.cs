/*
 * Holds value, bounds, action and ratio for a pump time-out. All are nullable and start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class PumpTimeOut
    {
        public double? V { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public string Action { get; set; }
        public double? Ratio { get; set; }
    }
}
