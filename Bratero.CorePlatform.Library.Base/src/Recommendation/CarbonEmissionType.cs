/*
 * Implicitly numbered 0 to 2; None is 0, so an unset value means None.
 */
namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    public enum CarbonEmissionType
    {
        None,
        CarbonSaver,
        CarbonBalancer
    }
}
