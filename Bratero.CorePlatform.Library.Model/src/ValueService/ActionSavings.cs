/*
 * Flat record of savings for one recommendation: a monetary amount and an optional physical
 * amount, each in a base and a display unit, plus the period and audit times, with type, category
 * and measurement as raw ints.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class ActionSavings
    {
        public ActionSavings()
        { }

        /// <summary>
        /// Arguments go straight to properties in order; the two base-then-display double pairs
        /// mean swapped positional arguments compile without error.
        /// </summary>
        public ActionSavings(long recommendationId, int eRoiTypeId, int categoryTypeId, int measurementId, double monetaryAmountBase, double monetaryAmountinDisplayUnit, string displayCurrency, Nullable<double> amountBase, Nullable<double> amountinDisplayUnit, string displayUnit, DateTime startDate, DateTime endDate, DateTime createdOn, DateTime modifiedOn)
        {
            this.RecommendationId = recommendationId;
            this.ERoiTypeId = eRoiTypeId;
            this.CategoryTypeId = categoryTypeId;
            this.MeasurementId = measurementId;
            this.MonetaryAmountBase = monetaryAmountBase;
            this.MonetaryAmountinDisplayUnit = monetaryAmountinDisplayUnit;
            this.DisplayCurrency = displayCurrency;
            this.AmountBase = amountBase;
            this.AmountinDisplayUnit = amountinDisplayUnit;
            this.DisplayUnit = displayUnit;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.CreatedOn = createdOn;
            this.ModifiedOn = modifiedOn;
        }
        public long RecommendationId { get; set; }
        public int ERoiTypeId { get; set; }
        public int CategoryTypeId { get; set; }
        public int MeasurementId { get; set; }
        public double MonetaryAmountBase { get; set; }
        public double MonetaryAmountinDisplayUnit { get; set; }
        public string DisplayCurrency { get; set; }
        /// <summary>
        /// Nullable, unlike the monetary amounts, so a missing physical quantity reads as null
        /// instead of zero.
        /// </summary>
        public Nullable<Double> AmountBase { get; set; }
        public Nullable<Double> AmountinDisplayUnit { get; set; }
        public string DisplayUnit { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Not nullable here, so an unset ModifiedOn reads as DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedOn { get; set; }
    }
}
