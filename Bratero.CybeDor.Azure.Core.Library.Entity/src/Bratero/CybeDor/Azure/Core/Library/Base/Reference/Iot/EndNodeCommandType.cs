namespace Bratero.CybeDor.Azure.Core.Library.Base.Reference.Iot
{
    /// <summary>
    /// Command sent to an IoT end node through its gateway.
    /// </summary>
    public enum EndNodeCommandType
    {
        WriteNewInterval = 1,
        WriteCGWConfiguration = 2,
        ReadConfig = 3,
        WriteConfig = 4,
        Diagnostic = 5,
        FirmWareUpdate = 6,
        Reboot = 7
    }
}
