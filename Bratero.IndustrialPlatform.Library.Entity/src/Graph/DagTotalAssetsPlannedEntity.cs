/*
 * Records how many assets are planned for one context point over a date range from start to end,
 * with onboarding and trial flags and the modifying user. The three constructors differ only in
 * how much they fill, so callers must pick the one whose defaults suit them.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class DagTotalAssetsPlannedEntity
    {
        public long DagTotalAssetsPlannedId { get; set; }

        public long DagCpId { get; set; }

        public int TotalAssetsPlanned { get; set; }

        public bool IsOnboarding { get; set; }
        public bool IsTrialEnabled { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public DagTotalAssetsPlannedEntity()
        {
        }

        /// <summary>
        /// Takes no trial flag, so IsTrialEnabled stays false.
        /// </summary>
        public DagTotalAssetsPlannedEntity(long dagTotalAssetsPlannedId, long dagCpId, int totalAssetsPlanned, bool isOnboarding, long modifiedBy, DateTime startDate, DateTime endDate)
        {
            DagTotalAssetsPlannedId = dagTotalAssetsPlannedId;
            DagCpId = dagCpId;
            TotalAssetsPlanned = totalAssetsPlanned;
            IsOnboarding = isOnboarding;
            ModifiedBy = modifiedBy;
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Same as the seven-argument constructor, plus the trial flag, which is stored in
        /// IsTrialEnabled.
        /// </summary>
        public DagTotalAssetsPlannedEntity(long dagTotalAssetsPlannedId, long dagCpId, int totalAssetsPlanned,
            bool isOnboarding, bool isTrailEnabled,  long modifiedBy, DateTime startDate, DateTime endDate)
        {
            DagTotalAssetsPlannedId = dagTotalAssetsPlannedId;
            DagCpId = dagCpId;
            TotalAssetsPlanned = totalAssetsPlanned;
            IsOnboarding = isOnboarding;
            IsTrialEnabled = isTrailEnabled;
            ModifiedBy = modifiedBy;
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Sets only the two flags; the ids, TotalAssetsPlanned and ModifiedBy stay zero, and both
        /// dates stay DateTime.MinValue.
        /// </summary>
        public DagTotalAssetsPlannedEntity(bool isOnboarding, bool isTrailEnabled)
        {
            IsOnboarding = isOnboarding;
            IsTrialEnabled = isTrailEnabled;
        }
    }
}
