/*
 * Coordinate sources spaced 1000 apart; zero, the default, matches no member.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum CoordinateType
    {
        Manual = 1000,
        Bing = 2000,
        Google = 3000,
        Cellular = 4000,
        ESRI = 5000,
        Unknown = 6000
    }
}
