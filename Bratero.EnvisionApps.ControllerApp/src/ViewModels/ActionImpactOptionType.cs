/*
 * Four impact levels numbered 0 through 3, each with a DisplayName matching its member name.
 */
namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public enum ActionImpactOptionType
    {
        [DisplayName("Low")]
        Low = 0,
        [DisplayName("Medium")]
        Medium = 1,
        [DisplayName("High")]
        High = 2,
        [DisplayName("Safety")]
        Safety = 3
    }
}
