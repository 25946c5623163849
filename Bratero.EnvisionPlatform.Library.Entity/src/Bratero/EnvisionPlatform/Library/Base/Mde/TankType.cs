namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    /// <summary>
    /// Kind of tank, read by the description text of its member (TankConfigDetails). The tree names no member; the stored number is carried as is.
    /// </summary>
    public enum TankType
    {
    }
}
