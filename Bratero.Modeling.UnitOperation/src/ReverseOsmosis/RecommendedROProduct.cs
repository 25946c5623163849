/*
 * Pairs a default product name with a list of acceptable products, each carrying its own dosage.
 */
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public class RecommendedROProduct
    {
        public string DefaultProduct { get; set; }
        public List<AcceptableROProduct> AcceptableProducts { get; set; }
    }

}
