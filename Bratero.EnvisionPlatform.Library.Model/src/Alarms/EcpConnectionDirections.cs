namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <inheritdoc />
    /// Controller Connection Direction Types
    public enum EcpConnectionDirections
    {
        /// <summary>
        /// Values follow position from 0, matching the raw direction numbers cast in
        /// ControllerDetails.
        /// </summary>
        None,
        DownStream,
        UpStream,
        TwoWay
    }
}
