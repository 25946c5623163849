namespace Bratero.IndustrialPlatform.Library.Base.TelemetryDataUpload
{
    /// <summary>
    /// Enum for messageType
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// The edata
        /// </summary>
        Edata
    }
}
