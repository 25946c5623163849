namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The favourite flag sent to the service: 0 removes a favourite, 1 adds it.
    /// </summary>
    public enum Favorite : byte
    {
        NO = 0,
        YES = 1
    }
}
