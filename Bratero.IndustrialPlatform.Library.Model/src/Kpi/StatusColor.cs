namespace Bratero.IndustrialPlatform.Library.Model
{
    /// <summary>
    /// Red/yellow/green performance status, Gray when there is no value (KpiValue, Omni).
    /// </summary>
    public enum StatusColor
    {
        Gray,
        Red,
        Yellow,
        Green
    }
}
