namespace Bratero.EnvisionPlatform.Library.Base.DeviceManagement
{
    /// <summary>
    /// A yes/no answer that may also be left open (managed controller survey). The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum TriState
    {
    }
}
