/*
 * Carries one approver's name and email, plus a flag that marks a special approver.
 */
namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement
{
    public  class AppApprover
    {
        public bool IsSpecialApprover { get; set; }
        public string ApproverName { get; set; }
        public string ApproverEmail { get; set; }
    }
}
