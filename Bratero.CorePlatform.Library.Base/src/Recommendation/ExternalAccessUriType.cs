/*
 * Numbered from 1, so the default zero matches neither member.
 */
namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    public enum ExternalAccessUriType
    {
        Bratero3D = 1,
        BrateroAzureAdUrl = 2,
    }
}
