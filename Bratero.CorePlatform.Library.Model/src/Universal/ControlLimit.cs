/*
 * Groups six limit bands, LL, L, ControlRangeL, ControlRangeH, H and HH, each a separate class;
 * none is created by default.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ControlLimit
    {
        public LL LL { get; set; }
        public L L { get; set; }
        public ControlRangeH ControlRangeH { get; set; }
        public ControlRangeL ControlRangeL { get; set; }
        public H H { get; set; }
        public HH HH { get; set; }
    }
}
