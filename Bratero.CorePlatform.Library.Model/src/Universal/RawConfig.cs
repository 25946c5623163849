/*
 * Binds UniversalTemplate to ConfigContent and adds no members of its own.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RawConfig : UniversalTemplate<ConfigContent>
    {
    }
}
