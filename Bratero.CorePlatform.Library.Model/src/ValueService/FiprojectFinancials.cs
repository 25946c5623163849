/*
 * Flat record of one project's financial figures: annual savings, capital and expense investment,
 * a unit amount with its measurement id, a status string and an optional savings type.
 */
using System;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class FiprojectFinancials
    {
        public FiprojectFinancials() { }
        /// <summary>
        /// Values are copied in order with no validation or derived totals; annualSavingsType may
        /// be null.
        /// </summary>
        public FiprojectFinancials(long financialimpactProjectId, int eRoiValueType, double annualSavings, double capitalInvestment, double expenseInvestment, int unitsMeasurementId,
                                double unitAmountBase, string status, Nullable<long> annualSavingsType)
        {
            this.FinancialimpactProjectId = financialimpactProjectId;
            this.eRoiValueType = eRoiValueType;
            this.AnnualSavings = annualSavings;
            this.CapitalInvestment = capitalInvestment;
            this.ExpenseInvestment = expenseInvestment;
            this.UnitsMeasurementId = unitsMeasurementId;
            this.UnitAmountBase = unitAmountBase;
            this.Status = status;
            this.AnnualSavingsType = annualSavingsType;
        }
        public long FinancialimpactProjectId { get; set; }
        /// <summary>
        /// Held as a raw int, so comparing it with the EroiValueType enum needs a cast.
        /// </summary>
        public int eRoiValueType { get; set; }
        public double AnnualSavings { get; set; }
        public double CapitalInvestment { get; set; }
        public double ExpenseInvestment { get; set; }
        public int UnitsMeasurementId { get; set; }
        public double UnitAmountBase { get; set; }
        /// <summary>
        /// Status is free text; no set of allowed values is enforced here.
        /// </summary>
        public string Status { get; set; }
        public Nullable<long> AnnualSavingsType { get; set; }
    }
}
