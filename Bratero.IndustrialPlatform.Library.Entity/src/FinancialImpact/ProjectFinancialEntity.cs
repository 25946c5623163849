using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Entity.FinancialImpact
{
    /// <summary>
    /// One financial line of a project: savings and investment figures for a single ERoI value type
    /// and measure.
    /// </summary>
    public class ProjectFinancialEntity
    {
        /// <summary>
        /// Project identifier.
        /// </summary>
        public long FinancialImpactProjectId { get; set; }

        /// <summary>
        /// Data source identifier.
        /// </summary>
        public long DatasourceContextPointId { get; set; }

        /// <summary>
        /// Project guid.
        /// </summary>
        public Guid ProjectId { get; set; }

        /// <summary>
        /// Type of measure for estimated return on investment.
        /// </summary>
        public EroiValueType EroiValueType { get; set; }

        /// <summary>
        /// Annual savings after return on investment calculations.
        /// </summary>
        public double AnnualSavings { get; set; }

        /// <summary>
        /// Capital investment after return on investment calculations.
        /// </summary>
        public double CapitalInvestment { get; set; }

        /// <summary>
        /// Expense investment after return on investment calculations.
        /// </summary>
        public double ExpenseInvestment { get; set; }

        /// <summary>
        /// Measure identifier.
        /// </summary>
        public int MeasureId { get; set; }

        /// <summary>
        /// amount that needed to multiple with the data source quantity value from measurements.
        /// </summary>
        public double? UnitAmount { get; set; }

        /// <summary>
        /// Status of the project.
        /// </summary>
        public string? Status { get; set; }

        /// <summary>
        /// Parameterless constructor for serializers. EroiValueType starts as the enum member with
        /// value 0.
        /// </summary>
        public ProjectFinancialEntity()
        { }

        /// <summary>
        /// DatasourceContextPointId and ProjectId are not parameters. They stay 0 and Guid.Empty
        /// until set separately.
        /// </summary>
        public ProjectFinancialEntity(long financialImpactProjectId, int eroiValueType, double annualSavings, double capitalInvestment,
            double expenseInvestment, int measureId, double? unitAmount, string? status)
        {
            FinancialImpactProjectId = financialImpactProjectId;
            // The int is cast without a range check, so an unknown number is kept as an undefined
            // enum value.
            EroiValueType = (EroiValueType)eroiValueType;
            AnnualSavings = annualSavings;
            CapitalInvestment = capitalInvestment;
            ExpenseInvestment = expenseInvestment;
            MeasureId = measureId;
            // Null is preserved. Per the property description, this amount multiplies the data
            // source quantity, so null means there is no factor to apply, not a factor of 0.
            UnitAmount = unitAmount;
            Status = status;
        }
    }
}
