using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact {
    /// <summary>
    /// Total cost of ownership by quarter.
    /// </summary>
    public class TcoImplementedByQuarter {
        /// <summary>
        /// Quarter name.
        /// </summary>
        public string QuarterName { get; set; }

        /// <summary>
        /// Number of projects in the quarter.
        /// </summary>
        public int ProjectCount { get; set; }

        /// <summary>
        /// Amount.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Unit amount.
        /// </summary>
        public double UnitAmount { get; set; }

        /// <summary>
        /// Goal for the quarter.
        /// </summary>
        public double? Goal { get; set; }

        /// <summary>
        /// List of roi savings.
        /// </summary>
        public List<RoiSavings> RoiSavings { get; set; } = new List<RoiSavings>();
    }
}
