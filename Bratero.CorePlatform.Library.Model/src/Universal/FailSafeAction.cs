/*
 * Names an output with an optional ratio and an action string; LL, HH and Ovr each hold lists of
 * these.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class FailSafeAction
    {
        public string Output { get; set; }
        public double? Ratio { get; set; }
        public string Action { get; set; }
    }
}
