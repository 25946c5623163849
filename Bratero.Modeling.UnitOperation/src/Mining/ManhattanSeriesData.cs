using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// This class deals with Manhathan Series Data
    /// </summary>
    public class ManhattanSeriesData
    {
        
        /// <summary>
        /// This gets and sets the Category
        /// </summary>
        /// <value>The Category</value>
        public string Category { get; set; }
        /// <summary>
        /// This gets and sets the XAxis
        /// </summary>
        /// <value>The XAxis</value>
        public double XAxis { get; set; }
        /// <summary>
        /// This gets and sets the YAxis
        /// </summary>
        /// <value>The YAxis</value>
        public double YAxis { get; set; }
        /// <summary>
        /// This gets and sets the ZAxis
        /// </summary>
        public double ZAxis { get; set; }
        /// <summary>
        /// This gets and sets the FlowdiagramID
        /// </summary>
        public Guid FlowdiagramID { get; set; }
        /// <summary>
        /// This gets and sets the UnitOpID
        /// </summary>
        public Guid UnitOpID { get; set; }
        /// <summary>
        /// This gets and sets the UnitOpTag
        /// </summary>
        public string UnitOpTag { get; set; }
        /// <summary>
        /// Build a string of the Manhathan Series data info
        /// </summary>
        /// <returns>Returns a string</returns>
        public override string ToString()
        {
            // The Guid and tag fields are left out, so two points from different unit operations
            // print identically.
            return $"X: {XAxis}, Y:{YAxis}, z:{ZAxis}, Cat:{Category}";
        }
    }
}
