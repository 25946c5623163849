/*
 * Wrapper holding a single TaskInstance; Task stays null until assigned.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class TaskContent
    {
        public TaskInstance Task { get; set; }

        public TaskContent()
        {
        }
    }
}
