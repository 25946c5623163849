/*
 * Savings model over the savings entity, adding an ERoi value id and an optional unit value id
 * that no constructor here sets.
 */
using System;
using Bratero.CorePlatform.Library.Base.TVD;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Entity.TVD;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class Savings : SavingsEntity
    {
        public long ERoiValueId { get; set; }
        public Nullable<long> UnitValueId { get; set; }

        public Savings()
        { }

        /// <summary>
        /// Forwards to the base in a different order, with startDate and endDate placed before the
        /// monetary amounts; Base.TVD.SavingCategoryType is written in full because this namespace
        /// has its own SavingCategoryType class.
        /// </summary>
        public Savings(long recommendationId, EroiValueType eroiTypeId, Base.TVD.SavingCategoryType categoryTypeId, int measurementId, double monetaryAmountBase, double monetaryAmountInDisplayUnit,
            string displayCurrency, Nullable<double> amountBase, Nullable<double> amountInDisplayUnit, string displayUnit, DateTime startDate, DateTime endDate, DateTime createdOn, Nullable<DateTime> modifiedOn)
            : base(recommendationId, eroiTypeId, categoryTypeId, measurementId, startDate, endDate, monetaryAmountBase, monetaryAmountInDisplayUnit,
                  displayCurrency, amountBase, amountInDisplayUnit, displayUnit, createdOn, modifiedOn)
        {
        }
    }
}
