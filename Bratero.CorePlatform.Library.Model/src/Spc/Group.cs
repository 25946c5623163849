/*
 * Holds the summary of one group of measurements: count, extremes, mean and sample standard
 * deviation, with the raw values kept only when asked. In the sequence constructor each statistic
 * enumerates the input again rather than reading the saved array. The single-value constructor
 * sets the same fields directly.
 */
using MathNet.Numerics.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.CorePlatform.Library.Model.Spc
{
    public class Group<TGroupId> where TGroupId : new()
    {
        public TGroupId Identity { get; private set; }
        public Int32 Count { get; private set; }
        public Double Minimum { get; private set; }
        public Double Maximum { get; private set; }
        public Double Mean { get; private set; }
        public Double StandardDeviation { get; private set; }
        public Double[] Values { get; private set; }
        /// <summary>
        /// Derived on each read; minimum 2 and maximum 5 give 3.
        /// </summary>
        public Double Range { get { return Maximum - Minimum; } }

        

        public Group(TGroupId id, IEnumerable<Double> values, Boolean saveValues = false)
        {     
            Identity = id;                         
            if(saveValues) { 
                Values = values.ToArray();
                Count = Values.Length;
            } else { 
                Count = values.Count(); 
            }
            Minimum = values.Minimum();
            Maximum = values.Maximum();
            Mean = values.Mean();
            // A one-element sequence yields NaN here, unlike the 0 that the single-value
            // constructor sets.
            StandardDeviation = values.StandardDeviation();
        }

        public Group(TGroupId id, Double value, Boolean saveValues = false)
        {
            Identity = id;
            if (saveValues)
            {
                Values = new Double[] { value };
            }
            Count = 1;
            Minimum = value;
            Maximum = value;
            Mean = value;
            StandardDeviation = 0.0;
        }
    }
}
