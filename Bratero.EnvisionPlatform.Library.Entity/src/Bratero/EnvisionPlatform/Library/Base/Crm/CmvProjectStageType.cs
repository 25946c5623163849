namespace Bratero.EnvisionPlatform.Library.Base.Crm
{
    /// <summary>
    /// Stage of a CRM (CMV) project; a project sent from a TCO version is active.
    /// </summary>
    public enum CmvProjectStageType
    {
        Active
    }
}
