/*
 * Holds one limit band with value, bounds, ratio and action. Notify defaults to true, and the
 * nullable fields start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class L
    {
        public double? V { get; set; }
        public double? Max { get; set; }
        public double? Min { get; set; }
        public bool? Enabled { get; set; }
        public double? Ratio { get; set; }
        public string Action { get; set; }
        public bool Notify { get; set; } = true;
        public bool? NonEditable { get; set; }
    }

}
