/*
 * Carries one plotted point of a mining line chart, tagged with flow diagram, unit operation,
 * category and product, with a dosage beside the X/Y pair.
 */
using System;

namespace Bratero.Modeling.UnitOperation.Mining.Graphs
{
    public class LineSeriesData
    {
        public Guid FlowdiagramID { get; set; }

        public Guid UnitOpID { get; set; }

        public string UnitOpTag { get; set; }

        public string Category { get; set; }

        public string ProductId { get; set; }

        public double XAxis { get; set; }

        public double YAxis { get; set; }
        
        public double Dosage { get; set; }

        /// <summary>
        /// Prints only category, product and coordinates; the IDs, tag and Dosage are left out.
        /// </summary>
        public override string ToString()
        {
            return $"Category={Category}, Product={ProductId}, {{X={XAxis}, Y={YAxis}}}";
        }
    }
}
