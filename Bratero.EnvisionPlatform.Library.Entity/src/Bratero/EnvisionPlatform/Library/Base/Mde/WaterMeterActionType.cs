namespace Bratero.EnvisionPlatform.Library.Base.Mde
{
    /// <summary>
    /// What was done to a water meter at a reading. The tree names no member; the stored number is
    /// carried as is.
    /// </summary>
    public enum WaterMeterActionType
    {
    }
}
