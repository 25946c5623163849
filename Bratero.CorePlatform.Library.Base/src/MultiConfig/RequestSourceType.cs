/*
 * Origins of a request; Mobile is 0, so an unset value reads as Mobile.
 */
namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
    public enum RequestSourceType
    {
        Mobile = 0,
        E3D = 1,
        AlarmsApp = 2
    }
}
