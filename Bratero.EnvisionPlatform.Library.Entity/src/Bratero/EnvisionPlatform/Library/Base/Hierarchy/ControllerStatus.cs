namespace Bratero.EnvisionPlatform.Library.Base.Hierarchy
{
    /// <summary>
    /// Status of a managed controller (cast from the stored byte). The tree names no member; the
    /// stored number is carried as is.
    /// </summary>
    public enum ControllerStatus : byte
    {
    }
}
