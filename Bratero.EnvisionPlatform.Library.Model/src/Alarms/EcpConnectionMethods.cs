/*
 * Values run 0 to 3 in order; reordering changes stored meanings.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <inheritdoc />
    /// Controller Connection Methods
    public enum EcpConnectionMethods
    {
        Cellular,
        Network,
        None,
        Standalone
    }
}
