/*
 * Records a nullable score with its modification time and an SBU link; two ranks are equal when
 * SBU, score and date all match.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System;

    public class APSRank
    {
        public int? Score { get; set; }
        public DateTime ModifiedDate { get; set; }
        public SBU SBU { get; set; }

        public APSRank()
        {
        }

        public APSRank(int? score, DateTime modifiedDate)
        {
            this.Score = score;
            this.ModifiedDate = modifiedDate;
        }

        public override int GetHashCode()
        {
            // Uses the hash of SBU, or zero while SBU is null.
            return unchecked((19 * 7) + (this.SBU == null ? 0 : this.SBU.GetHashCode()));
        }

        public override bool Equals(object obj)
        {
            APSRank apsRank = obj as APSRank;
            // Score is an int?, so two null scores compare equal while null against any number
            // does not.
            return apsRank != null &&
                this.SBU == apsRank.SBU &&
                this.Score == apsRank.Score &&
                this.ModifiedDate == apsRank.ModifiedDate;
        }
    }
}
