/*
 * Empty class with no members; it carries no configuration values.
 */
namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class FmConfig
    {
       
    }
}
