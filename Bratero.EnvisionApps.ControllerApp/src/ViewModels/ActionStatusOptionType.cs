/*
 * Status values numbered 1, 2 and 4, each with a DisplayName text.
 */
namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    public enum ActionStatusOptionType
    {
        [DisplayName("Deferred")]
        Deferred = 1,
        [DisplayName("Open")]
        Open = 2,
        [DisplayName("Closed")]
        Closed = 4
    }
}
