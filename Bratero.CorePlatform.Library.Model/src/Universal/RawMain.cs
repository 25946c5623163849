/*
 * Binds UniversalTemplate to ValueMain and adds no members of its own.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RawMain : UniversalTemplate<ValueMain>
    {
    }
}
