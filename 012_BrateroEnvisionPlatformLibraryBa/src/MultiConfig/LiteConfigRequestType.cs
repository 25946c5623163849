namespace Bratero.EnvisionPlatform.Library.Base.MultiConfig
{
    /// <summary>
    /// Kind of controller configuration request. Members and numbers are those of the CorePlatform
    /// copy (Bratero.CorePlatform.Library.Base.MultiConfig), so stored numbers mean the same.
    /// </summary>
    public enum LiteConfigRequestType
    {
        GetControllerConfig = 1,
        SaveConfig = 2,
        ConfigFetcherIndividualFileMode = 3,
        ConfigFetcherContiguousFileMode = 4
    }
}
