/*
 * Holds one sub-task's name and its action type as text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class SubTask
    {
        public string SubTaskName { get; set; }
        public string SubActionType { get; set; }
    }
}
