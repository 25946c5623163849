/*
 * Binds UniversalTemplate to AlarmEventContent and adds no members of its own.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RawEvent : UniversalTemplate<AlarmEventContent>
    {
    }
}
