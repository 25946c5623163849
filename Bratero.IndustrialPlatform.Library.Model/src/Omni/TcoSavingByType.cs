#region References
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.FinancialImpact;
#endregion
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// TcoSavingByType
    /// </summary>
    public class TcoSavingByType
    {
        #region DaxModel
        /// <summary>
        /// Gets or sets Moc Savings.
        /// </summary>
        /// <value>
        /// MocSavings based on StageName.
        /// </value>
        public List<MocSavings> MocSavings { get; set; } = new();
        #endregion

        /// <summary>
        /// Gets or sets StageName.
        /// </summary>
        /// <value>
        /// Stage name of MocProject.
        /// </value>
        public StageType StageName { get; set; }
        /// <summary>
        /// Gets or sets Project Count.
        /// </summary>
        /// <value>
        /// Count of the project based on stage name.
        /// </value>
        public int ProjectCount { get; set; }
        /// <summary>
        /// Gets or sets Amount.
        /// </summary>
        /// <value>
        /// Saving amount of the project based on stage name.
        /// </value>
        public double Amount { get; set; }
    }
}
