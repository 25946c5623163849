/*
 * Defines one override: ScId, RId, control id, an OverrideInput, type, friendly name, alarm mode
 * and an Ovr. All fields start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class OverrideControl
    {
        public int? ScId { get; set; }
        public int? RId { get; set; }
        public string ControlId { get; set; }
        public OverrideInput Input { get; set; }
        public string OverrideType { get; set; }
        public string OverrideFriendlyName { get; set; }
        public string OverrideAlarmMode { get; set; }
        public Ovr Ovr { get; set; }
    }
}
