/*
 * Binds UniversalTemplate to TaskContent and adds no members of its own.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RawTask : UniversalTemplate<TaskContent>
    {
    }
}
