/*
 * One log entry for a software upgrade keyed by serial number: current and target versions, update
 * time, user email, request and process status strings, a state string and an optional history
 * time.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.SoftwareUpgradeUtility
{
    public class SoftwareUpgradeLogs
    {
        public string SerialNumber { get; set; }
        public string CurrentVersion { get; set; }
        public string TargetVersion { get; set; }
        public DateTime UpdatedOn { get; set; }
        public string UserEmailAddress { get; set; }
        public string UpgradeRequestSentStatus { get; set; }
        public string UpgradeProcessStatus { get; set; }
        public string SoftwareUpgradeState { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry no history time.
        /// </summary>
        public DateTime? UpgradeHistoryTime { get; set; }

        /// <summary>
        /// The parameters share the property names, so each assignment needs this. to reach the
        /// property; without it the parameter would be assigned to itself. UpgradeRequestSentStatus
        /// comes before UserEmailAddress here, which differs from the property order, so positional
        /// callers must follow this signature.
        /// </summary>
        public SoftwareUpgradeLogs(string SerialNumber, string CurrentVersion, string TargetVersion, DateTime UpdatedOn, string UpgradeRequestSentStatus, string UserEmailAddress, string UpgradeProcessStatus, string SoftwareUpgradeState, DateTime? UpgradeHistoryTime)
        {
            this.SerialNumber = SerialNumber;
            this.CurrentVersion = CurrentVersion;
            this.TargetVersion = TargetVersion;
            this.UpdatedOn = UpdatedOn;
            this.UpgradeRequestSentStatus = UpgradeRequestSentStatus;
            this.UserEmailAddress = UserEmailAddress;
            this.UpgradeProcessStatus = UpgradeProcessStatus;
            this.SoftwareUpgradeState = SoftwareUpgradeState;
            this.UpgradeHistoryTime = UpgradeHistoryTime;
        }
    }
}
