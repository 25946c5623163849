namespace Bratero.EnvisionPlatform.Library.Base.Hierarchy
{
    /// <summary>
    /// How a controller sends its email (its email method, cast from the stored byte). Members and
    /// numbers follow the email methods of the alarms model (Model.Alarms.EcpConnectionMethods).
    /// </summary>
    public enum ConnectionType : byte
    {
        Cellular,
        Network,
        None,
        Standalone
    }
}
