namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    /// <summary>
    /// Outcome of a gateway health check.
    /// No caller names a member, so none is declared.
    /// </summary>
    public enum HealthCheckStatus
    {
    }
}
