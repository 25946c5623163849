using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact {
    /// <summary>
    /// Roi Savings.
    /// </summary>
    public class RoiSavings {
        /// <summary>
        /// Returns on value type.
        /// </summary>
        public EroiValueType RoiValueType { get; set; }

        /// <summary>
        /// Estimated incremental annual cost savings in dollars.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Calculated measurement id.
        /// </summary>
        public int MeasurementId { get; set; }

        /// <summary>
        /// Calcualtion result value by formula.
        /// </summary>
        public double MeasurementValue { get; set; }

        /// <summary>
        /// Measurement unit symbol.
        /// </summary>
        public string UnitSymbol { get; set; }
    }
}
