/*
 * Flat record of one action recommendation row, filled by its full constructor; the account
 * context point and modification time are nullable, so a missing value stays null rather than a
 * default.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class ActionRecommendationTableData
    {
        public ActionRecommendationTableData()
        { }

        /// <summary>
        /// Positional order is context point, account, status, then recommended, created and
        /// modified times.
        /// </summary>
        public ActionRecommendationTableData(long contextPointId, Nullable<long> accountContextPointId, int actionStatusType, DateTime recommendedOn, DateTime createdOn, Nullable<DateTime> modifiedOn)
        {
            this.ContextPointId = contextPointId;
            this.AccountContextPointId = accountContextPointId;
            this.ActionStatusTypeId = actionStatusType;
            this.RecommendedOn = recommendedOn;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
        }

        public Int64 ContextPointId { get; set; }
        public Nullable<Int64> AccountContextPointId { get; set; }
        public int ActionStatusTypeId { get; set; }
        public DateTime RecommendedOn { get; set; }
        public DateTime CreatedOn { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
    }
}
