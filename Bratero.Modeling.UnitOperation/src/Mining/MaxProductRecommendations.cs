using System;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// This class returns the data for the mining products based on the calcite and gypsum values
    /// </summary>
    public class MaxProductRecommendations
    {
        /// <summary>
        /// This gets and sets the FlowDiagramID
        /// </summary>
        /// <value>the flowdiagram ID</value>
        public Guid FlowDiagramID { get; set; }
        /// <summary>
        /// This gets and sets the UnitOpID
        /// </summary>
        /// <value>The UnitOp ID</value>
        public Guid UnitOpID { get; set; }
        /// <summary>
        /// This gets and sets the UnitOpTag
        /// </summary>
        /// <value>The UnitOpTag</value>
        public string UnitOpTag { get; set; }

        /// <summary>
        /// This gets and sets the Category
        /// </summary>
        /// <value>The category </value>
        public string Category { get; set; }
        /// <summary>
        /// Gets and sets the  ProductName
        /// </summary>
        /// <value>The  product name</value>
        public string ProductName { get; set; }
        /// <summary>
        /// Gets and sets the DosingValue
        /// </summary>
        /// <value>The DosingValue</value>
        public double DosingValue { get; set; }
    }
}
