namespace Bratero.EnvisionPlatform.Library.Base.Oip
{
    /// <summary>
    /// Application that recorded a recommendation or action.
    /// </summary>
    public enum SourceApplicationType
    {
        ControllerApp,
        MobileApp
    }
}
