using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// Class signifying the Mining Product class
    /// </summary>
    public class MiningProduct : IComparable<MiningProduct>
    {
        /// <summary>
        /// Plain data holder with no checks; ToString and CompareTo read only ProductCategory,
        /// ProductName and Dosage.
        /// </summary>
        public Guid FlowdiagramId { get; set; }

        public Guid UnitOpId { get; set; }

        public String UnitOpTag { get; set; }

        public Int32 Ranking { get; set; }

        public String ProductName { get; set; }

        public Double? Dosage { get; set; }

        public Double SpecialPrice { get; set; }

        public Double AnnualRevenue { get; set; }

        public Boolean CompareFlag { get; set; }

        public Guid CreatedBy { get; set; }

        public String ProductCategory { get; set; }

        public Double DosingControlStreamValue { get; set; }

        public String SelectedProductCategory { get; set; }

        public String SpecialPriceInString { get; set; }

        /// <summary>
        /// Override the ToString class method
        /// </summary>
        /// <returns>Retruns the formatted product category, product name and the dosage</returns>
        public override String ToString()
        {
            // A null Dosage prints as an empty field after "Dosage:".
            return String.Format("Category: {0} Product: {1} Dosage: {2}", ProductCategory, ProductName, Dosage);
        }

        /// <summary>
        /// To Compare the Dosage Values of two mining products
        /// </summary>
        /// <param name="other">Mining Product class object. This class will have access to all the properties of the Mining product</param>
        /// <returns>Returns the comparison result of the Dosage Values as of these types </returns>
        /// <remarks>
        /// Less than zero	This instance precedes value in the sort order
        /// Zero This instance occurs in the same position in the sort order as value
        /// Greater than zero	This instance follows value in the sort order
        /// </remarks>
        public int CompareTo(MiningProduct other)
        {
            // Returns only -1, 0 or 1; equal dosages give 0, so a sort does not keep any set order
            // between them.
            Int32 Value = 0;

            // A null Dosage counts as 0 on both sides, so a product with no dosage sorts together
            // with one dosed at 0.
            if (this.Dosage.GetValueOrDefault() > other.Dosage.GetValueOrDefault())
                Value = 1;
            if (this.Dosage.GetValueOrDefault() < other.Dosage.GetValueOrDefault())
                Value = -1;

            return Value;
        }
    }
}
