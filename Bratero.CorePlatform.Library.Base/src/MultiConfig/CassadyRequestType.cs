/*
 * Request kinds requestConfig 1 and setConfig 2; zero matches neither.
 */
namespace Bratero.CorePlatform.Library.Base.MultiConfig
{
    public enum CassadyRequestType
    {
        requestConfig = 1,
        setConfig = 2,
    }
}
