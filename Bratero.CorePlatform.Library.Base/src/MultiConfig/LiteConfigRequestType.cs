/*
 * Lite config request kinds 1 to 4: get controller config, save, and two config-fetcher file
 * modes.
 */
namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
    public enum LiteConfigRequestType
    {
        GetControllerConfig = 1,
        SaveConfig = 2,
        ConfigFetcherIndividualFileMode = 3,
        ConfigFetcherContiguousFileMode = 4
    }
}
