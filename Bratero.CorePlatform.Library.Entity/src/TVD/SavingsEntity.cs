/*
 * Carries one savings figure linked to a recommendation over the StartDate to EndDate period,
 * classified by an ERoi value type and a saving category. Each amount is kept twice: once in a
 * base form and once in the display currency or display unit named alongside it. The long
 * constructor copies every argument straight across with no conversion or check, so each pair must
 * already agree, and the dates must already be in order, when passed in.
 */
using Bratero.CorePlatform.Library.Base.TVD;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using System;

namespace Bratero.CorePlatform.Library.Entity.TVD
{
    public class SavingsEntity
    {
        public long RecommendationId { get; set; }
        public EroiValueType ERoiTypeId { get; set; }
        public SavingCategoryType CategoryTypeId { get; set; }
        public int MeasurementId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double MonetaryAmountBase { get; set; }
        public double MonetaryAmountInDisplayUnit { get; set; }
        public string DisplayCurrency { get; set; }
        /// <summary>
        /// Unlike the monetary pair, the quantity pair is nullable. A row can therefore carry a
        /// monetary value while both quantity amounts are null.
        /// </summary>
        public double? AmountBase { get; set; }
        public double? AmountInDisplayUnit { get; set; }
        public string DisplayUnit { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// ModifiedOn is nullable while CreatedOn is not. The empty constructor leaves ModifiedOn
        /// null and CreatedOn at DateTime.MinValue.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        public SavingsEntity () {}
        public SavingsEntity
        (
            long recommendationId,
            EroiValueType eroiTypeId,
            SavingCategoryType categoryTypeId,
            int measurementId,
            DateTime startDate,
            DateTime endDate,
            double monetaryAmountBase,
            double monetaryAmountInDisplayUnit,
            string  displayCurrency,
            double? amountBase,
            double? amountInDisplayUnit,
            string displayUnit,
            DateTime createdOn,
            DateTime? modifiedOn
        )
        {
            RecommendationId                = recommendationId;
            ERoiTypeId                      = eroiTypeId;
            CategoryTypeId                  = categoryTypeId;
            MeasurementId                   = measurementId;
            StartDate                       = startDate;
            EndDate                         = endDate;
            MonetaryAmountBase              = monetaryAmountBase;
            MonetaryAmountInDisplayUnit     = monetaryAmountInDisplayUnit;
            DisplayCurrency                 = displayCurrency;
            AmountBase                      = amountBase;
            AmountInDisplayUnit             = amountInDisplayUnit;
            DisplayUnit                     = displayUnit;
            CreatedOn                       = createdOn;
            ModifiedOn                      = modifiedOn;
        }
    }
}
